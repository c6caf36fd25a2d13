using System.Collections.Generic;
using System.Collections;
using System;

using System.Text;
using System.Runtime.Serialization;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Factory;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.ExtendedProperty;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Org.Entities
{
	/// <summary>
	/// 角色用户缓存查询，用于角色缓存，角色授权查询
	/// </summary>
	[Serializable]
	[Generated]
	[Business("VALRELIO.Org.RoleCacheUserQuery", MetadataRuntimeType.Entity)]
	[Version("1.0.0.0")]
	public class RoleCacheUserQuery : SimpleEntity
	{
		#region Const Property Members

		/// <summary>
		/// 属性： id
		/// Gets the property name of id
		/// </summary>
		public const string P_id = "id";
		/// <summary>
		/// 角色信息-角色ID
		/// Gets the property name of RoleId
		/// </summary>
		public const string P_RoleId = "RoleId";
		/// <summary>
		/// 角色信息-角色名称
		/// Gets the property name of RoleName
		/// </summary>
		public const string P_RoleName = "RoleName";
		/// <summary>
		/// 角色信息-角色状态
		/// Gets the property name of RoleState
		/// </summary>
		public const string P_RoleState = "RoleState";
		/// <summary>
		/// 角色组信息-角色组ID
		/// Gets the property name of RoleGroupId
		/// </summary>
		public const string P_RoleGroupId = "RoleGroupId";
		/// <summary>
		/// 角色组信息-角色组名称
		/// Gets the property name of RoleGroupName
		/// </summary>
		public const string P_RoleGroupName = "RoleGroupName";
		/// <summary>
		/// 角色组信息-全路径角色组ID
		/// Gets the property name of FullRoleGroupId
		/// </summary>
		public const string P_FullRoleGroupId = "FullRoleGroupId";
		/// <summary>
		/// 角色组信息-角色组状态
		/// Gets the property name of RoleGroupState
		/// </summary>
		public const string P_RoleGroupState = "RoleGroupState";
		/// <summary>
		/// 用户信息-用户ID
		/// Gets the property name of UserId
		/// </summary>
		public const string P_UserId = "UserId";
		/// <summary>
		/// 用户信息-是否不存在的用户
		/// Gets the property name of IsMapUser
		/// </summary>
		public const string P_IsMapUser = "IsMapUser";
		/// <summary>
		/// 用户信息-用户状态
		/// Gets the property name of UserState
		/// </summary>
		public const string P_UserState = "UserState";
		/// <summary>
		/// 用户信息-用户姓名
		/// Gets the property name of UserName
		/// </summary>
		public const string P_UserName = "UserName";
		/// <summary>
		/// 用户信息-用户代码
		/// Gets the property name of UserCode
		/// </summary>
		public const string P_UserCode = "UserCode";
		/// <summary>
		/// 用户信息-用户性别
		/// Gets the property name of UserSex
		/// </summary>
		public const string P_UserSex = "UserSex";
		/// <summary>
		/// 用户信息-用户所属部门ID
		/// Gets the property name of DeptId
		/// </summary>
		public const string P_DeptId = "DeptId";
		/// <summary>
		/// 用户信息-用户所属部门名称
		/// Gets the property name of DeptName
		/// </summary>
		public const string P_DeptName = "DeptName";
		/// <summary>
		/// 用户信息-用户全路径所属部门ID
		/// Gets the property name of FullDeptId
		/// </summary>
		public const string P_FullDeptId = "FullDeptId";
		/// <summary>
		/// 用户信息-用户全路径所属部门名称
		/// Gets the property name of FullDeptName
		/// </summary>
		public const string P_FullDeptName = "FullDeptName";
		/// <summary>
		/// 用户信息-用户所属部门节点类型
		/// Gets the property name of DeptNodeType
		/// </summary>
		public const string P_DeptNodeType = "DeptNodeType";
		/// <summary>
		/// 用户信息-用户所属部门父节点ID
		/// Gets the property name of DeptParentNodeId
		/// </summary>
		public const string P_DeptParentNodeId = "DeptParentNodeId";
		/// <summary>
		/// 用户信息-用户所属部门父部门ID
		/// Gets the property name of DeptParentDeptId
		/// </summary>
		public const string P_DeptParentDeptId = "DeptParentDeptId";
		/// <summary>
		/// 用户信息-角色用戶关系ID
		/// Gets the property name of UserRelId
		/// </summary>
		public const string P_UserRelId = "UserRelId";
		/// <summary>
		/// 用户信息-是否只返回授权有效用户
		/// Gets the property name of AuthValidOnly
		/// </summary>
		public const string P_AuthValidOnly = "AuthValidOnly";
		/// <summary>
		/// 用户信息-用户序号
		/// Gets the property name of UserOrderNum
		/// </summary>
		public const string P_UserOrderNum = "UserOrderNum";
		/// <summary>
		/// 用户信息-是否直接通过角色获得的用户或部门
		/// Gets the property name of IsDirect
		/// </summary>
		public const string P_IsDirect = "IsDirect";
		/// <summary>
		/// 角色信息-角色代码
		/// Gets the property name of RoleCode
		/// </summary>
		public const string P_RoleCode = "RoleCode";
		/// <summary>
		/// 角色组信息-角色组代码
		/// Gets the property name of RoleGroupCode
		/// </summary>
		public const string P_RoleGroupCode = "RoleGroupCode";
		/// <summary>
		/// 角色信息-角色名拼音
		/// Gets the property name of RolePinYin
		/// </summary>
		public const string P_RolePinYin = "RolePinYin";
		/// <summary>
		/// 角色信息-角色名简拼
		/// Gets the property name of RoleJianPin
		/// </summary>
		public const string P_RoleJianPin = "RoleJianPin";
		/// <summary>
		/// 角色组信息-角色组名拼音
		/// Gets the property name of RoleGroupPinYin
		/// </summary>
		public const string P_RoleGroupPinYin = "RoleGroupPinYin";
		/// <summary>
		/// 角色组信息-角色组名简拼
		/// Gets the property name of RoleGroupJianPin
		/// </summary>
		public const string P_RoleGroupJianPin = "RoleGroupJianPin";
		/// <summary>
		/// 角色用户关系-是否主关系
		/// Gets the property name of UsrRelIsMainRel
		/// </summary>
		public const string P_UsrRelIsMainRel = "UsrRelIsMainRel";
		/// <summary>
		/// 角色用户关系-是否主持工作
		/// Gets the property name of UsrRelIsLeader
		/// </summary>
		public const string P_UsrRelIsLeader = "UsrRelIsLeader";
		/// <summary>
		/// 角色用户关系-职级关系类型
		/// Gets the property name of UsrRelRelType
		/// </summary>
		public const string P_UsrRelRelType = "UsrRelRelType";
		/// <summary>
		/// the meta data name of this class.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.RoleCacheUserQuery";
		/// <summary>
		/// An alias of METADATA_NAME.
		/// </summary>
		public const string EntityType = METADATA_NAME;
		#endregion

		#region Constructor

		/// <summary>
		/// 默认构造函数
		/// </summary>
		/// <param name="typeName">对象类型名称</param>
		public RoleCacheUserQuery(string typeName) : base(typeName) { }

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public RoleCacheUserQuery() : base("VALRELIO.Org.RoleCacheUserQuery") { }

		/// <summary>
		/// 序列化构造函数
		/// </summary>
		/// <param name="info">对象序列化信息</param>
		/// <param name="context">流上下文</param>
		protected RoleCacheUserQuery(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion

		/// <summary>
		/// 动态实体的实体标识
		/// </summary>
		public LongKey EntityKey
		{
			get 
			{
				// Unlike RoleCacheQuery, this key is built from id, not RoleId. The type name
				// comes from GetTypeName().
				LongKey key = new LongKey(this.GetTypeName());
				key.Value = this.id;
				return key;
			}
		}
		/// <summary>
		/// 属性： id
		/// 属性类型：integer(18)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public Int64 id
		{
			get { return this.GetLong(P_id); }
			set { this.SetLong(P_id, value); }
		}

		/// <summary>
		/// 角色信息-角色ID
		/// 属性类型：integer(18)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int64 RoleId
		{
			get { return this.GetLong(P_RoleId); }
			set { this.SetLong(P_RoleId, value); }
		}

		/// <summary>
		/// 角色信息-角色名称
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String RoleName
		{
			get { return this.GetString(P_RoleName); }
			set { this.SetString(P_RoleName, value); }
		}

		/// <summary>
		/// 角色信息-角色状态
		/// 属性类型：枚举
		/// 缺省值：1
		/// 是否自动生成：是
		/// </summary>
		public RoleState RoleState
		{
			// Unboxed to RoleState, so the stored value must be that enum. RoleGroupState,
			// UserState, UserSex and DeptNodeType below follow the same rule.
			get { return (RoleState)this.Get(P_RoleState); }
			set { this.Set(P_RoleState, value); }
		}

		/// <summary>
		/// 角色组信息-角色组ID
		/// 属性类型：integer(18)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int64 RoleGroupId
		{
			get { return this.GetLong(P_RoleGroupId); }
			set { this.SetLong(P_RoleGroupId, value); }
		}

		/// <summary>
		/// 角色组信息-角色组名称
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String RoleGroupName
		{
			get { return this.GetString(P_RoleGroupName); }
			set { this.SetString(P_RoleGroupName, value); }
		}

		/// <summary>
		/// 角色组信息-全路径角色组ID
		/// 属性类型：nvarchar(1000)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String FullRoleGroupId
		{
			get { return this.GetString(P_FullRoleGroupId); }
			set { this.SetString(P_FullRoleGroupId, value); }
		}

		/// <summary>
		/// 角色组信息-角色组状态
		/// 属性类型：枚举
		/// 缺省值：1
		/// 是否自动生成：是
		/// </summary>
		public RoleGroupState RoleGroupState
		{
			get { return (RoleGroupState)this.Get(P_RoleGroupState); }
			set { this.Set(P_RoleGroupState, value); }
		}

		/// <summary>
		/// 用户信息-用户ID
		/// 属性类型：integer(18)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int64 UserId
		{
			get { return this.GetLong(P_UserId); }
			set { this.SetLong(P_UserId, value); }
		}

		/// <summary>
		/// 用户信息-是否不存在的用户
		/// 属性类型：boolean
		/// 缺省值：False
		/// 是否自动生成：是
		/// </summary>
		public Boolean IsMapUser
		{
			// A boolean flag with declared default False.
			get { return this.GetBoolean(P_IsMapUser); }
			set { this.SetBoolean(P_IsMapUser, value); }
		}

		/// <summary>
		/// 用户信息-用户状态
		/// 属性类型：枚举
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public UserState UserState
		{
			get { return (UserState)this.Get(P_UserState); }
			set { this.Set(P_UserState, value); }
		}

		/// <summary>
		/// 用户信息-用户姓名
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String UserName
		{
			get { return this.GetString(P_UserName); }
			set { this.SetString(P_UserName, value); }
		}

		/// <summary>
		/// 用户信息-用户代码
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String UserCode
		{
			get { return this.GetString(P_UserCode); }
			set { this.SetString(P_UserCode, value); }
		}

		/// <summary>
		/// 用户信息-用户性别
		/// 属性类型：枚举
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public Gender UserSex
		{
			get { return (Gender)this.Get(P_UserSex); }
			set { this.Set(P_UserSex, value); }
		}

		/// <summary>
		/// 用户信息-用户所属部门ID
		/// 属性类型：integer(18)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int64 DeptId
		{
			get { return this.GetLong(P_DeptId); }
			set { this.SetLong(P_DeptId, value); }
		}

		/// <summary>
		/// 用户信息-用户所属部门名称
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String DeptName
		{
			get { return this.GetString(P_DeptName); }
			set { this.SetString(P_DeptName, value); }
		}

		/// <summary>
		/// 用户信息-用户全路径所属部门ID
		/// 属性类型：nvarchar(1000)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String FullDeptId
		{
			get { return this.GetString(P_FullDeptId); }
			set { this.SetString(P_FullDeptId, value); }
		}

		/// <summary>
		/// 用户信息-用户全路径所属部门名称
		/// 属性类型：nvarchar(1000)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String FullDeptName
		{
			get { return this.GetString(P_FullDeptName); }
			set { this.SetString(P_FullDeptName, value); }
		}

		/// <summary>
		/// 用户信息-用户所属部门节点类型
		/// 属性类型：枚举
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public DeptNodeType DeptNodeType
		{
			// Declared default 0, which is cast to DeptNodeType.
			get { return (DeptNodeType)this.Get(P_DeptNodeType); }
			set { this.Set(P_DeptNodeType, value); }
		}
		/// <summary>
		/// 用户信息-用户所属部门父节点ID
		/// 属性类型：integer(18)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int64 DeptParentNodeId
		{
			get { return this.GetLong(P_DeptParentNodeId); }
			set { this.SetLong(P_DeptParentNodeId, value); }
		}

		/// <summary>
		/// 用户信息-用户所属部门父部门ID
		/// 属性类型：integer(18)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int64 DeptParentDeptId
		{
			get { return this.GetLong(P_DeptParentDeptId); }
			set { this.SetLong(P_DeptParentDeptId, value); }
		}

		/// <summary>
		/// 用户信息-角色用戶关系ID
		/// 属性类型：integer(18)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int64 UserRelId
		{
			get { return this.GetLong(P_UserRelId); }
			set { this.SetLong(P_UserRelId, value); }
		}

		/// <summary>
		/// 用户信息-是否只返回授权有效用户
		/// 属性类型：boolean
		/// 缺省值：False
		/// 是否自动生成：是
		/// </summary>
		public Boolean AuthValidOnly
		{
			// Per its description, a query input that limits the result to users with valid
			// authorisation, rather than a field of a returned row.
			get { return this.GetBoolean(P_AuthValidOnly); }
			set { this.SetBoolean(P_AuthValidOnly, value); }
		}

		/// <summary>
		/// 用户信息-用户序号
		/// 属性类型：integer(18)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int32 UserOrderNum
		{
			// Read and written as Int32 although declared integer(18). Order numbers must fit in
			// Int32.
			get { return this.GetInteger(P_UserOrderNum); }
			set { this.SetInteger(P_UserOrderNum, value); }
		}

		/// <summary>
		/// 用户信息-是否直接通过角色获得的用户或部门
		/// 属性类型：integer
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int32 IsDirect
		{
			// Stored as an int with default 0, not as a bool.
			get { return this.GetInteger(P_IsDirect); }
			set { this.SetInteger(P_IsDirect, value); }
		}

		/// <summary>
		/// 角色信息-角色代码
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String RoleCode
		{
			get { return this.GetString(P_RoleCode); }
			set { this.SetString(P_RoleCode, value); }
		}

		/// <summary>
		/// 角色组信息-角色组代码
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String RoleGroupCode
		{
			get { return this.GetString(P_RoleGroupCode); }
			set { this.SetString(P_RoleGroupCode, value); }
		}

		/// <summary>
		/// 角色信息-角色名拼音
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String RolePinYin
		{
			get { return this.GetString(P_RolePinYin); }
			set { this.SetString(P_RolePinYin, value); }
		}

		/// <summary>
		/// 角色信息-角色名简拼
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String RoleJianPin
		{
			get { return this.GetString(P_RoleJianPin); }
			set { this.SetString(P_RoleJianPin, value); }
		}

		/// <summary>
		/// 角色组信息-角色组名拼音
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String RoleGroupPinYin
		{
			get { return this.GetString(P_RoleGroupPinYin); }
			set { this.SetString(P_RoleGroupPinYin, value); }
		}

		/// <summary>
		/// 角色组信息-角色组名简拼
		/// 属性类型：nvarchar(50)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public String RoleGroupJianPin
		{
			get { return this.GetString(P_RoleGroupJianPin); }
			set { this.SetString(P_RoleGroupJianPin, value); }
		}

		/// <summary>
		/// 角色用户关系-是否主关系
		/// 属性类型：integer(9)
		/// 缺省值：
		/// 是否自动生成：是
		/// </summary>
		public Int32 UsrRelIsMainRel
		{
			// An int, while UsrRelIsLeader below is a bool; compare it as a number.
			get { return this.GetInteger(P_UsrRelIsMainRel); }
			set { this.SetInteger(P_UsrRelIsMainRel, value); }
		}

		/// <summary>
		/// 角色用户关系-是否主持工作
		/// 属性类型：boolean
		/// 缺省值：False
		/// 是否自动生成：是
		/// </summary>
		public Boolean UsrRelIsLeader
		{
			get { return this.GetBoolean(P_UsrRelIsLeader); }
			set { this.SetBoolean(P_UsrRelIsLeader, value); }
		}

		/// <summary>
		/// 角色用户关系-职级关系类型
		/// 属性类型：integer(9)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int32 UsrRelRelType
		{
			// Stored as an int with default 0.
			get { return this.GetInteger(P_UsrRelRelType); }
			set { this.SetInteger(P_UsrRelRelType, value); }
		}
	}

	/// <summary>
	/// 角色授权条件编辑对象
	/// </summary>
	[Serializable]
	[Generated]
	[Business("VALRELIO.Org.RoleConditions", MetadataRuntimeType.EntityInterface)]
	[Version("1.0.0.0")]
	public class RoleConditions : SimpleEntity
	{
		#region Const Property Members

		/// <summary>
		/// 属性： DeptBizTypes
		/// Gets the property name of DeptBizTypes
		/// </summary>
		public const string P_DeptBizTypes = "DeptBizTypes";
		/// <summary>
		/// 属性： DeptLevelTypes
		/// Gets the property name of DeptLevelTypes
		/// </summary>
		public const string P_DeptLevelTypes = "DeptLevelTypes";
		/// <summary>
		/// 属性： PostTypes
		/// Gets the property name of PostTypes
		/// </summary>
		public const string P_PostTypes = "PostTypes";
		/// <summary>
		/// 属性： 人员类型列表
		/// Gets the property name of FunctionTypes
		/// </summary>
		public const string P_FunctionTypes = "FunctionTypes";
		/// <summary>
		/// the meta data name of this class.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.RoleConditions";
		#endregion

		#region Constructor

		/// <summary>
		/// 默认构造函数
		/// </summary>
		/// <param name="typeName">对象类型名称</param>
		public RoleConditions(string typeName) : base(typeName) { }

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public RoleConditions() : base("VALRELIO.Org.RoleConditions") { }

		/// <summary>
		/// 序列化构造函数
		/// </summary>
		/// <param name="info">对象序列化信息</param>
		/// <param name="context">流上下文</param>
		protected RoleConditions(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion

		/// <summary>
		/// 属性： DeptBizTypes
		/// 类型：IList<DeptBizType>
		/// 缺省值：无
		/// </summary>
		public IList<DeptBizType> DeptBizTypes
		{
			// There is no setter. The list is reached only through GetList, and the cast throws if
			// the stored list holds another element type. The same applies to the three lists
			// below.
			get { return (IList<DeptBizType>)this.GetList(P_DeptBizTypes); }
		}
        /// <summary>
        /// 属性： DeptLevelTypes
        /// 类型：IList<DeptLevelType>
        /// 缺省值：无
        /// </summary>
		public IList<DeptLevelType> DeptLevelTypes
		{
			get { return (IList<DeptLevelType>)this.GetList(P_DeptLevelTypes); }
		}
        /// <summary>
        /// 属性： PostTypes
        /// 类型：IList<PostType>
        /// 缺省值：无
        /// </summary>
		public IList<PostType> PostTypes
		{
			get { return (IList<PostType>)this.GetList(P_PostTypes); }
		}
        /// <summary>
        /// 属性： 人员类型列表
        /// 类型：IList<FunctionType>
        /// 缺省值：无
        /// </summary>
		public IList<FunctionType> FunctionTypes
		{
			get { return (IList<FunctionType>)this.GetList(P_FunctionTypes); }
		}
    }

    /// <summary>
    /// 角色授权按对象类型直接授权主对象
    /// </summary>
    [Serializable]
	[Generated]
	[Business("VALRELIO.Org.RoleDirect", MetadataRuntimeType.EntityInterface)]
	[Version("1.0.0.0")]
	public class RoleDirect : SimpleEntity
	{
		#region Const Property Members
		/// <summary>
		/// Gets the property name of Id
		/// </summary>
		public const string P_Id = "Id";
		/// <summary>
		/// 属性： 授权类型
		/// Gets the property name of ObjType
		/// </summary>
		public const string P_ObjType = "ObjType";
		/// <summary>
		/// 属性： 动态对象子类型
		/// Gets the property name of SubType
		/// </summary>
		public const string P_SubType = "SubType";
		/// <summary>
		/// 属性： 动态对象全名
		/// Gets the property name of FullName
		/// </summary>
		public const string P_FullName = "FullName";
		/// <summary>
		/// 属性： 名称
		/// Gets the property name of Name
		/// </summary>
		public const string P_Name = "Name";
		/// <summary>
		/// 属性： 是否包含下级
		/// Gets the property name of IncludeChild
		/// </summary>
		public const string P_IncludeChild = "IncludeChild";
		/// <summary>
		/// 属性： 动态对象代码
		/// Gets the property name of Code
		/// </summary>
		public const string P_Code = "Code";
		/// <summary>
		/// the meta data name of this class.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.RoleDirect";
		#endregion

		#region Constructor

		/// <summary>
		/// 默认构造函数
		/// </summary>
		/// <param name="typeName">对象类型名称</param>
		public RoleDirect(string typeName) : base(typeName) { }

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public RoleDirect() : base("VALRELIO.Org.RoleDirect") { }

		/// <summary>
		/// 序列化构造函数
		/// </summary>
		/// <param name="info">对象序列化信息</param>
		/// <param name="context">流上下文</param>
		protected RoleDirect(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion

		/// <summary>
		/// 属性类型：integer
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int64 Id
		{
			// RoleDirect is one object granted a role directly. ObjType is the kind of object, and
			// IncludeChild says whether its subordinates count.
			get { return this.GetLong(P_Id); }
			set { this.SetLong(P_Id, value); }
		}

		/// <summary>
		/// 属性： 授权类型
		/// 属性类型：integer
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int32 ObjType
		{
			// The authorisation type is stored as a plain int with default 0.
			get { return this.GetInteger(P_ObjType); }
			set { this.SetInteger(P_ObjType, value); }
		}

		/// <summary>
		/// 属性： 动态对象子类型
		/// 属性类型：integer
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Int32 SubType
		{
			get { return this.GetInteger(P_SubType); }
			set { this.SetInteger(P_SubType, value); }
		}

		/// <summary>
		/// 属性： 动态对象全名
		/// 属性类型：nvarchar(1000)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public String FullName
		{
			get { return this.GetString(P_FullName); }
			set { this.SetString(P_FullName, value); }
		}

		/// <summary>
		/// 属性： 名称
		/// 属性类型：nvarchar(50)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public String Name
		{
			get { return this.GetString(P_Name); }
			set { this.SetString(P_Name, value); }
		}

		/// <summary>
		/// 属性： 是否包含下级
		/// 属性类型：boolean
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public Boolean IncludeChild
		{
			// A boolean read through GetBoolean.
			get { return this.GetBoolean(P_IncludeChild); }
			set { this.SetBoolean(P_IncludeChild, value); }
		}

		/// <summary>
		/// 属性： 动态对象代码
		/// 属性类型：nvarchar(100)
		/// 缺省值：0
		/// 是否自动生成：是
		/// </summary>
		public String Code
		{
			get { return this.GetString(P_Code); }
			set { this.SetString(P_Code, value); }
		}
	}

	/// <summary>
	/// 角色属性条件列表
	/// </summary>
	[Serializable]
	[Generated]
	[Business("VALRELIO.Org.RoleEditConditions", MetadataRuntimeType.EntityInterface)]
	[Version("1.0.0.0")]
	public class RoleEditConditions : SimpleEntity
	{
		#region Const Property Members

		/// <summary>
		/// 属性： 部门限定条件
		/// Gets the property name of DeptCondition
		/// </summary>
		public const string P_DeptCondition = "DeptCondition";
		/// <summary>
		/// 属性： 职位限定条件
		/// Gets the property name of PostCondition
		/// </summary>
		public const string P_PostCondition = "PostCondition";
		/// <summary>
		/// 属性： 个人限定条件
		/// Gets the property name of UserCondition
		/// </summary>
		public const string P_UserCondition = "UserCondition";
		/// <summary>
		/// the meta data name of this class.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.RoleEditConditions";
		#endregion

		#region Constructor

		/// <summary>
		/// 默认构造函数
		/// </summary>
		/// <param name="typeName">对象类型名称</param>
		public RoleEditConditions(string typeName) : base(typeName) { }

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public RoleEditConditions() : base("VALRELIO.Org.RoleEditConditions") { }

		/// <summary>
		/// 序列化构造函数
		/// </summary>
		/// <param name="info">对象序列化信息</param>
		/// <param name="context">流上下文</param>
		protected RoleEditConditions(SerializationInfo info, StreamingContext context) : base(info, context) { }

		#endregion

		/// <summary>
		/// 属性： 部门限定条件
		/// 类型：IList<RoleAttr>
		/// 缺省值：无
		/// </summary>
		public IList<RoleAttr> DeptCondition
		{
			// Dept, post and user conditions are each a list of RoleAttr. Like those in
			// RoleConditions, they have no setter and are cast from GetList.
			get { return (IList<RoleAttr>)this.GetList(P_DeptCondition); }
		}
        /// <summary>
        /// 属性： 职位限定条件
        /// 类型：IList<RoleAttr>
        /// 缺省值：无
        /// </summary>
		public IList<RoleAttr> PostCondition
		{
			get { return (IList<RoleAttr>)this.GetList(P_PostCondition); }
		}
        /// <summary>
        /// 属性： 个人限定条件
        /// 类型：IList<RoleAttr>
        /// 缺省值：无
        /// </summary>
		public IList<RoleAttr> UserCondition
		{
			get { return (IList<RoleAttr>)this.GetList(P_UserCondition); }
		}
    }
}
