/*
 * Maps a row that links a role group to a parent id, as a BaseEntity whose Id, RoleGroupId and
 * ParentId are stored under the names in their P_ constants. EntityKey wraps Id, not RoleGroupId,
 * so identity follows the row rather than the role group.
 */
using System;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Enums;
using System.Runtime.Serialization;

namespace VALRELIO.Org.Entities
{
    [Serializable]
    [Generated]
    [Business(METADATA_NAME, MetadataRuntimeType.Entity)]
    [Version("1.0.0.0")]
    public class RoleGroupRel: BaseEntity
    {
        public RoleGroupRel(string typeName): base(typeName)
        {
        }
        public RoleGroupRel(): base(METADATA_NAME)
        {
        }

        protected RoleGroupRel(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// 获取实体主键(EntityKey)
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                // Unlike RoleGroupQuery, this takes the type name from GetTypeName(), and it
                // builds a new key from the current Id on each read.
                var key = new LongKey(this.GetTypeName());
                key.Value = Id;
                return key;
            }
        }

        public const string P_Id = "Id";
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

        public const string P_RoleGroupId = "RoleGroupId";
        /// <summary>
        /// 角色组ID
        /// </summary>
        public long RoleGroupId
        {
            get 
            {   
                return this.GetLong(P_RoleGroupId);
            }
            set 
            {
                this.SetLong(P_RoleGroupId, value);
            }
        }

        public const string P_ParentId = "ParentId";
        public long ParentId
        {
            get 
            {   
                return this.GetLong(P_ParentId);
            }
            set 
            {
                this.SetLong(P_ParentId, value);
            }
        }

        /// <summary>
        /// The parameterless constructor passes this to the base, and the string-taking constructor
        /// lets another type name reuse the same layout.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.RoleGroupRel";
    }
}
