using System;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataService.Sql;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.DataObject.Query;

namespace VALRELIO.Org.Entities
{
	/// <summary>
	/// 用户与值列表的查询
	/// </summary>
	[System.Serializable(), GeneratedAttribute(), VersionAttribute("1.0.0.0"), BusinessAttribute("VALRELIO.Org.UserInChargeQuery", MetadataRuntimeType.Generated)]
	public class UserInChargeQuery : SimpleEntity
	{
		#region fields / properties

		/// <summary>
		/// 编号
		/// </summary>
		public const string P_Id = "Id";

		/// <summary>
		/// 编号的标识
		/// </summary>
		public LongKey EntityKey {
			// A new LongKey is built on every read and copies Id at that moment, so a key taken
			// before Id is set does not follow later changes to Id.
			get {
				// The type part of the key is this instance's type name, which the string
				// constructor can set to something other than METADATA_NAME; equal Ids under
				// different type names give different keys.
				LongKey key = new LongKey(TypeName);
				key.Value = this.Id;
				return key;
			}
		}

		/// <summary>
		/// 编号
		/// </summary>
		public long Id {
			// P_Id is the field name in the entity's value store; getter and setter share the
			// constant, so changing the string moves both to another field.
			get { return this.GetLong(P_Id); }
			set { this.SetLong(P_Id, value); }
		}

		/// <summary>
		/// 职务类型部门编号
		/// </summary>
		public const string P_DeptDeptId = "DeptDeptId";

		/// <summary>
		/// 职务类型部门编号
		/// </summary>
		public long DeptDeptId {
			// DeptDeptId is a long while FullDeptId below is a string, so the two cannot be
			// compared without conversion.
			get { return this.GetLong(P_DeptDeptId); }
			set { this.SetLong(P_DeptDeptId, value); }
		}

		/// <summary>
		/// 职务类型部门名称
		/// </summary>
		public const string P_DeptName = "DeptName";

		/// <summary>
		/// 职务类型部门名称
		/// </summary>
		public string DeptName {
			get { return this.GetString(P_DeptName); }
			set { this.SetString(P_DeptName, value); }
		}

		/// <summary>
		/// 归属部门编号
		/// </summary>
		public const string P_FullDeptId = "FullDeptId";

		/// <summary>
		/// 归属部门编号
		/// </summary>
		public string FullDeptId {
			get { return this.GetString(P_FullDeptId); }
			set { this.SetString(P_FullDeptId, value); }
		}

		/// <summary>
		/// 父部门标识
		/// </summary>
		public const string P_IndexCode = "IndexCode";

		/// <summary>
		/// 父部门标识
		/// </summary>
		public string IndexCode {
			get { return this.GetString(P_IndexCode); }
			set { this.SetString(P_IndexCode, value); }
		}

		/// <summary>
		/// 职务类型部门CODE
		/// </summary>
		public const string P_DeptCode = "DeptCode";

		/// <summary>
		/// 职务类型部门CODE
		/// </summary>
		public string DeptCode {
			get { return this.GetString(P_DeptCode); }
			set { this.SetString(P_DeptCode, value); }
		}

		/// <summary>
		/// 归属部门全称
		/// </summary>
		public const string P_FullDeptName = "FullDeptName";

		/// <summary>
		/// 归属部门全称
		/// </summary>
		public string FullDeptName {
			get { return this.GetString(P_FullDeptName); }
			set { this.SetString(P_FullDeptName, value); }
		}

		/// <summary>
		/// 用户编号
		/// </summary>
		public const string P_UserId = "UserId";

		/// <summary>
		/// 用户编号
		/// </summary>
		public long UserId {
			get { return this.GetLong(P_UserId); }
			set { this.SetLong(P_UserId, value); }
		}

		/// <summary>
		/// 用户名
		/// </summary>
		public const string P_UserName = "UserName";

		/// <summary>
		/// 用户名
		/// </summary>
		public string UserName {
			get { return this.GetString(P_UserName); }
			set { this.SetString(P_UserName, value); }
		}

		/// <summary>
		/// 用户性别
		/// </summary>
		public const string P_UserSex = "UserSex";

		/// <summary>
		/// 用户性别
		/// </summary>
		public Gender UserSex {
			// The explicit cast unboxes what Get returns; if nothing has been stored under
			// P_UserSex the null cannot become a Gender and the read throws rather than giving a
			// default.
			get { return (Gender)this.Get(P_UserSex); }
			// The enum is stored boxed under P_UserSex, and the getter relies on reading back that
			// same enum type.
			set { this.Set(P_UserSex, value); }
		}

		/// <summary>
		/// 编码
		/// </summary>
		public const string P_UserCode = "UserCode";

		/// <summary>
		/// 编码
		/// </summary>
		public string UserCode {
			get { return this.GetString(P_UserCode); }
			set { this.SetString(P_UserCode, value); }
		}

		/// <summary>
		/// 职务类型编号
		/// </summary>
		public const string P_InChargeTypeId = "InChargeTypeId";

		/// <summary>
		/// 职务类型编号
		/// </summary>
		public long InChargeTypeId {
			get { return this.GetLong(P_InChargeTypeId); }
			set { this.SetLong(P_InChargeTypeId, value); }
		}

		/// <summary>
		/// 职务类型编码
		/// </summary>
		public const string P_InChargeTypeCode = "InChargeTypeCode";

		/// <summary>
		/// 职务类型编码
		/// </summary>
		public string InChargeTypeCode {
			get { return this.GetString(P_InChargeTypeCode); }
			set { this.SetString(P_InChargeTypeCode, value); }
		}

		/// <summary>
		/// 职务类型
		/// </summary>
		public const string P_InChargeTypeValue = "InChargeTypeValue";

		/// <summary>
		/// 职务类型
		/// </summary>
		public string InChargeTypeValue {
			get { return this.GetString(P_InChargeTypeValue); }
			set { this.SetString(P_InChargeTypeValue, value); }
		}

		/// <summary>
		/// 用户状态
		/// </summary>
		public const string P_OrgUserState = "OrgUserState";

		/// <summary>
		/// 用户状态
		/// </summary>
		public UserState OrgUserState {
			// Same unboxing rule as UserSex: reading before a UserState is stored throws instead
			// of returning a default.
			get { return (UserState)this.Get(P_OrgUserState); }
			set { this.Set(P_OrgUserState, value); }
		}

		/// <summary>
		/// 部门状态
		/// </summary>
		public const string P_DeptState = "DeptState";

		/// <summary>
		/// 部门状态
		/// </summary>
		public DeptState DeptState {
			// Reading DeptState before a value is stored throws for the same unboxing reason.
			get { return (DeptState)this.Get(P_DeptState); }
			set { this.Set(P_DeptState, value); }
		}


		#endregion

		#region construct

		/// <summary>
		/// 构造类型等于GTP.Org.UserInChargeQuery的新对象
		/// </summary>
		/// <param name = "typeName">类型名称</param>
		public UserInChargeQuery(string typeName) : base(typeName) { }

		/// <summary>
		/// 构造类型等于GTP.Org.UserInChargeQuery的新对象
		/// </summary>
		public UserInChargeQuery() : base(METADATA_NAME) { }

		/// <summary>
		/// The runtime calls this through reflection when a serialized instance is read back, and
		/// the base restores the stored field values from info; without it that read fails.
		/// Protected so only the runtime and subclasses reach it.
		/// </summary>
		protected UserInChargeQuery(SerializationInfo info, StreamingContext context) : base(info, context) { }
		#endregion

		#region consts

		/// <summary>
		/// 类型名称
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.UserInChargeQuery";

		#endregion
	}

	/// <summary>
	/// 组织和用户关系
	/// </summary>
	[System.Serializable(), VersionAttribute("1.0.0.0"), GeneratedAttribute(), BusinessAttribute("VALRELIO.Org.UserRel", MetadataRuntimeType.Generated)]
	public class UserRel : BaseEntity
	{
		#region fields / properties

		/// <summary>
		/// 唯一编号,用于查询缓存
		/// </summary>
		public const string P_UserRelId = "UserRelId";

		/// <summary>
		/// 唯一编号,用于查询缓存的标识
		/// </summary>
		public LongKey EntityKey {
			get {
				// Here the type part comes from GetTypeName() and the value from UserRelId, read
				// fresh on each call.
				LongKey key = new LongKey(GetTypeName());
				key.Value = this.UserRelId;
				return key;
			}
		}

		/// <summary>
		/// 唯一编号,用于查询缓存
		/// </summary>
		public long UserRelId {
			// The getter and setter share P_UserRelId, the same field that EntityKey reads its
			// value from.
			get { return this.GetLong(P_UserRelId); }
			set { this.SetLong(P_UserRelId, value); }
		}

		/// <summary>
		/// 用户标识
		/// </summary>
		public const string P_UnitId = "UnitId";

		/// <summary>
		/// 用户标识
		/// </summary>
		public long UnitId {
			get { return this.GetLong(P_UnitId); }
			set { this.SetLong(P_UnitId, value); }
		}

		/// <summary>
		/// 关系类型
		/// </summary>
		public const string P_RelType = "RelType";

		/// <summary>
		/// 关系类型
		/// </summary>
		public int RelType {
			get { return this.GetInteger(P_RelType); }
			set { this.SetInteger(P_RelType, value); }
		}

		/// <summary>
		/// 是否主部门
		/// </summary>
		public const string P_IsMainRel = "IsMainRel";

		/// <summary>
		/// 是否主部门
		/// </summary>
		public int IsMainRel {
			// IsMainRel is kept as an integer, not a bool like IsLeader, so callers compare it
			// with numbers.
			get { return this.GetInteger(P_IsMainRel); }
			set { this.SetInteger(P_IsMainRel, value); }
		}

		/// <summary>
		/// 是否领导
		/// </summary>
		public const string P_IsLeader = "IsLeader";

		/// <summary>
		/// 是否领导
		/// </summary>
		public bool IsLeader {
			get { return this.GetBoolean(P_IsLeader); }
			set { this.SetBoolean(P_IsLeader, value); }
		}

		/// <summary>
		/// 状态
		/// </summary>
		public const string P_State = "State";

		/// <summary>
		/// 状态
		/// </summary>
		public UserState State {
			// State must hold a UserState before it is read, since the cast unboxes the stored
			// value.
			get { return (UserState)this.Get(P_State); }
			set { this.Set(P_State, value); }
		}

		/// <summary>
		/// 历史记录对应的对象唯一编号
		/// </summary>
		public const string P_UserRelHstrId = "UserRelHstrId";

		/// <summary>
		/// 历史记录对应的对象唯一编号
		/// </summary>
		public long UserRelHstrId {
			// Holds the id of the matching UserRelHistory row; the history side reaches back
			// through its UserRel property.
			get { return this.GetLong(P_UserRelHstrId); }
			set { this.SetLong(P_UserRelHstrId, value); }
		}

		/// <summary>
		/// 用户记录创建时间
		/// </summary>
		public const string P_CreateTime = "CreateTime";

		/// <summary>
		/// 用户记录创建时间
		/// </summary>
		public DateTime CreateTime {
			get { return this.GetDateTime(P_CreateTime); }
			set { this.SetDateTime(P_CreateTime, value); }
		}

		/// <summary>
		/// 自动记录用户最后被更新时间
		/// </summary>
		public const string P_LastUpdateTime = "LastUpdateTime";

		/// <summary>
		/// 自动记录用户最后被更新时间
		/// </summary>
		public DateTime LastUpdateTime {
			get { return this.GetDateTime(P_LastUpdateTime); }
			set { this.SetDateTime(P_LastUpdateTime, value); }
		}

		/// <summary>
		/// 是否是岗位的从属成员
		/// </summary>
		public const string P_IsBelongsPost = "IsBelongsPost";

		/// <summary>
		/// 是否是岗位的从属成员
		/// </summary>
		public bool IsBelongsPost {
			get { return this.GetBoolean(P_IsBelongsPost); }
			set { this.SetBoolean(P_IsBelongsPost, value); }
		}

		/// <summary>
		/// 排序编号
		/// </summary>
		public const string P_OrderNum = "OrderNum";

		/// <summary>
		/// 排序编号
		/// </summary>
		public int OrderNum {
			get { return this.GetInteger(P_OrderNum); }
			set { this.SetInteger(P_OrderNum, value); }
		}

		/// <summary>
		/// 用户
		/// </summary>
		public const string P_User = "User";

		/// <summary>
		/// 用户
		/// </summary>
		public User User {
			// The reference cast lets a missing entity read as null, while an entity of another
			// type throws InvalidCastException.
			get { return (User)this.GetEntity(P_User); }
			set { this.SetEntity<User>(P_User, value); }
		}

		/// <summary>
		/// 部门
		/// </summary>
		public const string P_Dept = "Dept";

		/// <summary>
		/// 部门
		/// </summary>
		public Dept Dept {
			// A missing Dept reads as null; an entity of another type fails the cast.
			get { return (Dept)this.GetEntity(P_Dept); }
			set { this.SetEntity<Dept>(P_Dept, value); }
		}

		/// <summary>
		/// 岗位编号
		/// </summary>
		public const string P_PostId = "PostId";

		/// <summary>
		/// 岗位编号
		/// </summary>
		public string PostId {
			// PostId is a string, unlike the long ids elsewhere on this entity.
			get { return this.GetString(P_PostId); }
			set { this.SetString(P_PostId, value); }
		}

		/// <summary>
		/// 岗位名称
		/// </summary>
		public const string P_PostName = "PostName";

		/// <summary>
		/// 岗位名称
		/// </summary>
		public string PostName {
			get { return this.GetString(P_PostName); }
			set { this.SetString(P_PostName, value); }
		}


		#endregion

		#region construct

		/// <summary>
		/// 构造类型等于GTP.Org.UserRel的新对象
		/// </summary>
		/// <param name = "typeName">类型名称</param>
		public UserRel(string typeName) : base(typeName) { }

		/// <summary>
		/// 构造类型等于GTP.Org.UserRel的新对象
		/// </summary>
		public UserRel() : base(METADATA_NAME) { }

		/// <summary>
		/// Deserialization constructor for this serializable type; the base restores the field
		/// values from info.
		/// </summary>
		protected UserRel(SerializationInfo info, StreamingContext context) : base(info, context) { }
		#endregion

		#region consts

		/// <summary>
		/// 类型名称
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.UserRel";

		#endregion
	}

	/// <summary>
	/// 用户部门关系查询信息
	/// </summary>
	[System.Serializable(), GeneratedAttribute(), VersionAttribute("1.0.0.0"), BusinessAttribute("VALRELIO.Org.UserRelateDeptQuery", MetadataRuntimeType.Generated)]
	public class UserRelateDeptQuery : SimpleEntity
	{
		#region fields / properties

		/// <summary>
		/// 用户编号
		/// </summary>
		public const string P_UserId = "UserId";

		/// <summary>
		/// 用户编号的标识
		/// </summary>
		public LongKey EntityKey {
			get {
				// As with the other keys, the type part is the instance's type name and the object
				// is rebuilt on each read.
				LongKey key = new LongKey(TypeName);
				// The key carries only UserId, so rows for one user in several departments give
				// equal keys; DeptId plays no part in it.
				key.Value = this.UserId;
				return key;
			}
		}

		/// <summary>
		/// 用户编号
		/// </summary>
		public long UserId {
			// UserId is both a field and the whole value of EntityKey, so changing it changes the
			// key.
			get { return this.GetLong(P_UserId); }
			set { this.SetLong(P_UserId, value); }
		}

		/// <summary>
		/// 是否领导
		/// </summary>
		public const string P_IsLeader = "IsLeader";

		/// <summary>
		/// 是否领导
		/// </summary>
		public bool IsLeader {
			get { return this.GetBoolean(P_IsLeader); }
			set { this.SetBoolean(P_IsLeader, value); }
		}

		/// <summary>
		/// 是否映射至用户中心
		/// </summary>
		public const string P_IsMapUser = "IsMapUser";

		/// <summary>
		/// 是否映射至用户中心
		/// </summary>
		public bool IsMapUser {
			get { return this.GetBoolean(P_IsMapUser); }
			set { this.SetBoolean(P_IsMapUser, value); }
		}

		/// <summary>
		/// 部门编号
		/// </summary>
		public const string P_DeptId = "DeptId";

		/// <summary>
		/// 部门编号
		/// </summary>
		public long DeptId {
			get { return this.GetLong(P_DeptId); }
			set { this.SetLong(P_DeptId, value); }
		}

		/// <summary>
		/// 部门名称
		/// </summary>
		public const string P_DeptName = "DeptName";

		/// <summary>
		/// 部门名称
		/// </summary>
		public string DeptName {
			get { return this.GetString(P_DeptName); }
			set { this.SetString(P_DeptName, value); }
		}

		/// <summary>
		/// 部门编码
		/// </summary>
		public const string P_DeptCode = "DeptCode";

		/// <summary>
		/// 部门编码
		/// </summary>
		public string DeptCode {
			get { return this.GetString(P_DeptCode); }
			set { this.SetString(P_DeptCode, value); }
		}

		/// <summary>
		/// 父部门标识
		/// </summary>
		public const string P_ParentNodeId = "ParentNodeId";

		/// <summary>
		/// 父部门标识
		/// </summary>
		public long ParentNodeId {
			get { return this.GetLong(P_ParentNodeId); }
			set { this.SetLong(P_ParentNodeId, value); }
		}

		/// <summary>
		/// 父部门编号
		/// </summary>
		public const string P_ParentDeptId = "ParentDeptId";

		/// <summary>
		/// 父部门编号
		/// </summary>
		public long ParentDeptId {
			get { return this.GetLong(P_ParentDeptId); }
			set { this.SetLong(P_ParentDeptId, value); }
		}

		/// <summary>
		/// 完整部门标示
		/// </summary>
		public const string P_FullDeptId = "FullDeptId";

		/// <summary>
		/// 完整部门标示
		/// </summary>
		public string FullDeptId {
			get { return this.GetString(P_FullDeptId); }
			set { this.SetString(P_FullDeptId, value); }
		}

		/// <summary>
		/// 部门全称
		/// </summary>
		public const string P_FullDeptName = "FullDeptName";

		/// <summary>
		/// 部门全称
		/// </summary>
		public string FullDeptName {
			get { return this.GetString(P_FullDeptName); }
			set { this.SetString(P_FullDeptName, value); }
		}

		/// <summary>
		/// 部门状态
		/// </summary>
		public const string P_DeptState = "DeptState";

		/// <summary>
		/// 部门状态
		/// </summary>
		public DeptState DeptState {
			// DeptState here follows the same rule: the stored value must be a DeptState before
			// the cast can succeed.
			get { return (DeptState)this.Get(P_DeptState); }
			set { this.Set(P_DeptState, value); }
		}

		/// <summary>
		/// 部门拼音
		/// </summary>
		public const string P_DeptPinYin = "DeptPinYin";

		/// <summary>
		/// 部门拼音
		/// </summary>
		public string DeptPinYin {
			get { return this.GetString(P_DeptPinYin); }
			set { this.SetString(P_DeptPinYin, value); }
		}

		/// <summary>
		/// 部门简拼
		/// </summary>
		public const string P_DeptJianPin = "DeptJianPin";

		/// <summary>
		/// 部门简拼
		/// </summary>
		public string DeptJianPin {
			get { return this.GetString(P_DeptJianPin); }
			set { this.SetString(P_DeptJianPin, value); }
		}

		/// <summary>
		/// 用户状态
		/// </summary>
		public const string P_State = "State";

		/// <summary>
		/// 用户状态
		/// </summary>
		public UserState State {
			// State must hold a UserState before it is read; a missing value fails the cast.
			get { return (UserState)this.Get(P_State); }
			set { this.Set(P_State, value); }
		}

		/// <summary>
		/// 用户部门关系
		/// </summary>
		public const string P_RelType = "RelType";

		/// <summary>
		/// 用户部门关系
		/// </summary>
		public int RelType {
			get { return this.GetInteger(P_RelType); }
			set { this.SetInteger(P_RelType, value); }
		}

		/// <summary>
		/// 是否主部门
		/// </summary>
		public const string P_IsMainRel = "IsMainRel";

		/// <summary>
		/// 是否主部门
		/// </summary>
		public int IsMainRel {
			// Integer, as on UserRel, so values copied between the two types need no conversion.
			get { return this.GetInteger(P_IsMainRel); }
			set { this.SetInteger(P_IsMainRel, value); }
		}


		#endregion

		#region construct

		/// <summary>
		/// 构造类型等于GTP.Org.UserRelateDeptQuery的新对象
		/// </summary>
		/// <param name = "typeName">类型名称</param>
		public UserRelateDeptQuery(string typeName) : base(typeName) { }

		/// <summary>
		/// 构造类型等于GTP.Org.UserRelateDeptQuery的新对象
		/// </summary>
		public UserRelateDeptQuery() : base(METADATA_NAME) { }

		/// <summary>
		/// Deserialization constructor; keep the signature, since it is found by reflection and not
		/// called by name.
		/// </summary>
		protected UserRelateDeptQuery(SerializationInfo info, StreamingContext context) : base(info, context) { }
		#endregion

		#region consts

		/// <summary>
		/// 类型名称
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.UserRelateDeptQuery";

		#endregion
	}

	/// <summary>
	/// 用户关系历史表
	/// </summary>
	[System.Serializable(), VersionAttribute("1.0.0.0"), GeneratedAttribute(), BusinessAttribute("VALRELIO.Org.UserRelHistory", MetadataRuntimeType.Generated)]
	public class UserRelHistory : BaseEntity
	{
		#region fields / properties

		/// <summary>
		/// 唯一编号,用于查询缓存
		/// </summary>
		public const string P_UserRelHstrId = "UserRelHstrId";

		/// <summary>
		/// 唯一编号,用于查询缓存的标识
		/// </summary>
		public LongKey EntityKey {
			get {
				// The key follows UserRelHstrId at the time of the read; setting the id afterwards
				// does not change a key already taken.
				LongKey key = new LongKey(TypeName);
				key.Value = this.UserRelHstrId;
				return key;
			}
		}

		/// <summary>
		/// 唯一编号,用于查询缓存
		/// </summary>
		public long UserRelHstrId {
			get { return this.GetLong(P_UserRelHstrId); }
			set { this.SetLong(P_UserRelHstrId, value); }
		}

		/// <summary>
		/// 用户编号
		/// </summary>
		public const string P_UserId = "UserId";

		/// <summary>
		/// 用户编号
		/// </summary>
		public long UserId {
			get { return this.GetLong(P_UserId); }
			set { this.SetLong(P_UserId, value); }
		}

		/// <summary>
		/// 部门编号
		/// </summary>
		public const string P_DeptId = "DeptId";

		/// <summary>
		/// 部门编号
		/// </summary>
		public long DeptId {
			get { return this.GetLong(P_DeptId); }
			set { this.SetLong(P_DeptId, value); }
		}

		/// <summary>
		/// 关系类型
		/// </summary>
		public const string P_RelType = "RelType";

		/// <summary>
		/// 关系类型
		/// </summary>
		public int RelType {
			get { return this.GetInteger(P_RelType); }
			set { this.SetInteger(P_RelType, value); }
		}

		/// <summary>
		/// 用户标识
		/// </summary>
		public const string P_UnitId = "UnitId";

		/// <summary>
		/// 用户标识
		/// </summary>
		public long UnitId {
			get { return this.GetLong(P_UnitId); }
			set { this.SetLong(P_UnitId, value); }
		}

		/// <summary>
		/// 是否领导
		/// </summary>
		public const string P_IsLeader = "IsLeader";

		/// <summary>
		/// 是否领导
		/// </summary>
		public bool IsLeader {
			get { return this.GetBoolean(P_IsLeader); }
			set { this.SetBoolean(P_IsLeader, value); }
		}

		/// <summary>
		/// 状态
		/// </summary>
		public const string P_State = "State";

		/// <summary>
		/// 状态
		/// </summary>
		public UserState State {
			// Reading State before a UserState is stored fails the cast.
			get { return (UserState)this.Get(P_State); }
			set { this.Set(P_State, value); }
		}

		/// <summary>
		/// 开始时间
		/// </summary>
		public const string P_StartTime = "StartTime";

		/// <summary>
		/// 开始时间
		/// </summary>
		public DateTime StartTime {
			get { return this.GetDateTime(P_StartTime); }
			set { this.SetDateTime(P_StartTime, value); }
		}

		/// <summary>
		/// 结束时间
		/// </summary>
		public const string P_EndTime = "EndTime";

		/// <summary>
		/// 结束时间
		/// </summary>
		public DateTime EndTime {
			get { return this.GetDateTime(P_EndTime); }
			set { this.SetDateTime(P_EndTime, value); }
		}

		/// <summary>
		/// 对应term实体
		/// </summary>
		public const string P_UserRel = "UserRel";

		/// <summary>
		/// 对应term实体
		/// </summary>
		public UserRel UserRel {
			// Links the history row to the relation it records, while UserRel.UserRelHstrId holds
			// the id in the other direction; a missing entity reads as null.
			get { return (UserRel)this.GetEntity(P_UserRel); }
			set { this.SetEntity<UserRel>(P_UserRel, value); }
		}


		#endregion

		#region construct

		/// <summary>
		/// 构造类型等于GTP.Org.UserRelHistory的新对象
		/// </summary>
		/// <param name = "typeName">类型名称</param>
		public UserRelHistory(string typeName) : base(typeName) { }

		/// <summary>
		/// 构造类型等于GTP.Org.UserRelHistory的新对象
		/// </summary>
		public UserRelHistory() : base(METADATA_NAME) { }

		/// <summary>
		/// Deserialization constructor; the base rebuilds the stored values, including the UserRel
		/// link, from info.
		/// </summary>
		protected UserRelHistory(SerializationInfo info, StreamingContext context) : base(info, context) { }
		#endregion

		#region consts

		/// <summary>
		/// 类型名称
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.UserRelHistory";

		#endregion
	}
}
