/*
 * Holds one record linking a role id to an integer UserSex value. Every value is read and written
 * by name through the base entity's typed accessors. The P_ constants repeat the property names
 * used as storage keys, so a rename must change the constant and the literal together.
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
    [BusinessAttribute("VALRELIO.Org.RoleAttrUserSex", MetadataRuntimeType.Entity)]
    public class RoleAttrUserSex : BaseEntity
    {
        public const string METADATA_NAME = "VALRELIO.Org.RoleAttrUserSex";
        public const string P_Id = "Id";
        public const string P_RoleId = "RoleId";
        public const string P_UserSex = "UserSex";

        public RoleAttrUserSex() : base("VALRELIO.Org.RoleAttrUserSex")
        {
        }

        public RoleAttrUserSex(string typeName) : base(typeName)
        {
        }

        protected RoleAttrUserSex(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Builds a new key on each read from the type name and the current Id, so a key taken
        /// earlier does not follow later Id changes. For example, an Id of 42 gives a key whose
        /// Value is 42.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey(base.TypeName) {
                    Value = this.Id
                };
                return key;
            }
        }

        public long Id
        {
            get
            {
                return this.GetLong("Id");
            }
            set
            {
                this.SetLong("Id", value);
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

        /// <summary>
        /// Stored as a plain int with no range check in this class, so any int value is accepted.
        /// </summary>
        public int UserSex
        {
            get
            {
                return this.GetInteger("UserSex");
            }
            set
            {
                this.SetInteger("UserSex", value);
            }
        }
    }
}
