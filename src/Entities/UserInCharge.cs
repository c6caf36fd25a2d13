/*
 * Declares the persistent UserInCharge entity, keyed by a long Id, which links a Dept, a User and
 * an InChargeType. Unlike the Id, those three are entity references: each is read with GetEntity
 * and cast, and written with SetEntity of its own type under its P_ name.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    [Serializable]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.UserInCharge", MetadataRuntimeType.PERSISTENT)]
    public class UserInCharge : BaseEntity
    {
        #region 构造函数
        /// <param name="typeName">一般为元数据名称</param>
        public UserInCharge(string typeName)
            : base(typeName)
        {

        }

        /// <summary>
        /// Uses METADATA_NAME, so EntityKey is tagged "VALRELIO.Org.UserInCharge".
        /// </summary>
        public UserInCharge()
            : base(METADATA_NAME)
        {

        }

        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected UserInCharge(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion

        #region METADATA

        public const String METADATA_NAME = "VALRELIO.Org.UserInCharge";
        public const String P_Id = "Id";
        public const String P_Dept = "Dept";
        public const String P_User = "User";
        public const String P_InChargeType = "InChargeType";

        #region EntityKey
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey(TypeName);
                // Only Id enters the key; Dept, User and InChargeType do not.
                key.Value = this.Id;
                return key;
            }
        }
        #endregion

        #region Id
        public long Id
        {
            get
            {
                return this.GetLong(P_Id);
            }

            set
            {
                this.SetLong(P_Id, value);
            }
        }
        #endregion

        #region Dept
        public Dept Dept
        {
            get
            {
                // The cast throws InvalidCastException if the stored entity is not a Dept; a null
                // value stays null.
                return (Dept)this.GetEntity(P_Dept);
            }

            set
            {
                this.SetEntity<Dept>(P_Dept, value);
            }
        }
        #endregion

        #region User
        public User User
        {
            get
            {
                // Same pattern as Dept, cast to User.
                return (User)this.GetEntity(P_User);
            }

            set
            {
                this.SetEntity<User>(P_User, value);
            }
        }
        #endregion

        #region InChargeType
        public InChargeType InChargeType
        {
            get
            {
                // Also an entity reference, not an enum or int, cast the same way.
                return (InChargeType)this.GetEntity(P_InChargeType);
            }

            set
            {
                this.SetEntity<InChargeType>(P_InChargeType, value);
            }
        }
        #endregion

        #endregion
    }
}
