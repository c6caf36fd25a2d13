#region Using Directives

using System;
using System.Data;

using VALRELIO.Runtime.Core.Factory;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Serialization;

using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

#endregion

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 员工部门关系视图. 继承自 <see cref="SimpleEntity"/> . 
    /// </summary>
	[Serializable()]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.UserRelQuery", MetadataRuntimeType.Entity)]
	public  class UserRelQuery : SimpleEntity
	{
        #region ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="VALRELIO.Org.UserRelQuery"/> class.
        /// 使用 <typeName> 初始化类的一个新实例.
        /// </summary>
        /// <param name="typeName">实体类元数据名.</param>
		public UserRelQuery(string typeName) : base(typeName) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VALRELIO.Org.UserRelQuery"/> class.
        /// </summary>
		public UserRelQuery() : base("VALRELIO.Org.UserRelQuery") {}

		/// <summary>
		/// Initializes a new instance of the <see cref="VALRELIO.Org.UserRelQuery"/> class.
		/// </summary>
		/// <param name="info"><see cref="SerializationInfo"/> 对象.  
		/// 存储序列化对象所需要的数据.</param>
		/// <param name="context"><see cref="StreamingContext"/> 对象. 指定序列化流的源和目标.</param>
        protected UserRelQuery(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context){}
		#endregion
		#region public methods
		/// <summary>
		/// 返回员工部门关系视图的键值. 
		/// </summary>
        public LongKey EntityKey
        {
            get{
              // The type name comes from GetTypeName() rather than METADATA_NAME, so an instance
              // built with the string constructor gets a key tagged with that name. A new key is
              // built on every read and only copies UserRelId, so changing the returned key leaves
              // this entity as it was.
              LongKey key = new LongKey( this.GetTypeName() );
              key.Value = this.UserRelId;
              return key;
            }
        }

		#endregion

		#region Properties

		/// <summary>
		/// Constant for UserRelId
		/// </summary>
		public const string P_UserRelId = "UserRelId";
		/// <summary>
		/// Constant for IsLeader
		/// </summary>
		public const string P_IsLeader = "IsLeader";
		/// <summary>
		/// Constant for State
		/// </summary>
		public const string P_State = "State";
		/// <summary>
		/// Constant for UserId
		/// </summary>
		public const string P_UserId = "UserId";
		/// <summary>
		/// Constant for IsMapUser
		/// </summary>
		public const string P_IsMapUser = "IsMapUser";
		/// <summary>
		/// Constant for OrgUserState
		/// </summary>
		public const string P_OrgUserState = "OrgUserState";
		/// <summary>
		/// Constant for UserName
		/// </summary>
		public const string P_UserName = "UserName";
		/// <summary>
		/// Constant for UserCode
		/// </summary>
		public const string P_UserCode = "UserCode";
		/// <summary>
		/// Constant for UserSex
		/// </summary>
		public const string P_UserSex = "UserSex";
		/// <summary>
		/// Constant for UserCreateTime
		/// </summary>
		public const string P_UserCreateTime = "UserCreateTime";
		/// <summary>
		/// Constant for DeptId
		/// </summary>
		public const string P_DeptId = "DeptId";
		/// <summary>
		/// Constant for ParentNodeId
		/// </summary>
		public const string P_ParentNodeId = "ParentNodeId";
		/// <summary>
		/// Constant for ParentDeptId
		/// </summary>
		public const string P_ParentDeptId = "ParentDeptId";
		/// <summary>
		/// Constant for FullDeptId
		/// </summary>
		public const string P_FullDeptId = "FullDeptId";
		/// <summary>
		/// Constant for IndexCode
		/// </summary>
		public const string P_IndexCode = "IndexCode";
		/// <summary>
		/// Constant for FullDeptName
		/// </summary>
		public const string P_FullDeptName = "FullDeptName";
		/// <summary>
		/// Constant for NodeType
		/// </summary>
		public const string P_NodeType = "NodeType";
		/// <summary>
		/// Constant for NodeLevel
		/// </summary>
		public const string P_NodeLevel = "NodeLevel";
		/// <summary>
		/// Constant for DeptName
		/// </summary>
		public const string P_DeptName = "DeptName";
		/// <summary>
		/// Constant for UserState
		/// </summary>
		public const string P_UserState = "UserState";
		/// <summary>
		/// Constant for RelType
		/// </summary>
		public const string P_RelType = "RelType";
		/// <summary>
		/// Constant for IsMainRel
		/// </summary>
		public const string P_IsMainRel = "IsMainRel";
		/// <summary>
		/// Constant for FunctionTypeId
		/// </summary>
		public const string P_FunctionTypeId = "FunctionTypeId";
		/// <summary>
		/// Constant for FunctionTypeValue
		/// </summary>
		public const string P_FunctionTypeValue = "FunctionTypeValue";
		/// <summary>
		/// Constant for FunctionTypeCode
		/// </summary>
		public const string P_FunctionTypeCode = "FunctionTypeCode";
		/// <summary>
		/// Constant for PassWord
		/// </summary>
		public const string P_PassWord = "PassWord";
		/// <summary>
		/// Constant for PwdMd5
		/// </summary>
		public const string P_PwdMd5 = "PwdMd5";
		/// <summary>
		/// Constant for PwdSha1
		/// </summary>
		public const string P_PwdSha1 = "PwdSha1";
		/// <summary>
		/// Constant for Email
		/// </summary>
		public const string P_Email = "Email";
		/// <summary>
		/// Constant for IdNumber
		/// </summary>
		public const string P_IdNumber = "IdNumber";
		/// <summary>
		/// Constant for MobilePhone
		/// </summary>
		public const string P_MobilePhone = "MobilePhone";
		/// <summary>
		/// Constant for PinYin
		/// </summary>
		public const string P_PinYin = "PinYin";
		/// <summary>
		/// Constant for JianPin
		/// </summary>
		public const string P_JianPin = "JianPin";
		/// <summary>
		/// Constant for DeptCode
		/// </summary>
		public const string P_DeptCode = "DeptCode";
		/// <summary>
		/// Constant for OrderNum
		/// </summary>
		public const string P_OrderNum = "OrderNum";
		/// <summary>
		/// Constant for SourcePlatformId
		/// </summary>
		public const string P_SourcePlatformId = "SourcePlatformId";
		/// <summary>
		/// Constant for SourceUserId
		/// </summary>
		public const string P_SourceUserId = "SourceUserId";
		/// <summary>
		/// Constant for UserOrderNum
		/// </summary>
		public const string P_UserOrderNum = "UserOrderNum";
		/// <summary>
		/// Constant for WorkPhone
		/// </summary>
		public const string P_WorkPhone = "WorkPhone";
		/// <summary>
		/// Constant for WorkingLocation
		/// </summary>
		public const string P_WorkingLocation = "WorkingLocation";
		/// <summary>
		/// Constant for DocumentsType
		/// </summary>
		public const string P_DocumentsType = "DocumentsType";

		/// <summary>
		/// Type name for the entity type VALRELIO.Org.UserRelQuery.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.UserRelQuery";
        
		/// <summary>
		/// userRelId
		/// </summary>
		public long UserRelId
		{
			get
			{ 
				// The getter and setter share P_UserRelId. Public const text is copied into
				// calling assemblies at compile time, so if the text changes, those assemblies
				// must be rebuilt to follow it. Callers that use the literal "UserRelId" do not
				// follow it at all.
				return this.GetLong(P_UserRelId) ;
			}
			set
			{ 
				this.SetLong(P_UserRelId, value);               
			}
		}
        
		/// <summary>
		/// 是否部门领导
		/// </summary>
		public bool IsLeader
		{
			get
			{ 
				return this.GetBoolean(P_IsLeader) ;
			}
			set
			{ 
				this.SetBoolean(P_IsLeader, value);               
			}
		}
        
		/// <summary>
		/// 状态_关系
		/// </summary>
		public UserState State
		{
			get
			{ 
				return (UserState)this.Get(P_State) ;
			}
			set
			{ 
				this.Set(P_State, value);               
			}
		}
        
		/// <summary>
		/// userId
		/// </summary>
		public long UserId
		{
			get
			{ 
				return this.GetLong(P_UserId) ;
			}
			set
			{ 
				this.SetLong(P_UserId, value);               
			}
		}
        
		public bool IsMapUser
		{
			get
			{ 
				return this.GetBoolean(P_IsMapUser) ;
			}
			set
			{ 
				this.SetBoolean(P_IsMapUser, value);               
			}
		}
        
		/// <summary>
		/// 状态_用户
		/// </summary>
		public UserState OrgUserState
		{
			get
			{ 
				return (UserState)this.Get(P_OrgUserState) ;
			}
			set
			{ 
				this.Set(P_OrgUserState, value);               
			}
		}
        
		/// <summary>
		/// 用户名
		/// </summary>
		public string UserName
		{
			get
			{ 
				return this.GetString(P_UserName) ;
			}
			set
			{ 
				this.SetString(P_UserName, value);               
			}
		}
        
		/// <summary>
		/// 用户账号
		/// </summary>
		public string UserCode
		{
			get
			{ 
				return this.GetString(P_UserCode) ;
			}
			set
			{ 
				this.SetString(P_UserCode, value);               
			}
		}
        
		/// <summary>
		/// 性别
		/// </summary>
		public Gender UserSex
		{
			get
			{ 
				// Same untyped Get-and-cast pattern as State, here with Gender.
				return (Gender)this.Get(P_UserSex) ;
			}
			set
			{ 
				this.Set(P_UserSex, value);               
			}
		}
        
		/// <summary>
		/// 创建时间_用户
		/// </summary>
		public DateTime UserCreateTime
		{
			get
			{ 
				return this.GetDateTime(P_UserCreateTime) ;
			}
			set
			{ 
				this.SetDateTime(P_UserCreateTime, value);               
			}
		}
        
		/// <summary>
		/// 部门标识
		/// </summary>
		public long DeptId
		{
			get
			{ 
				return this.GetLong(P_DeptId) ;
			}
			set
			{ 
				this.SetLong(P_DeptId, value);               
			}
		}
        
		/// <summary>
		/// 父节点ID
		/// </summary>
		public long ParentNodeId
		{
			get
			{ 
				// ParentNodeId and ParentDeptId are read from different keys. Neither is derived
				// from the other here.
				return this.GetLong(P_ParentNodeId) ;
			}
			set
			{ 
				this.SetLong(P_ParentNodeId, value);               
			}
		}
        
		/// <summary>
		/// 父部门ID
		/// </summary>
		public long ParentDeptId
		{
			get
			{ 
				return this.GetLong(P_ParentDeptId) ;
			}
			set
			{ 
				this.SetLong(P_ParentDeptId, value);               
			}
		}
        
		/// <summary>
		/// 组织路径
		/// </summary>
		public string FullDeptId
		{
			get
			{ 
				// FullDeptId, IndexCode and FullDeptName are plain strings. Their format is
				// neither built nor checked here.
				return this.GetString(P_FullDeptId) ;
			}
			set
			{ 
				this.SetString(P_FullDeptId, value);               
			}
		}
        
		/// <summary>
		/// 组织索引
		/// </summary>
		public string IndexCode
		{
			get
			{ 
				return this.GetString(P_IndexCode) ;
			}
			set
			{ 
				this.SetString(P_IndexCode, value);               
			}
		}
        
		/// <summary>
		/// 组织全名称
		/// </summary>
		public string FullDeptName
		{
			get
			{ 
				return this.GetString(P_FullDeptName) ;
			}
			set
			{ 
				this.SetString(P_FullDeptName, value);               
			}
		}
        
		/// <summary>
		/// 节点类型
		/// </summary>
		public DeptNodeType NodeType
		{
			get
			{ 
				// Same untyped Get-and-cast pattern as State, here with DeptNodeType.
				return (DeptNodeType)this.Get(P_NodeType) ;
			}
			set
			{ 
				this.Set(P_NodeType, value);               
			}
		}
        
		/// <summary>
		/// 节点级别
		/// </summary>
		public int NodeLevel
		{
			get
			{ 
				return this.GetInteger(P_NodeLevel) ;
			}
			set
			{ 
				this.SetInteger(P_NodeLevel, value);               
			}
		}
        
		/// <summary>
		/// 部门名称
		/// </summary>
		public string DeptName
		{
			get
			{ 
				return this.GetString(P_DeptName) ;
			}
			set
			{ 
				this.SetString(P_DeptName, value);               
			}
		}
        
		/// <summary>
		/// 状态_部门
		/// </summary>
		public UserState UserState
		{
			// This property has the same name as its type. Inside this class a bare UserState in
			// an expression means the property, but UserState.Normal still reaches the static
			// member, and in a cast or a declared type the name still means the class.
			get
			{ 
				// State, OrgUserState and this property all share the UserState type, and each
				// reads its own key. Choose by key, not by property name.
				return (UserState)this.Get(P_UserState) ;
			}
			set
			{ 
				this.Set(P_UserState, value);               
			}
		}
        
		/// <summary>
		/// 工作类别:0-组织关系,1-任职,2-纵横关系
		/// </summary>
		public int RelType
		{
			get
			{ 
				// Stored as a plain int, and the setter passes any value through. Nothing here
				// holds it to the 0, 1 and 2 codes in the summary.
				return this.GetInteger(P_RelType) ;
			}
			set
			{ 
				this.SetInteger(P_RelType, value);               
			}
		}
        
		/// <summary>
		/// 是否主任职
		/// </summary>
		public int IsMainRel
		{
			get
			{ 
				// An int, not a bool like IsLeader, so compare it with a number. Nothing here
				// fixes which number marks the main post.
				return this.GetInteger(P_IsMainRel) ;
			}
			set
			{ 
				this.SetInteger(P_IsMainRel, value);               
			}
		}
        
		/// <summary>
		/// 职能类别
		/// </summary>
		public long FunctionTypeId
		{
			get
			{ 
				// FunctionTypeId, FunctionTypeValue and FunctionTypeCode are stored separately, so
				// changing the id does not update the value or the code.
				return this.GetLong(P_FunctionTypeId) ;
			}
			set
			{ 
				this.SetLong(P_FunctionTypeId, value);               
			}
		}
        
		/// <summary>
		/// 职能类别
		/// </summary>
		public string FunctionTypeValue
		{
			get
			{ 
				return this.GetString(P_FunctionTypeValue) ;
			}
			set
			{ 
				this.SetString(P_FunctionTypeValue, value);               
			}
		}
        
		/// <summary>
		/// 职能类别1
		/// </summary>
		public string FunctionTypeCode
		{
			get
			{ 
				return this.GetString(P_FunctionTypeCode) ;
			}
			set
			{ 
				this.SetString(P_FunctionTypeCode, value);               
			}
		}
        
		/// <summary>
		/// 密码
		/// </summary>
		public string PassWord
		{
			get
			{ 
				// PassWord, PwdMd5 and PwdSha1 are three independent fields, and each setter
				// writes only its own key. Setting one does not fill in the others, so callers
				// must keep them in step.
				return this.GetString(P_PassWord) ;
			}
			set
			{ 
				this.SetString(P_PassWord, value);               
			}
		}
        
		/// <summary>
		/// MD5加密密码
		/// </summary>
		public string PwdMd5
		{
			get
			{ 
				return this.GetString(P_PwdMd5) ;
			}
			set
			{ 
				this.SetString(P_PwdMd5, value);               
			}
		}
        
		/// <summary>
		/// SHA1加密密码
		/// </summary>
		public string PwdSha1
		{
			get
			{ 
				return this.GetString(P_PwdSha1) ;
			}
			set
			{ 
				this.SetString(P_PwdSha1, value);               
			}
		}
        
		/// <summary>
		/// 电子邮箱
		/// </summary>
		public string Email
		{
			get
			{ 
				return this.GetString(P_Email) ;
			}
			set
			{ 
				this.SetString(P_Email, value);               
			}
		}
        
		/// <summary>
		/// 身份证号
		/// </summary>
		public string IdNumber
		{
			get
			{ 
				return this.GetString(P_IdNumber) ;
			}
			set
			{ 
				this.SetString(P_IdNumber, value);               
			}
		}
        
		/// <summary>
		/// 手机号码
		/// </summary>
		public string MobilePhone
		{
			get
			{ 
				return this.GetString(P_MobilePhone) ;
			}
			set
			{ 
				this.SetString(P_MobilePhone, value);               
			}
		}
        
		/// <summary>
		/// 拼音
		/// </summary>
		public string PinYin
		{
			get
			{ 
				return this.GetString(P_PinYin) ;
			}
			set
			{ 
				this.SetString(P_PinYin, value);               
			}
		}
        
		/// <summary>
		/// 简拼
		/// </summary>
		public string JianPin
		{
			get
			{ 
				return this.GetString(P_JianPin) ;
			}
			set
			{ 
				this.SetString(P_JianPin, value);               
			}
		}
        
		/// <summary>
		/// 部门编码
		/// </summary>
		public string DeptCode
		{
			get
			{ 
				return this.GetString(P_DeptCode) ;
			}
			set
			{ 
				this.SetString(P_DeptCode, value);               
			}
		}
        
		/// <summary>
		/// 排序号
		/// </summary>
		public int OrderNum
		{
			get
			{ 
				// OrderNum and UserOrderNum are separate sort fields kept under different keys.
				return this.GetInteger(P_OrderNum) ;
			}
			set
			{ 
				this.SetInteger(P_OrderNum, value);               
			}
		}
        
		/// <summary>
		/// 来源平台Id
		/// </summary>
		public long SourcePlatformId
		{
			get
			{ 
				return this.GetLong(P_SourcePlatformId) ;
			}
			set
			{ 
				this.SetLong(P_SourcePlatformId, value);               
			}
		}
        
		/// <summary>
		/// 来源用户ID
		/// </summary>
		public long SourceUserId
		{
			get
			{ 
				// SourceUserId is independent of UserId, and each is kept under its own key.
				return this.GetLong(P_SourceUserId) ;
			}
			set
			{ 
				this.SetLong(P_SourceUserId, value);               
			}
		}
        
		/// <summary>
		/// 排序号_用户
		/// </summary>
		public int UserOrderNum
		{
			get
			{ 
				return this.GetInteger(P_UserOrderNum) ;
			}
			set
			{ 
				this.SetInteger(P_UserOrderNum, value);               
			}
		}
        
		/// <summary>
		/// 工作电话
		/// </summary>
		public string WorkPhone
		{
			get
			{ 
				return this.GetString(P_WorkPhone) ;
			}
			set
			{ 
				this.SetString(P_WorkPhone, value);               
			}
		}
        
		/// <summary>
		/// 办公地点
		/// </summary>
		public string WorkingLocation
		{
			get
			{ 
				return this.GetString(P_WorkingLocation) ;
			}
			set
			{ 
				this.SetString(P_WorkingLocation, value);               
			}
		}
        
		/// <summary>
		/// 证件类型
		/// </summary>
		public string DocumentsType
		{
			get
			{ 
				return this.GetString(P_DocumentsType) ;
			}
			set
			{ 
				this.SetString(P_DocumentsType, value);               
			}
		}
		#endregion
	}
}
