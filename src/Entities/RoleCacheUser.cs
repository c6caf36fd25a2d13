/*
 * Holds one cached row tying a role to a user. The user, role, department and user relation are
 * kept as entity references, and IsBelongs, IsDirect and NodeType are kept as integer flags.
 * Unlike RoleCacheDept, it has no InCludeChild or RelId slot. Each property reads and writes a
 * named slot through BaseEntity's accessors, and the row is identified by its lowercase id.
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
    [BusinessAttribute("VALRELIO.Org.RoleCacheUser", MetadataRuntimeType.Entity)]
    public class RoleCacheUser : BaseEntity
    {
        public const string METADATA_NAME = "VALRELIO.Org.RoleCacheUser";
        public const string P_Dept = "Dept";
        public const string P_id = "id";
        public const string P_IsBelongs = "IsBelongs";
        public const string P_IsDirect = "IsDirect";
        public const string P_NodeType = "NodeType";
        public const string P_Role = "Role";
        public const string P_User = "User";
        public const string P_UsrRel = "UsrRel";

        public RoleCacheUser() : base("VALRELIO.Org.RoleCacheUser")
        {
        }

        public RoleCacheUser(string typeName) : base(typeName)
        {
        }

        protected RoleCacheUser(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Builds the key from base.GetTypeName() rather than the TypeName property used by the
        /// sibling entities, with Value set to the current id. For example, an id of 9 gives Value
        /// 9, and a new key is made on each read.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey(base.GetTypeName()) {
                    Value = this.id
                };
                return key;
            }
        }

        public Dept Dept
        {
            get
            {
                return (Dept) this.GetEntity("Dept");
            }
            set
            {
                this.SetEntity<Dept>("Dept", value);
            }
        }

        public long id
        {
            get
            {
                return this.GetLong("id");
            }
            set
            {
                this.SetLong("id", value);
            }
        }

        /// <summary>
        /// IsBelongs, IsDirect and NodeType use the same slot names as in RoleCacheDept and are
        /// plain ints with no range check.
        /// </summary>
        public int IsBelongs
        {
            get
            {
                return this.GetInteger("IsBelongs");
            }
            set
            {
                this.SetInteger("IsBelongs", value);
            }
        }

        public int IsDirect
        {
            get
            {
                return this.GetInteger("IsDirect");
            }
            set
            {
                this.SetInteger("IsDirect", value);
            }
        }

        public int NodeType
        {
            get
            {
                return this.GetInteger("NodeType");
            }
            set
            {
                this.SetInteger("NodeType", value);
            }
        }

        /// <summary>
        /// Entity getters cast the stored object, so a slot holding another entity type throws
        /// InvalidCastException. Setters go through SetEntity with the matching generic type.
        /// </summary>
        public Role Role
        {
            get
            {
                return (Role) this.GetEntity("Role");
            }
            set
            {
                this.SetEntity<Role>("Role", value);
            }
        }

        public User User
        {
            get
            {
                return (User) this.GetEntity("User");
            }
            set
            {
                this.SetEntity<User>("User", value);
            }
        }

        /// <summary>
        /// The property and the slot are named UsrRel while the type is UserRel. The literal must
        /// keep matching P_UsrRel, not the type name.
        /// </summary>
        public UserRel UsrRel
        {
            get
            {
                return (UserRel) this.GetEntity("UsrRel");
            }
            set
            {
                this.SetEntity<UserRel>("UsrRel", value);
            }
        }
    }
}
