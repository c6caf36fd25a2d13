/*
 * Describes a flat row joining a role with a user, the user's department and the role group,
 * including JianPin and PinYin strings for both the department and the user. All values are
 * scalars under named slots read through SimpleEntity's accessors, and RoleState is the one value
 * stored through the untyped Get and Set. Its key comes from RoleId, so the key names the role
 * rather than the individual row. The P_ constants hold the slot names and must stay equal to the
 * literals in the properties.
 */
namespace VALRELIO.Org.Entities
{
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.DataObject.Entity;
    using VALRELIO.Runtime.DataObject.Extensions;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [GeneratedAttribute]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.RoleCacheQuery", MetadataRuntimeType.Entity)]
    public class RoleCacheQuery : SimpleEntity
    {
        public const string METADATA_NAME = "VALRELIO.Org.RoleCacheQuery";
        /// <summary>
        /// EntityType is a second constant defined from METADATA_NAME, so changing METADATA_NAME
        /// changes both. The BusinessAttribute argument and the constructor literal are separate
        /// strings and must be updated by hand.
        /// </summary>
        public const string EntityType = METADATA_NAME;
        public const string P_DeptCode = "DeptCode";
        public const string P_DeptId = "DeptId";
        public const string P_DeptJianPin = "DeptJianPin";
        public const string P_DeptName = "DeptName";
        public const string P_DeptPinYin = "DeptPinYin";
        public const string P_RoleGroupId = "RoleGroupId";
        public const string P_RoleGroupName = "RoleGroupName";
        public const string P_RoleId = "RoleId";
        public const string P_RoleName = "RoleName";
        public const string P_RoleState = "RoleState";
        public const string P_UserCode = "UserCode";
        public const string P_UserId = "UserId";
        public const string P_UserJianPin = "UserJianPin";
        public const string P_UserName = "UserName";
        public const string P_UserPinYin = "UserPinYin";

        public RoleCacheQuery() : base("VALRELIO.Org.RoleCacheQuery")
        {
        }

        public RoleCacheQuery(string typeName) : base(typeName)
        {
        }

        protected RoleCacheQuery(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Value comes from RoleId, so rows for one role and different users share a key value. For
        /// example, RoleId 3 with UserId 100 and RoleId 3 with UserId 101 both give 3.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey(base.TypeName) {
                    Value = this.RoleId
                };
                return key;
            }
        }

        public string DeptCode
        {
            get
            {
                return this.GetString("DeptCode");
            }
            set
            {
                this.SetString("DeptCode", value);
            }
        }

        public long DeptId
        {
            get
            {
                return this.GetLong("DeptId");
            }
            set
            {
                this.SetLong("DeptId", value);
            }
        }

        /// <summary>
        /// DeptJianPin and DeptPinYin are separate string slots from DeptName. Nothing here derives
        /// them from the name, so whoever fills the row must set each one.
        /// </summary>
        public string DeptJianPin
        {
            get
            {
                return this.GetString("DeptJianPin");
            }
            set
            {
                this.SetString("DeptJianPin", value);
            }
        }

        public string DeptName
        {
            get
            {
                return this.GetString("DeptName");
            }
            set
            {
                this.SetString("DeptName", value);
            }
        }

        public string DeptPinYin
        {
            get
            {
                return this.GetString("DeptPinYin");
            }
            set
            {
                this.SetString("DeptPinYin", value);
            }
        }

        /// <summary>
        /// RoleGroupId and RoleGroupName are plain scalars here, with no entity reference behind
        /// them.
        /// </summary>
        public long RoleGroupId
        {
            get
            {
                return this.GetLong("RoleGroupId");
            }
            set
            {
                this.SetLong("RoleGroupId", value);
            }
        }

        public string RoleGroupName
        {
            get
            {
                return this.GetString("RoleGroupName");
            }
            set
            {
                this.SetString("RoleGroupName", value);
            }
        }

        public long RoleId
        {
            get
            {
                return this.GetLong("RoleId");
            }
            set
            {
                this.SetLong("RoleId", value);
            }
        }

        public string RoleName
        {
            get
            {
                return this.GetString("RoleName");
            }
            set
            {
                this.SetString("RoleName", value);
            }
        }

        /// <summary>
        /// The untyped value is cast to RoleState on read, so a slot holding any other type fails
        /// at the cast.
        /// </summary>
        public RoleState RoleState
        {
            get
            {
                return (RoleState) this.Get("RoleState");
            }
            set
            {
                this.Set("RoleState", value);
            }
        }

        public string UserCode
        {
            get
            {
                return this.GetString("UserCode");
            }
            set
            {
                this.SetString("UserCode", value);
            }
        }

        /// <summary>
        /// UserId and UserCode are separate slots, a long and a string, and this class does not tie
        /// one to the other.
        /// </summary>
        public long UserId
        {
            get
            {
                return this.GetLong("UserId");
            }
            set
            {
                this.SetLong("UserId", value);
            }
        }

        /// <summary>
        /// As with the department fields, UserJianPin and UserPinYin are stored independently of
        /// UserName.
        /// </summary>
        public string UserJianPin
        {
            get
            {
                return this.GetString("UserJianPin");
            }
            set
            {
                this.SetString("UserJianPin", value);
            }
        }

        public string UserName
        {
            get
            {
                return this.GetString("UserName");
            }
            set
            {
                this.SetString("UserName", value);
            }
        }

        public string UserPinYin
        {
            get
            {
                return this.GetString("UserPinYin");
            }
            set
            {
                this.SetString("UserPinYin", value);
            }
        }
    }
}
