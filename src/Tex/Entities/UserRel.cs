/*
 * Defines a serializable business entity that records one relation between a user and a department
 * within a platform. It holds codes, the relation kind, main-relation and leader flags, post
 * membership and state. Each property reads and writes a field in the BaseEntity store under the
 * name in its matching P_ constant, so a constant and its property must keep the same text.
 * EntityKey wraps the type name and Id into a LongKey, and the constructors choose the entity type
 * name passed to the base class.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Org.Tex.Entities
{
    [Serializable]
    [Business("VALRELIO.Org.Tex.UserRel", MetadataRuntimeType.Entity)]
    [Version("1.0.0.0")]
    [Generated]
    public class UserRel : BaseEntity
    {
        #region Property NameConstants
        /// <summary>
        /// ID,属性名称：Id。
        /// </summary>
        public const string P_Id = "Id";
        /// <summary>
        /// 平台ID,属性名称：PlatformId。
        /// </summary>
        public const string P_PlatformId = "PlatformId";
        /// <summary>
        /// 人员关系ID,属性名称：UserRelId。
        /// </summary>
        public const string P_UserRelId = "UserRelId";
        /// <summary>
        /// 用户关系ID,属性名称：UserId。
        /// </summary>
        public const string P_UserId = "UserId";
        /// <summary>
        /// 人员编码,属性名称：UserCode。
        /// </summary>
        public const string P_UserCode = "UserCode";
        /// <summary>
        /// 部门ID,属性名称：DeptId。
        /// </summary>
        public const string P_DeptId = "DeptId";
        /// <summary>
        /// 全局部门ID,属性名称：FullDeptId。
        /// </summary>
        public const string P_FullDeptId = "FullDeptId";
        /// <summary>
        /// 部门编码,属性名称：DeptCode。
        /// </summary>
        public const string P_DeptCode = "DeptCode";
        /// <summary>
        /// 关系类型，0代表所属关系，2代表还原关系,1TrustData,属性名称：RelType。
        /// </summary>
        public const string P_RelType = "RelType";
        /// <summary>
        /// 是否是主关系，0代表是,属性名称：IsMainRel。
        /// </summary>
        public const string P_IsMainRel = "IsMainRel";
        /// <summary>
        /// 是否主管，该人员所属关系是否是主管,属性名称：IsLeader。
        /// </summary>
        public const string P_IsLeader = "IsLeader";
        /// <summary>
        /// 是否属于岗位关系，属性名称：IsBelongsPost。
        /// </summary>
        public const string P_IsBelongsPost = "IsBelongsPost";
        /// <summary>
        /// 状态:0正常状态；1已删除,属性名称：State。
        /// </summary>
        public const string P_State = "State";
        #endregion

        /// <summary>
        /// This is the same text as the name in the Business attribute and in the parameterless
        /// constructor, so keep all three equal when renaming.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.Tex.UserRel";
        /// <summary>
        /// Lets a caller create the entity under a different metadata type name, which is handed to
        /// the base class unchanged.
        /// </summary>
        public UserRel(string typeName) : base(typeName) {}

        public UserRel() : base("VALRELIO.Org.Tex.UserRel"){}

        /// <summary>
        /// This is the deserialization constructor of the ISerializable pattern. It adds no fields
        /// of its own, so everything restored comes from BaseEntity's handling.
        /// </summary>
        protected UserRel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Builds a fresh LongKey on every read from the current type name and Id. Id is a long
        /// copied into Value, so a key taken earlier keeps the old number after Id changes; for
        /// example, Id 42 gives a key whose Value is 42.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey(GetTypeName());
                key.Value = Id;
                return key;
            }
        }
	
        #region entity property define

        public long Id
        {
            get { return this.GetLong(P_Id); }
            set { this.SetLong(P_Id,value); }
        }

        public long PlatformId
        {
            get { return this.GetLong(P_PlatformId); }
            set { this.SetLong(P_PlatformId,value); }
        }

        public long UserRelId
        {
            get { return this.GetLong(P_UserRelId); }
            set { this.SetLong(P_UserRelId,value); }
        }

        public long UserId
        {
            get { return this.GetLong(P_UserId); }
            set { this.SetLong(P_UserId,value); }
        }

        public string UserCode
        {
            get { return this.GetString(P_UserCode); }
            set { this.SetString(P_UserCode,value); }
        }

        public long DeptId
        {
            get { return this.GetLong(P_DeptId); }
            set { this.SetLong(P_DeptId,value); }
        }

        /// <summary>
        /// Held as a string, unlike the numeric DeptId, so it is stored and compared as text.
        /// </summary>
        public string FullDeptId
        {
            get { return this.GetString(P_FullDeptId); }
            set { this.SetString(P_FullDeptId,value); }
        }

        public string DeptCode
        {
            get { return this.GetString(P_DeptCode); }
            set { this.SetString(P_DeptCode,value); }
        }

        /// <summary>
        /// 关系类型，0代表所属关系，2代表还原关系,1TrustData
        /// </summary>
        public int RelType
        {
            // Stored as a plain int, so nothing here rejects values outside the codes listed in
            // the summary.
            get { return this.GetInteger(P_RelType); }
            set { this.SetInteger(P_RelType,value); }
        }

        /// <summary>
        /// 是否是主关系，0代表是
        /// </summary>
        public int IsMainRel
        {
            // Kept as an int rather than a bool, so a test for the main relation must compare with
            // 0 instead of treating nonzero as true.
            get { return this.GetInteger(P_IsMainRel); }
            set { this.SetInteger(P_IsMainRel,value); }
        }

        /// <summary>
        /// 是否主管，该人员所属关系是否是主管
        /// </summary>
        public bool IsLeader
        {
            get { return this.GetBoolean(P_IsLeader); }
            set { this.SetBoolean(P_IsLeader,value); }
        }

        /// <summary>
        /// 是否属于岗位关系
        /// </summary>
        public bool IsBelongsPost
        {
            get { return this.GetBoolean(P_IsBelongsPost); }
            set { this.SetBoolean(P_IsBelongsPost,value); }
        }

        /// <summary>
        /// 状态:0正常状态；1已删除
        /// </summary>
        public string State
        {
            // The state codes are kept as a string, so checks must compare against text such as
            // "0" and "1" rather than against integers.
            get { return this.GetString(P_State); }
            set { this.SetString(P_State,value); }
        }
        #endregion
    }
}
