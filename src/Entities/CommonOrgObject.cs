/*
 * Defines a flat runtime entity describing one user or organization node as a record of loosely
 * typed values. Each lowercase property is a thin wrapper over the SimpleEntity base. Its getter
 * and setter call the typed Get or Set method for its type, using the P_ constant declared after
 * it, and each constant's text equals the property name. No property computes or checks anything,
 * so values such as leaf and includeChild hold whatever a caller last set or whatever the base
 * returns for the key.
 */
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using System.Runtime.Serialization;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 用户或组织对象实体
    /// </summary>
    [GeneratedAttribute]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.CommonOrgObject", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Flat)]
    [System.Serializable]
    public class CommonOrgObject : SimpleEntity
    {
        /// <summary>
        /// Handed to the base by the parameterless constructor; it matches the name in
        /// BusinessAttribute.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.CommonOrgObject";

        #region Constructor

        public CommonOrgObject(string typeName) : base(typeName)
        {

        }

        public CommonOrgObject() : base(METADATA_NAME)
        {
            
        } 

        /// <summary>
        /// Deserialization constructor in the ISerializable shape; both arguments go to the base
        /// unchanged.
        /// </summary>
        protected CommonOrgObject(SerializationInfo info, StreamingContext context)
            : base( info , context )
        {

        }

        #endregion

        #region Public Property

        /// <summary>
        /// Stored through GetLong and SetLong under the key "id"; the rid, hid and poid properties
        /// below use the same long accessors.
        /// </summary>
        public long id
        {
            get
            {
                return this.GetLong(P_id);
            }
            set
            {
                this.SetLong(P_id, value);
            }
        }
        public const string P_id = "id";

        public long rid
        {
            get
            {
                return this.GetLong(P_rid);
            }
            set
            {
                this.SetLong(P_rid, value);
            }
        }
        public const string P_rid = "rid";

        public long hid
        {
            get
            {
                return this.GetLong(P_hid);
            }
            set
            {
                this.SetLong(P_hid, value);
            }
        }
        public const string P_hid = "hid";

        public string name
        {
            get
            {
                return this.GetString(P_name);
            }
            set
            {
                this.SetString(P_name, value);
            }
        }
        public const string P_name = "name";

        public string fullid
        {
            get
            {
                // fullid and fullname are plain strings; this class does not build them from id,
                // name or any other property.
                return this.GetString(P_fullid);
            }
            set
            {
                this.SetString(P_fullid, value);
            }
        }
        public const string P_fullid = "fullid";

        public string fullname
        {
            get
            {
                return this.GetString(P_fullname);
            }
            set
            {
                this.SetString(P_fullname, value);
            }
        }
        public const string P_fullname = "fullname";

        public int objtype
        {
            get
            {
                // Kept as an int under P_objtype, while subtype next to it is a string; this class
                // has no mapping between the two.
                return this.GetInteger(P_objtype);
            }
            set
            {
                this.SetInteger(P_objtype, value);
            }
        }
        public const string P_objtype = "objtype";

        public string subtype
        {
            get
            {
                return this.GetString(P_subtype);
            }
            set
            {
                this.SetString(P_subtype, value);
            }
        }
        public const string P_subtype = "subtype";

        public string icon
        {
            get
            {
                return this.GetString(P_icon);
            }
            set
            {
                this.SetString(P_icon, value);
            }
        }
        public const string P_icon = "icon";

        public long poid
        {
            get
            {
                return this.GetLong(P_poid);
            }
            set
            {
                this.SetLong(P_poid, value);
            }
        }
        public const string P_poid = "poid";

        public string code
        {
            get
            {
                return this.GetString(P_code);
            }
            set
            {
                this.SetString(P_code, value);
            }
        }
        public const string P_code = "code";

        public bool leaf
        {
            get
            {
                return this.GetBoolean(P_leaf);
            }
            set
            {
                this.SetBoolean(P_leaf, value);
            }
        }
        public const string P_leaf = "leaf";

        public string oid
        {
            // oid is stored as a string, unlike poid and the other id properties, which are long.
            get
            {
                return this.GetString(P_oid);
            }
            set
            {
                this.SetString(P_oid, value);
            }
        }
        public const string P_oid = "oid";

        /// <summary>
        /// 是否为部门节点，包含下级所有人员
        /// </summary>
        public bool includeChild
        {
            get
            {
                // Read with GetBoolean; the flag is independent of leaf, and setting one does not
                // change the other.
                return this.GetBoolean(P_includeChild);
            }
            set
            {
                this.SetBoolean(P_includeChild, value);
            }
        }
        public const string P_includeChild = "includeChild";

        #endregion
    }
}
