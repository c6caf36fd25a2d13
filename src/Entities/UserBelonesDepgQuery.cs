/*
 * Defines a serializable entity that holds one row pairing a department with a user. The row
 * carries department fields (ids, names, codes, full id and name strings, state, node type, level,
 * post and business types) and user fields (user id, two user-state values, relation flags). Every
 * property keeps its value in the base entity's named-field storage, reading and writing through
 * the base class's typed Get and Set helpers under the matching P_ constant. EntityKey builds an
 * identity from the instance's TypeName and DeptId.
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
	public class UserBelonesDepgQuery : SimpleEntity
	{

		#region 属性定义
		/// <summary>
		/// Each constant is the field name under which one property's value is stored. A property's
		/// getter and setter both pass the same constant, so a value written through the setter is
		/// read back by the getter. Changing a constant's text changes which stored field that
		/// property reads and writes.
		/// </summary>
		public const string P_DeptId = "DeptId";
		public const string P_ParentNodeId = "ParentNodeId";
		public const string P_ParentDeptId = "ParentDeptId";
		public const string P_DeptName = "DeptName";
		public const string P_DeptCode = "DeptCode";
		public const string P_IndexCode = "IndexCode";
		public const string P_FullDeptId = "FullDeptId";
		public const string P_FullDeptName = "FullDeptName";
		public const string P_DeptState = "DeptState";
		public const string P_NodeType = "NodeType";
		public const string P_LevelTypeId = "LevelTypeId";
		public const string P_LevelTypeCode = "LevelTypeCode";
		public const string P_PostTypeId = "PostTypeId";
		public const string P_PostTypeCode = "PostTypeCode";
		public const string P_BizTypeCode = "BizTypeCode";
		public const string P_BizTypeId = "BizTypeId";
		public const string P_UserId = "UserId";
		public const string P_UserState = "UserState";
		public const string P_IsMainRel = "IsMainRel";
		public const string P_RelType = "RelType";
		public const string P_State = "State";
		/// <summary>
		/// The BusinessAttribute on the class and the parameterless constructor both use this name,
		/// so a default-constructed instance has the same TypeName as the class metadata.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.UserBelonesDepgQuery";
		#endregion

		#region 构造函数
		/// <summary>
		/// Lets a caller supply a different type name. EntityKey then builds its key under that
		/// name instead of METADATA_NAME.
		/// </summary>
		public UserBelonesDepgQuery(string typeName)
			: base(typeName)
		{
		}

		public UserBelonesDepgQuery()
			: base(METADATA_NAME)
		{
		}

        /// <summary>
        /// Restores state from serialization data by passing info and context straight to the base
        /// constructor. This class adds no fields of its own to restore.
        /// </summary>
        protected UserBelonesDepgQuery(SerializationInfo info, StreamingContext context)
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
				// A new LongKey is built on every read from the current TypeName and DeptId.
				// Changing the returned key does not change the entity. Example: with DeptId 42 on
				// a default instance, the key has TypeName "VALRELIO.Org.UserBelonesDepgQuery" and
				// Value 42. UserId is not part of the key, so two rows with the same DeptId and
				// different UserId values give identical TypeName and Value.
				LongKey key = new LongKey(this.TypeName);
				key.Value = DeptId;
				return key;
			}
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
		/// 父节点ID
		/// </summary>
		public Int64 ParentNodeId
		{
            get { return (Int64)this.GetLong(P_ParentNodeId); }
            set { this.SetLong(P_ParentNodeId, value); }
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
		/// 索引码
		/// </summary>
		public String IndexCode
		{
            get { return (String)this.GetString(P_IndexCode); }
            set { this.SetString(P_IndexCode, value); }
		}
		/// <summary>
		/// 完整部门ID列表
		/// </summary>
		public String FullDeptId
		{
            get { return (String)this.GetString(P_FullDeptId); }
            set { this.SetString(P_FullDeptId, value); }
		}
		/// <summary>
		/// 完整部门名称列表
		/// </summary>
		public String FullDeptName
		{
            get { return (String)this.GetString(P_FullDeptName); }
            set { this.SetString(P_FullDeptName, value); }
		}
		/// <summary>
		/// 部门状态
		/// </summary>
		public DeptState DeptState
		{
            // Enum-typed properties use the untyped Get and Set. The DeptState type is applied
            // only by this cast when the value is read.
            get { return (DeptState)this.Get(P_DeptState); }
			set { this.Set(P_DeptState,value); }
		}
		/// <summary>
		/// 部门节点类型
		/// </summary>
		public DeptNodeType NodeType
		{
            get { return (DeptNodeType)this.Get(P_NodeType); }
			set { this.Set(P_NodeType,value); }
		}
		/// <summary>
		/// 部门层级类型ID
		/// </summary>
		public Int64 LevelTypeId
		{
            get { return (Int64)this.GetLong(P_LevelTypeId); }
            set { this.SetLong(P_LevelTypeId, value); }
		}
		/// <summary>
		/// 部门层级类型编码
		/// </summary>
		public String LevelTypeCode
		{
            get { return (String)this.GetString(P_LevelTypeCode); }
            set { this.SetString(P_LevelTypeCode, value); }
		}
		/// <summary>
		/// 部门岗位类型ID
		/// </summary>
		public Int64 PostTypeId
		{
            get { return (Int64)this.GetLong(P_PostTypeId); }
            set { this.SetLong(P_PostTypeId, value); }
		}
		/// <summary>
		/// 部门岗位类型编码
		/// </summary>
		public String PostTypeCode
		{
            get { return (String)this.GetString(P_PostTypeCode); }
            set { this.SetString(P_PostTypeCode, value); }
		}
		/// <summary>
		/// 组织类型
		/// </summary>
		public String BizTypeCode
		{
            get { return (String)this.GetString(P_BizTypeCode); }
            set { this.SetString(P_BizTypeCode, value); }
		}
		/// <summary>
		/// 组织类型ID
		/// </summary>
		public Int64 BizTypeId
		{
            get { return (Int64)this.GetLong(P_BizTypeId); }
            set { this.SetLong(P_BizTypeId, value); }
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
		/// 用户状态
		/// </summary>
		public UserState UserState
		{
            // Stored under "UserState". It is separate from the State property below, which is
            // stored under "State", so the two can hold different values.
            get { return (UserState)this.Get(P_UserState); }
			set { this.Set(P_UserState,value); }
		}
		/// <summary>
		/// 是否主帐户
		/// </summary>
		public Int32 IsMainRel
		{
            // Kept as Int32 through GetInteger and SetInteger, not as a Boolean. This class gives
            // no meaning to any particular value.
            get { return (Int32)this.GetInteger(P_IsMainRel); }
            set { this.SetInteger(P_IsMainRel, value); }
		}
		/// <summary>
		/// 关系类型
		/// </summary>
		public Int32 RelType
		{
            get { return (Int32)this.GetInteger(P_RelType); }
            set { this.SetInteger(P_RelType, value); }
		}
		/// <summary>
		/// 用户状态
		/// </summary>
		public UserState State
		{
            // Shares its type with UserState but not its storage. Setting one leaves the other
            // unchanged.
            get { return (UserState)this.Get(P_State); }
			set { this.Set(P_State,value); }
		}
		#endregion
	}
}
