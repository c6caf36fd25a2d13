/*
 * Represents a link between a module, held as a string, and a RoleGroup entity, as a BaseEntity
 * keyed by its lowercase id property. Values are stored under the names in the P_ constants.
 * RoleGroup is stored as a whole entity reference through the entity helpers rather than as a
 * numeric id.
 */
using System;
using System.Text;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.Core.Loaders;
using System.Runtime.Serialization;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// RoleModuleRel
    /// </summary>
    [Serializable]
	[Generated]
	[Business(METADATA_NAME, MetadataRuntimeType.Entity)]
	[Version("1.0.0.0")]
    public class RoleModuleRel : BaseEntity
    {
        /// <summary>
        /// RoleModuleRel
        /// </summary>
        public RoleModuleRel(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// RoleModuleRel
        /// </summary>
        public RoleModuleRel() : base(METADATA_NAME)
        {
        }

        protected RoleModuleRel(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// 获取实体主键(EntityKey)
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                // Uses the TypeName property and builds a new LongKey from the current id on each
                // read.
                var key = new LongKey(this.TypeName);
                key.Value = id;
                return key;
            }
        }
        
        /// <summary>
        /// The slot name is lowercase "id" to match the property, unlike the "Id" used by
        /// RoleGroupRel, TexClassify and TrustDataStatus.
        /// </summary>
        public const string P_id = "id";

        /// <summary>
        /// id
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

        public const string P_Module = "Module";

        /// <summary>
        /// Module
        /// </summary>
        public string Module
        {
            get 
            {
                return this.GetString(P_Module);
            }
            set 
            {
                this.SetString(P_Module, value);
            }
        }

        public const string P_RoleGroup = "RoleGroup";

        /// <summary>
        /// 角色组
        /// </summary>
        public RoleGroup RoleGroup
        {
            get 
            {
                // Goes through GetEntity and SetEntity rather than a scalar helper and casts the
                // result to RoleGroup, so a non-null entity of another type in this slot makes the
                // cast throw.
                return (RoleGroup)this.GetEntity(P_RoleGroup);
            }
            set 
            {
                this.SetEntity(P_RoleGroup, value);
            }
        }

    	/// <summary>
        /// MetaData 名称常量
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.RoleModuleRel";
    }
}
