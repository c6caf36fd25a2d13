namespace VALRELIO.Org.Entities {
	///<summary>
	///组织节点，包括公司、部门、人员
	///</summary>
	[System.Serializable()]
	[VALRELIO.Runtime.Core.Loaders.Business("VALRELIO.Org.OrgUnit", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.INSTANCE)]
	[VALRELIO.Runtime.Core.Loaders.Generated()]
	[VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
	public class OrgUnit : VALRELIO.Runtime.DataObject.Entity.SimpleEntity {
		///<summary>
		///属性名称
		///</summary>
		public const string P_Id = "Id";
		///<summary>
		///属性名称
		///</summary>
		public const string P_RId = "RId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_HId = "HId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_Name = "Name";
		///<summary>
		///属性名称
		///</summary>
		public const string P_FullId = "FullId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_FullName = "FullName";
		///<summary>
		///属性名称
		///</summary>
		public const string P_ObjType = "ObjType";
		///<summary>
		///属性名称
		///</summary>
		public const string P_SubType = "SubType";
		///<summary>
		///属性名称
		///</summary>
		public const string P_Icon = "Icon";
		///<summary>
		///属性名称
		///</summary>
		public const string P_PoId = "PoId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_Code = "Code";
		///<summary>
		///属性名称
		///</summary>
		public const string P_Leaf = "Leaf";
		///<summary>
		///属性名称
		///</summary>
		public const string P_OId = "OId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_IncludeChild = "IncludeChild";
		///<summary>
		///属性名称
		///</summary>
		public const string P_PinYin = "PinYin";
		///<summary>
		///属性名称
		///</summary>
		public const string P_JianPin = "JianPin";
		///<summary>
		///属性名称
		///</summary>
		public const string P_Propertys = "Propertys";
		///<summary>
		///属性名称
		///</summary>
		public const string P_IsMapOrg = "IsMapOrg";
		///<summary>
		///元数据名称
		///</summary>
		public const string METADATA_NAME = "VALRELIO.Org.OrgUnit";
		///<summary>
		///使用指定的类型名称初始化<see cref="VALRELIO.Runtime.DataObject.Entity.BaseEntity"/>的新实例。
		///</summary>
		///<param name="typeName">该实例的类型全名</param>
		public OrgUnit(string typeName) : base(typeName) {
		}
		///<summary>
		///初始化<see cref="VALRELIO.Runtime.DataObject.Entity.BaseEntity"/>的新实例。
		///</summary>
		public OrgUnit() : base("VALRELIO.Org.OrgUnit") {
		}
		///<summary>
		///初始化<see cref="VALRELIO.Org.Entities.OrgUnit"/>的新实例。
		///</summary>
		///<param name="info">数据序列化需要的对象信息</param>
		///<param name="context">数据序列化的流上下文</param>
		protected OrgUnit(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
		}
		///<summary>
		///属性说明
		///</summary>
		public long Id {
			get {
				// Every accessor in these entities reads and writes under its P_ constant, so that
				// string, not the C# property name, is the storage key. Changing a constant
				// changes which stored value the property maps to.
				return this.GetLong(P_Id);
			}
			set {
				this.SetLong(P_Id, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long RId {
			get {
				return this.GetLong(P_RId);
			}
			set {
				this.SetLong(P_RId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long HId {
			get {
				return this.GetLong(P_HId);
			}
			set {
				this.SetLong(P_HId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string Name {
			get {
				return this.GetString(P_Name);
			}
			set {
				this.SetString(P_Name, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string FullId {
			get {
				return this.GetString(P_FullId);
			}
			set {
				this.SetString(P_FullId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string FullName {
			get {
				return this.GetString(P_FullName);
			}
			set {
				this.SetString(P_FullName, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public int ObjType {
			get {
				return this.GetInteger(P_ObjType);
			}
			set {
				this.SetInteger(P_ObjType, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string SubType {
			get {
				return this.GetString(P_SubType);
			}
			set {
				this.SetString(P_SubType, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string Icon {
			get {
				return this.GetString(P_Icon);
			}
			set {
				this.SetString(P_Icon, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long PoId {
			get {
				return this.GetLong(P_PoId);
			}
			set {
				this.SetLong(P_PoId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string Code {
			get {
				return this.GetString(P_Code);
			}
			set {
				this.SetString(P_Code, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public bool Leaf {
			get {
				return this.GetBoolean(P_Leaf);
			}
			set {
				this.SetBoolean(P_Leaf, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string OId {
			get {
				return this.GetString(P_OId);
			}
			set {
				this.SetString(P_OId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public bool IncludeChild {
			get {
				return this.GetBoolean(P_IncludeChild);
			}
			set {
				this.SetBoolean(P_IncludeChild, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string PinYin {
			get {
				return this.GetString(P_PinYin);
			}
			set {
				this.SetString(P_PinYin, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string JianPin {
			get {
				return this.GetString(P_JianPin);
			}
			set {
				this.SetString(P_JianPin, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public System.Collections.Generic.IList<VALRELIO.Org.Entities.OrgProperty> Propertys {
			get {
				// The two-step cast through object compiles whatever static type GetList returns.
				// At run time it throws InvalidCastException if the stored list does not implement
				// IList<OrgProperty>, and it passes null through as null. There is no setter, so
				// callers change the properties by editing the returned list, not by replacing it.
				return (System.Collections.Generic.IList<VALRELIO.Org.Entities.OrgProperty>)(object)(base.GetList(P_Propertys));
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public bool IsMapOrg {
			get {
				return this.GetBoolean(P_IsMapOrg);
			}
			set {
				this.SetBoolean(P_IsMapOrg, value);
			}
		}
	}
	///<summary>
	///机构变更日志
	///</summary>
	[System.Serializable()]
	[VALRELIO.Runtime.Core.Loaders.Business("VALRELIO.Org.OrgUnitChangeLog", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.DEFINITION)]
	[VALRELIO.Runtime.Core.Loaders.Generated()]
	[VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
	public class OrgUnitChangeLog : VALRELIO.Runtime.DataObject.Entity.BaseEntity {
		///<summary>
		///属性名称
		///</summary>
		public const string P_ChangeId = "ChangeId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_OrgUnitId = "OrgUnitId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_ParentId = "ParentId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_OldParentId = "OldParentId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_Code = "Code";
		///<summary>
		///属性名称
		///</summary>
		public const string P_OldCode = "OldCode";
		///<summary>
		///属性名称
		///</summary>
		public const string P_ParentCode = "ParentCode";
		///<summary>
		///属性名称
		///</summary>
		public const string P_OldParentCode = "OldParentCode";
		///<summary>
		///属性名称
		///</summary>
		public const string P_OrgUnitType = "OrgUnitType";
		///<summary>
		///属性名称
		///</summary>
		public const string P_OperationType = "OperationType";
		///<summary>
		///属性名称
		///</summary>
		public const string P_Timestamp = "Timestamp";
		///<summary>
		///元数据名称
		///</summary>
		public const string METADATA_NAME = "VALRELIO.Org.OrgUnitChangeLog";
		///<summary>
		///使用指定的类型名称初始化<see cref="VALRELIO.Runtime.DataObject.Entity.BaseEntity"/>的新实例。
		///</summary>
		///<param name="typeName">该实例的类型全名</param>
		public OrgUnitChangeLog(string typeName) : base(typeName) {
		}
		///<summary>
		///初始化<see cref="VALRELIO.Runtime.DataObject.Entity.BaseEntity"/>的新实例。
		///</summary>
		public OrgUnitChangeLog() : base("VALRELIO.Org.OrgUnitChangeLog") {
		}
		///<summary>
		///初始化<see cref="VALRELIO.Org.Entities.OrgUnitChangeLog"/>的新实例。
		///</summary>
		///<param name="info">数据序列化需要的对象信息</param>
		///<param name="context">数据序列化的流上下文</param>
		protected OrgUnitChangeLog(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
		}
		///<summary>
		///实体集合键。
		///</summary>
		public VALRELIO.Runtime.DataObject.Entity.LongKey EntityKey {
			get {
				// A new key is built on every read, so it always reflects the current ChangeId,
				// and changing the returned key leaves the entity untouched. The key carries
				// TypeName rather than METADATA_NAME, so an instance made with the typeName
				// constructor gets a key under that name.
				VALRELIO.Runtime.DataObject.Entity.LongKey key = new VALRELIO.Runtime.DataObject.Entity.LongKey(TypeName) ;
				// Setting ChangeId later makes the next read of EntityKey return a different key
				// from earlier reads.
				key.Value = ChangeId;
				return key;
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long ChangeId {
			get {
				return this.GetLong(P_ChangeId);
			}
			set {
				this.SetLong(P_ChangeId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long OrgUnitId {
			get {
				return this.GetLong(P_OrgUnitId);
			}
			set {
				this.SetLong(P_OrgUnitId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long ParentId {
			get {
				// Each setter writes only its own name. Setting ParentId does not copy the
				// previous value into OldParentId, so the caller fills both.
				return this.GetLong(P_ParentId);
			}
			set {
				this.SetLong(P_ParentId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long OldParentId {
			get {
				return this.GetLong(P_OldParentId);
			}
			set {
				this.SetLong(P_OldParentId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string Code {
			get {
				return this.GetString(P_Code);
			}
			set {
				// Code and OldCode are separate values. Assigning a new Code leaves OldCode as it
				// was, so the caller records the old code explicitly.
				this.SetString(P_Code, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string OldCode {
			get {
				return this.GetString(P_OldCode);
			}
			set {
				this.SetString(P_OldCode, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string ParentCode {
			get {
				return this.GetString(P_ParentCode);
			}
			set {
				// ParentCode and OldParentCode follow the same rule as the id pair: neither setter
				// touches the other.
				this.SetString(P_ParentCode, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string OldParentCode {
			get {
				return this.GetString(P_OldParentCode);
			}
			set {
				this.SetString(P_OldParentCode, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public int OrgUnitType {
			get {
				return this.GetInteger(P_OrgUnitType);
			}
			set {
				this.SetInteger(P_OrgUnitType, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public int OperationType {
			get {
				return this.GetInteger(P_OperationType);
			}
			set {
				this.SetInteger(P_OperationType, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public System.DateTime Timestamp {
			get {
				return this.GetDateTime(P_Timestamp);
			}
			set {
				this.SetDateTime(P_Timestamp, value);
			}
		}
	}
	///<summary>
	///岗位类型
	///</summary>
	[System.Serializable()]
	[VALRELIO.Runtime.Core.Loaders.Generated()]
	[VALRELIO.Runtime.Core.Loaders.Business("VALRELIO.Org.PostType", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.DEFINITION)]
	[VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
	public class PostType : VALRELIO.Runtime.DataObject.Entity.BaseEntity {
		///<summary>
		///属性名称
		///</summary>
		public const string P_Id = "Id";
		///<summary>
		///属性名称
		///</summary>
		public const string P_Value = "Value";
		///<summary>
		///属性名称
		///</summary>
		public const string P_Code = "Code";
		///<summary>
		///元数据名称
		///</summary>
		public const string METADATA_NAME = "VALRELIO.Org.PostType";
		///<summary>
		///使用指定的类型名称初始化<see cref="VALRELIO.Runtime.DataObject.Entity.BaseEntity"/>的新实例。
		///</summary>
		///<param name="typeName">该实例的类型全名</param>
		public PostType(string typeName) : base(typeName) {
		}
		///<summary>
		///初始化<see cref="VALRELIO.Runtime.DataObject.Entity.BaseEntity"/>的新实例。
		///</summary>
		public PostType() : base("VALRELIO.Org.PostType") {
		}
		///<summary>
		///初始化<see cref="VALRELIO.Org.Entities.PostType"/>的新实例。
		///</summary>
		///<param name="info">数据序列化需要的对象信息</param>
		///<param name="context">数据序列化的流上下文</param>
		protected PostType(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
		}
		///<summary>
		///实体集合键。
		///</summary>
		public VALRELIO.Runtime.DataObject.Entity.LongKey EntityKey {
			get {
				// As with the change log, a fresh key is built per read from the current Id, so
				// changing Id changes the key that later reads return.
				VALRELIO.Runtime.DataObject.Entity.LongKey key = new VALRELIO.Runtime.DataObject.Entity.LongKey(TypeName) ;
				key.Value = Id;
				return key;
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long Id {
			get {
				return this.GetLong(P_Id);
			}
			set {
				this.SetLong(P_Id, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string Value {
			get {
				return this.GetString(P_Value);
			}
			set {
				this.SetString(P_Value, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string Code {
			get {
				return this.GetString(P_Code);
			}
			set {
				this.SetString(P_Code, value);
			}
		}
	}
	///<summary>
	///部门对应岗位类型
	///</summary>
	[System.Serializable()]
	[VALRELIO.Runtime.Core.Loaders.Generated()]
	[VALRELIO.Runtime.Core.Loaders.Business("VALRELIO.Org.PostTypeRel", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.DEFINITION)]
	[VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
	public class PostTypeRel : VALRELIO.Runtime.DataObject.Entity.BaseEntity {
		///<summary>
		///属性名称
		///</summary>
		public const string P_id = "id";
		///<summary>
		///属性名称
		///</summary>
		public const string P_Dept = "Dept";
		///<summary>
		///属性名称
		///</summary>
		public const string P_PostType = "PostType";
		///<summary>
		///元数据名称
		///</summary>
		public const string METADATA_NAME = "VALRELIO.Org.PostTypeRel";
		///<summary>
		///使用指定的类型名称初始化<see cref="VALRELIO.Runtime.DataObject.Entity.BaseEntity"/>的新实例。
		///</summary>
		///<param name="typeName">该实例的类型全名</param>
		public PostTypeRel(string typeName) : base(typeName) {
		}
		///<summary>
		///初始化<see cref="VALRELIO.Runtime.DataObject.Entity.BaseEntity"/>的新实例。
		///</summary>
		public PostTypeRel() : base("VALRELIO.Org.PostTypeRel") {
		}
		///<summary>
		///初始化<see cref="VALRELIO.Org.Entities.PostTypeRel"/>的新实例。
		///</summary>
		///<param name="info">数据序列化需要的对象信息</param>
		///<param name="context">数据序列化的流上下文</param>
		protected PostTypeRel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
		}
		///<summary>
		///实体集合键。
		///</summary>
		public VALRELIO.Runtime.DataObject.Entity.LongKey EntityKey {
			get {
				VALRELIO.Runtime.DataObject.Entity.LongKey key = new VALRELIO.Runtime.DataObject.Entity.LongKey(TypeName) ;
				// Keyed by the lowercase id property. Its storage name is "id", unlike "Id" on
				// PostType, and changing that casing would change the name under which the value
				// is read and written.
				key.Value = id;
				return key;
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long id {
			get {
				return this.GetLong(P_id);
			}
			set {
				this.SetLong(P_id, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public VALRELIO.Org.Entities.Dept Dept {
			get {
				// A plain reference cast: a stored entity of another type throws
				// InvalidCastException, and an unset reference comes back as null.
				return (VALRELIO.Org.Entities.Dept)(this.GetEntity(P_Dept));
			}
			set {
				// The generic setter fixes the stored reference to Dept, which keeps the cast in
				// the getter valid for values set through this property.
				this.SetEntity<VALRELIO.Org.Entities.Dept>(P_Dept,value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public VALRELIO.Org.Entities.PostType PostType {
			get {
				// Same cast rule as Dept: a wrong stored type throws InvalidCastException, and
				// null is returned as null.
				return (VALRELIO.Org.Entities.PostType)(this.GetEntity(P_PostType));
			}
			set {
				this.SetEntity<VALRELIO.Org.Entities.PostType>(P_PostType,value);
			}
		}
	}
	///<summary>
	///按岗位检索人员的查询条目。
	///</summary>
	[System.Serializable()]
	[VALRELIO.Runtime.Core.Loaders.Business("VALRELIO.Org.PostUserQuery", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.DEFINITION)]
	[VALRELIO.Runtime.Core.Loaders.Generated()]
	[VALRELIO.Runtime.Core.Loaders.Version("1.0.0.0")]
	public class PostUserQuery : VALRELIO.Runtime.DataObject.Entity.SimpleEntity {
		///<summary>
		///属性名称
		///</summary>
		public const string P_UserRelId = "UserRelId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_PostTypeId = "PostTypeId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_PostTypeValue = "PostTypeValue";
		///<summary>
		///属性名称
		///</summary>
		public const string P_PostTypeCode = "PostTypeCode";
		///<summary>
		///属性名称
		///</summary>
		public const string P_State = "State";
		///<summary>
		///属性名称
		///</summary>
		public const string P_UserId = "UserId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_UserName = "UserName";
		///<summary>
		///属性名称
		///</summary>
		public const string P_UserState = "UserState";
		///<summary>
		///属性名称
		///</summary>
		public const string P_UserCode = "UserCode";
		///<summary>
		///属性名称
		///</summary>
		public const string P_UserSex = "UserSex";
		///<summary>
		///属性名称
		///</summary>
		public const string P_UserPinYin = "UserPinYin";
		///<summary>
		///属性名称
		///</summary>
		public const string P_UserJianPin = "UserJianPin";
		///<summary>
		///属性名称
		///</summary>
		public const string P_DeptName = "DeptName";
		///<summary>
		///属性名称
		///</summary>
		public const string P_DeptCode = "DeptCode";
		///<summary>
		///属性名称
		///</summary>
		public const string P_FullDeptId = "FullDeptId";
		///<summary>
		///属性名称
		///</summary>
		public const string P_FullDeptName = "FullDeptName";
		///<summary>
		///属性名称
		///</summary>
		public const string P_DeptState = "DeptState";
		///<summary>
		///属性名称
		///</summary>
		public const string P_DeptNodeType = "DeptNodeType";
		///<summary>
		///元数据名称
		///</summary>
		public const string METADATA_NAME = "VALRELIO.Org.PostUserQuery";
		///<summary>
		///使用指定的类型名称初始化<see cref="VALRELIO.Runtime.DataObject.Entity.BaseEntity"/>的新实例。
		///</summary>
		///<param name="typeName">该实例的类型全名</param>
		public PostUserQuery(string typeName) : base(typeName) {
		}
		///<summary>
		///初始化<see cref="VALRELIO.Runtime.DataObject.Entity.BaseEntity"/>的新实例。
		///</summary>
		public PostUserQuery() : base("VALRELIO.Org.PostUserQuery") {
		}
		///<summary>
		///初始化<see cref="VALRELIO.Org.Entities.PostUserQuery"/>的新实例。
		///</summary>
		///<param name="info">数据序列化需要的对象信息</param>
		///<param name="context">数据序列化的流上下文</param>
		protected PostUserQuery(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
		}
		///<summary>
		///实体集合键。
		///</summary>
		public VALRELIO.Runtime.DataObject.Entity.LongKey EntityKey {
			get {
				VALRELIO.Runtime.DataObject.Entity.LongKey key = new VALRELIO.Runtime.DataObject.Entity.LongKey(TypeName) ;
				// Keyed by UserRelId, not UserId, so the same user appearing through several
				// relations yields several distinct keys.
				key.Value = UserRelId;
				return key;
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long UserRelId {
			get {
				return this.GetLong(P_UserRelId);
			}
			set {
				this.SetLong(P_UserRelId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long PostTypeId {
			get {
				return this.GetLong(P_PostTypeId);
			}
			set {
				this.SetLong(P_PostTypeId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string PostTypeValue {
			get {
				return this.GetString(P_PostTypeValue);
			}
			set {
				this.SetString(P_PostTypeValue, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string PostTypeCode {
			get {
				return this.GetString(P_PostTypeCode);
			}
			set {
				this.SetString(P_PostTypeCode, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public VALRELIO.Org.Entities.UserState State {
			get {
				// State and UserState are both UserState values but live under separate names, so
				// setting one never changes the other. The result of Get is cast straight to the
				// enum, and no default is supplied here for an unset value.
				return (VALRELIO.Org.Entities.UserState)(this.Get(P_State));
			}
			set {
				// The enum is stored as given, with no range check, so a value outside the
				// declared members is kept and read back unchanged.
				this.Set(P_State,value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public long UserId {
			get {
				return this.GetLong(P_UserId);
			}
			set {
				this.SetLong(P_UserId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string UserName {
			get {
				return this.GetString(P_UserName);
			}
			set {
				this.SetString(P_UserName, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public VALRELIO.Org.Entities.UserState UserState {
			get {
				// Same straight cast as State: the getter relies on the stored value being one the
				// UserState cast accepts.
				return (VALRELIO.Org.Entities.UserState)(this.Get(P_UserState));
			}
			set {
				this.Set(P_UserState,value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string UserCode {
			get {
				return this.GetString(P_UserCode);
			}
			set {
				this.SetString(P_UserCode, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public VALRELIO.Org.Entities.Gender UserSex {
			get {
				// The stored value is cast directly to Gender, with no mapping or default applied
				// in this accessor.
				return (VALRELIO.Org.Entities.Gender)(this.Get(P_UserSex));
			}
			set {
				this.Set(P_UserSex,value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string UserPinYin {
			get {
				return this.GetString(P_UserPinYin);
			}
			set {
				this.SetString(P_UserPinYin, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string UserJianPin {
			get {
				return this.GetString(P_UserJianPin);
			}
			set {
				this.SetString(P_UserJianPin, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string DeptName {
			get {
				return this.GetString(P_DeptName);
			}
			set {
				this.SetString(P_DeptName, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string DeptCode {
			get {
				return this.GetString(P_DeptCode);
			}
			set {
				this.SetString(P_DeptCode, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string FullDeptId {
			get {
				return this.GetString(P_FullDeptId);
			}
			set {
				this.SetString(P_FullDeptId, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public string FullDeptName {
			get {
				return this.GetString(P_FullDeptName);
			}
			set {
				this.SetString(P_FullDeptName, value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public VALRELIO.Org.Entities.DeptState DeptState {
			get {
				// DeptState is cast from the stored value the same way as the user states, with no
				// fallback for an unset value.
				return (VALRELIO.Org.Entities.DeptState)(this.Get(P_DeptState));
			}
			set {
				this.Set(P_DeptState,value);
			}
		}
		///<summary>
		///属性说明
		///</summary>
		public VALRELIO.Org.Entities.DeptNodeType DeptNodeType {
			get {
				// DeptNodeType follows the same direct cast, so whatever was set through the
				// setter is what the getter has to cast back.
				return (VALRELIO.Org.Entities.DeptNodeType)(this.Get(P_DeptNodeType));
			}
			set {
				this.Set(P_DeptNodeType,value);
			}
		}
	}
}
