/*
 * Holds a role group's fields as a SimpleEntity whose values live in named slots of the base
 * class. Each typed property reads and writes the slot named by its P_ constant through the base
 * Get/Set helpers, so a property and its constant must be renamed together. The entity's identity
 * comes from RoleGroupId, which EntityKey wraps in a LongKey tagged with TypeName.
 * ParentRoleGroupId, RootRoleGroupId, IsLeaf and FullRoleGroupId carry the group's tree position,
 * and State holds a RoleGroupState item.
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
    public class RoleGroupQuery: SimpleEntity
    {
        /// <summary>
        /// Passing a type name lets another type name reuse these properties, while the
        /// parameterless constructor passes METADATA_NAME instead.
        /// </summary>
        public RoleGroupQuery(string typeName): base(typeName)
        {
        }
        public RoleGroupQuery(): base(METADATA_NAME)
        {
        }

        /// <summary>
        /// Needed for deserialization; it hands the stored state straight to the base class.
        /// </summary>
        protected RoleGroupQuery(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// 获取实体主键(EntityKey)
        /// </summary>
        public LongKey EntityKey
        {
            // Builds a fresh key on every read, so the key reflects RoleGroupId at that moment,
            // and changing the returned key never changes the entity.
            get
            {
                var key = new LongKey(this.TypeName);
                key.Value = RoleGroupId;
                return key;
            }
        }

        /// <summary>
        /// The getter and setter below share this slot name, so renaming it changes which stored
        /// value the property sees.
        /// </summary>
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

        public const string P_Name = "Name";
        public string Name
        {
            get 
            {   
                return this.GetString(P_Name);
            }
            set 
            {
                this.SetString(P_Name, value);
            }
        }

        public const string P_FullRoleGroupId = "FullRoleGroupId";
        /// <summary>
        /// 全路径名称
        /// </summary>
        public string FullRoleGroupId
        {
            get 
            {   
                return this.GetString(P_FullRoleGroupId);
            }
            set 
            {
                this.SetString(P_FullRoleGroupId, value);
            }
        }

        public const string P_ParentRoleGroupId = "ParentRoleGroupId";
        /// <summary>
        /// 父角色组表ID
        /// </summary>
        public long ParentRoleGroupId
        {
            get 
            {   
                return this.GetLong(P_ParentRoleGroupId);
            }
            set 
            {
                this.SetLong(P_ParentRoleGroupId, value);
            }
        }

        public const string P_RootRoleGroupId = "RootRoleGroupId";
        /// <summary>
        /// 根角色组ID
        /// </summary>
        public long RootRoleGroupId
        {
            get 
            {   
                return this.GetLong(P_RootRoleGroupId);
            }
            set 
            {
                this.SetLong(P_RootRoleGroupId, value);
            }
        }

        public const string P_State = "State";
        /// <summary>
        /// 状态
        /// </summary>
        public RoleGroupState State
        {
            get 
            {   
				// Unlike the typed properties, this one goes through the untyped Get and Set and
				// casts the result to RoleGroupState.
				return (RoleGroupState)this.Get(P_State);
            }
            set 
            {
                this.Set(P_State, value);
            }
        }

        public const string P_IsLeaf = "IsLeaf";
        /// <summary>
        /// 是否为叶子节点
        /// </summary>
        public bool IsLeaf
        {
            get 
            {   
                return this.GetBoolean(P_IsLeaf);
            }
            set 
            {
                this.SetBoolean(P_IsLeaf, value);
            }
        }

        public const string P_Code = "Code";
        /// <summary>
        /// 代码
        /// </summary>
        public string Code
        {
            get 
            {   
                return this.GetString(P_Code);
            }
            set 
            {
                this.SetString(P_Code, value);
            }
        }

        /// <summary>
        /// PinYin and JianPin are kept as plain strings beside Name; nothing here derives them from
        /// Name, so callers must set them separately.
        /// </summary>
        public const string P_PinYin = "PinYin";
        /// <summary>
        /// 拼音
        /// </summary>
        public string PinYin
        {
            get 
            {   
                return this.GetString(P_PinYin);
            }
            set 
            {
                this.SetString(P_PinYin, value);
            }
        }

        public const string P_JianPin = "JianPin";
        /// <summary>
        /// 简拼
        /// </summary>
        public string JianPin
        {
            get 
            {   
                return this.GetString(P_JianPin);
            }
            set 
            {
                this.SetString(P_JianPin, value);
            }
        }

        /// <summary>
        /// The parameterless constructor passes this type name to the base, and the Business
        /// attribute names it, so both refer to the same string.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.RoleGroupQuery";
    }
}
