/*
 * Defines a serializable entity for one row of a user's account-relation history. The row combines
 * the user's identity (name, code, sex, state), the department they belonged to (id, name, code,
 * level, parent ids, full path strings), the relation's leader flag and type, and a StartTime and
 * EndTime. Each property reads and writes the base entity's named-field storage under its P_
 * constant using the typed accessor for its type. EntityKey identifies a row by UserRelHstrId
 * rather than by the user or department id.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Sql;
using VALRELIO.Runtime.Message;

namespace VALRELIO.Org.Entities
{
	[GeneratedAttribute]
	[Serializable]
	[VersionAttribute("1.0.0.0")]
	[BusinessAttribute(METADATA_NAME, MetadataRuntimeType.Business)]
	public class UserHistoryQuery : SimpleEntity
	{

		#region 属性定义
		/// <summary>
		/// These names are the storage keys for each property. The getter and setter of each
		/// property use the same constant, so renaming one changes the field both sides access.
		/// </summary>
		public const string P_UserRelHstrId = "UserRelHstrId";
		public const string P_UserId = "UserId";
		public const string P_UserRelId = "UserRelId";
		public const string P_IsLeader = "IsLeader";
		public const string P_State = "State";
		public const string P_UserName = "UserName";
		public const string P_UserCode = "UserCode";
		public const string P_UserSex = "UserSex";
		public const string P_DeptName = "DeptName";
		public const string P_DeptCode = "DeptCode";
		public const string P_DeptNodeLevel = "DeptNodeLevel";
		public const string P_FullDeptName = "FullDeptName";
		public const string P_FullDeptId = "FullDeptId";
		public const string P_ParentDeptId = "ParentDeptId";
		public const string P_ParentNodeId = "ParentNodeId";
		public const string P_DeptId = "DeptId";
		public const string P_StartTime = "StartTime";
		public const string P_EndTime = "EndTime";
		public const string P_RelType = "RelType";
		public const string METADATA_NAME = "VALRELIO.Org.UserHistoryQuery";
		#endregion

		#region 构造函数
		/// <summary>
		/// Supplying a type name here replaces METADATA_NAME as the TypeName used by EntityKey.
		/// </summary>
		public UserHistoryQuery(string typeName)
			: base(typeName)
		{
		}

		public UserHistoryQuery()
			: base(METADATA_NAME)
		{
		}

        /// <summary>
        /// Deserialization path that hands info and context to the base. No state specific to this
        /// class is restored here.
        /// </summary>
        protected UserHistoryQuery(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        }
		#endregion

		#region 生成的代码
		/// <summary>
		/// 实体Key
		/// </summary>
		public LongKey EntityKey
		{
			get
			{
				// A new key is built per read from TypeName and UserRelHstrId. Because of this,
				// several history rows for the same UserId or DeptId still get different keys as
				// long as their UserRelHstrId values differ. Example: UserRelHstrId 1001 gives
				// Value 1001 under "VALRELIO.Org.UserHistoryQuery".
				LongKey key = new LongKey(this.TypeName);
				key.Value = UserRelHstrId;
				return key;
			}
		}

		/// <summary>
		/// 用户账户变化ID
		/// </summary>
		public Int64 UserRelHstrId
		{
            get { return (Int64)this.GetLong(P_UserRelHstrId); }
            set { this.SetLong(P_UserRelHstrId, value); }
		}
		/// <summary>
		/// 用户ID
		/// </summary>
		public Int64 UserId
		{
            get { return (Int64)this.GetLong(P_UserId); }
            set { this.SetLong(P_UserId, value); }
		}
		/// <summary>
		/// 用户账户ID
		/// </summary>
		public Int64 UserRelId
		{
            get { return (Int64)this.GetLong(P_UserRelId); }
            set { this.SetLong(P_UserRelId, value); }
		}
		/// <summary>
		/// 是否负责人
		/// </summary>
		public Boolean IsLeader
		{
            // Uses the Boolean accessors, unlike the Int32 relation fields in the department query
            // entity.
            get { return (Boolean)this.GetBoolean(P_IsLeader); }
            set { this.SetBoolean(P_IsLeader, value); }
		}
		/// <summary>
		/// 用户状态
		/// </summary>
		public UserState State
		{
            get { return (UserState)this.Get(P_State); }
			set { this.Set(P_State,value); }
		}
		/// <summary>
		/// 用户姓名
		/// </summary>
		public String UserName
		{
            get { return (String)this.GetString(P_UserName); }
            set { this.SetString(P_UserName, value); }
		}
		/// <summary>
		/// 用户编码
		/// </summary>
		public String UserCode
		{
            get { return (String)this.GetString(P_UserCode); }
            set { this.SetString(P_UserCode, value); }
		}
		/// <summary>
		/// 男/女/未知
		/// </summary>
		public Gender UserSex
		{
            // Enum stored through the untyped Get and Set. The Gender type is applied by the cast
            // on read.
            get { return (Gender)this.Get(P_UserSex); }
			set { this.Set(P_UserSex,value); }
		}
		/// <summary>
		/// 部门名称
		/// </summary>
		public String DeptName
		{
            get { return (String)this.GetString(P_DeptName); }
            set { this.SetString(P_DeptName, value); }
		}
		/// <summary>
		/// 部门编码
		/// </summary>
		public String DeptCode
		{
            get { return (String)this.GetString(P_DeptCode); }
            set { this.SetString(P_DeptCode, value); }
		}
		/// <summary>
		/// 部门节点级别
		/// </summary>
		public Int32 DeptNodeLevel
		{
            // An integer level is stored as given. This class does not check it against
            // ParentDeptId or FullDeptId.
            get { return (Int32)this.GetInteger(P_DeptNodeLevel); }
            set { this.SetInteger(P_DeptNodeLevel, value); }
		}
		/// <summary>
		/// 完整部门名称
		/// </summary>
		public String FullDeptName
		{
            get { return (String)this.GetString(P_FullDeptName); }
            set { this.SetString(P_FullDeptName, value); }
		}
		/// <summary>
		/// 完整部门ID
		/// </summary>
		public String FullDeptId
		{
            get { return (String)this.GetString(P_FullDeptId); }
            set { this.SetString(P_FullDeptId, value); }
		}
		/// <summary>
		/// 父部门ID
		/// </summary>
		public Int64 ParentDeptId
		{
            get { return (Int64)this.GetLong(P_ParentDeptId); }
            set { this.SetLong(P_ParentDeptId, value); }
		}
		/// <summary>
		/// 父节点ID
		/// </summary>
		public Int64 ParentNodeId
		{
            get { return (Int64)this.GetLong(P_ParentNodeId); }
            set { this.SetLong(P_ParentNodeId, value); }
		}
		/// <summary>
		/// 部门ID
		/// </summary>
		public Int64 DeptId
		{
            get { return (Int64)this.GetLong(P_DeptId); }
            set { this.SetLong(P_DeptId, value); }
		}
		/// <summary>
		/// 开始时间
		/// </summary>
		public DateTime StartTime
		{
            // StartTime and EndTime are stored independently. Nothing here requires EndTime to be
            // later than StartTime.
            get { return (DateTime)this.GetDateTime(P_StartTime); }
            set { this.SetDateTime(P_StartTime, value); }
		}
		/// <summary>
		/// 结束时间
		/// </summary>
		public DateTime EndTime
		{
            get { return (DateTime)this.GetDateTime(P_EndTime); }
            set { this.SetDateTime(P_EndTime, value); }
		}
		/// <summary>
		/// 关系类型
		/// </summary>
		public Int32 RelType
		{
            // An integer stored as given; this class assigns no meaning to particular values.
            get { return (Int32)this.GetInteger(P_RelType); }
            set { this.SetInteger(P_RelType, value); }
		}
		#endregion
	}
}
