/*
 * Describes a flat row that joins a role with its department and its role group. Codes, names and
 * ids are carried as scalar strings and longs rather than as entity references. It derives from
 * SimpleEntity instead of BaseEntity, and its key comes from RoleId rather than from a row id of
 * its own. Each property maps to a named slot through the base class's typed accessors, and
 * RoleState is the only property stored through the untyped Get and Set. The P_ constants list the
 * same slot names and must match the literals.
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
    [BusinessAttribute("VALRELIO.Org.RoleCacheDeptQuery", MetadataRuntimeType.Entity)]
    public class RoleCacheDeptQuery : SimpleEntity
    {
        public const string METADATA_NAME = "VALRELIO.Org.RoleCacheDeptQuery";
        public const string P_DeptCode = "DeptCode";
        public const string P_DeptId = "DeptId";
        public const string P_DeptName = "DeptName";
        public const string P_FullDeptName = "FullDeptName";
        public const string P_FullRoleGroupId = "FullRoleGroupId";
        public const string P_InCludeChild = "InCludeChild";
        public const string P_IsBelongs = "IsBelongs";
        public const string P_IsDirect = "IsDirect";
        public const string P_NodeType = "NodeType";
        public const string P_RelId = "RelId";
        public const string P_RoleCode = "RoleCode";
        public const string P_RoleGroupCode = "RoleGroupCode";
        public const string P_RoleGroupId = "RoleGroupId";
        public const string P_RoleGroupName = "RoleGroupName";
        public const string P_RoleId = "RoleId";
        public const string P_RoleName = "RoleName";
        public const string P_RoleState = "RoleState";

        public RoleCacheDeptQuery() : base("VALRELIO.Org.RoleCacheDeptQuery")
        {
        }

        public RoleCacheDeptQuery(string typeName) : base(typeName)
        {
        }

        protected RoleCacheDeptQuery(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// The key's Value is RoleId, so two rows for one role in different departments yield keys
        /// with the same value. For example, RoleId 5 with DeptId 10 and RoleId 5 with DeptId 11
        /// both give Value 5. Callers that need one key per row cannot rely on this key alone.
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

        /// <summary>
        /// String slots return whatever GetString yields for the name, and this class adds no
        /// trimming or null handling of its own.
        /// </summary>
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

        /// <summary>
        /// DeptId is a bare long here, not a Dept reference as in RoleCacheDept, so reading it
        /// yields only the number and no Dept object.
        /// </summary>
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

        public string FullDeptName
        {
            get
            {
                return this.GetString("FullDeptName");
            }
            set
            {
                this.SetString("FullDeptName", value);
            }
        }

        /// <summary>
        /// FullRoleGroupId is a string while RoleGroupId is a long. They are separate slots, and
        /// nothing in this class keeps them consistent with each other.
        /// </summary>
        public string FullRoleGroupId
        {
            get
            {
                return this.GetString("FullRoleGroupId");
            }
            set
            {
                this.SetString("FullRoleGroupId", value);
            }
        }

        /// <summary>
        /// The same four integer flags as in RoleCacheDept are repeated here as plain ints under
        /// the same slot names, with no range check.
        /// </summary>
        public int InCludeChild
        {
            get
            {
                return this.GetInteger("InCludeChild");
            }
            set
            {
                this.SetInteger("InCludeChild", value);
            }
        }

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

        public long RelId
        {
            get
            {
                return this.GetLong("RelId");
            }
            set
            {
                this.SetLong("RelId", value);
            }
        }

        public string RoleCode
        {
            get
            {
                return this.GetString("RoleCode");
            }
            set
            {
                this.SetString("RoleCode", value);
            }
        }

        public string RoleGroupCode
        {
            get
            {
                return this.GetString("RoleGroupCode");
            }
            set
            {
                this.SetString("RoleGroupCode", value);
            }
        }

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

        /// <summary>
        /// RoleId also feeds EntityKey, so setting it changes the value of every key read
        /// afterwards.
        /// </summary>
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
        /// The getter casts the untyped value from Get to RoleState, so a slot holding another type
        /// fails at the cast. The setter passes the RoleState object to Set under the same slot
        /// name.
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
    }
}
