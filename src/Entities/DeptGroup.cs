/*
 * Holds a group record: an id, an OrgState, an ordering number, a mapping flag, two source ids,
 * and references to a ViewType entity and a TexClassify entity. Scalar fields go through the typed
 * GetLong, GetInteger and GetBoolean accessors. State goes through the untyped Get/Set pair with a
 * cast, and the two references go through GetEntity and SetEntity. EntityKey pairs DeptGroupId
 * with the name returned by GetTypeName(). DeptHistory stores a DeptGroupId of its own, as a bare
 * long, that its summary ties to this class.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 句柄类DeptGroup
    /// </summary>
    [Serializable]
    [Business(DeptGroup.METADATA_NAME, MetadataRuntimeType.Jammy)]
    [Version("1.0.0.0")]
    [Generated]
    public class DeptGroup:BaseEntity
    {
        #region const definition
        /// <summary>
        /// DeptGroupId property
        /// </summary>
        public const string P_DeptGroupId = "DeptGroupId";
        
        /// <summary>
        /// State property
        /// </summary>
        public const string P_State = "State";
        
        /// <summary>
        /// OrderNum property
        /// </summary>
        public const string P_OrderNum = "OrderNum";
        
        /// <summary>
        /// IsMapOrg property
        /// </summary>
        public const string P_IsMapOrg = "IsMapOrg";
        
        /// <summary>
        /// SourceOrgId property
        /// </summary>
        public const string P_SourceOrgId = "SourceOrgId";
        
        /// <summary>
        /// SourcePlatformId property
        /// </summary>
        public const string P_SourcePlatformId = "SourcePlatformId";
        
        /// <summary>
        /// ViewType property
        /// </summary>
        public const string P_ViewType = "ViewType";
        
        /// <summary>
        /// TexClassify property
        /// </summary>
        public const string P_TexClassify = "TexClassify";
        
        #endregion
        
        #region metadata name
        /// <summary>
        /// Metadata name is 'VALRELIO.Org.DeptGroup'
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.DeptGroup";
        
        #endregion
        
        #region ctor
        
        /// <summary>
        /// 使用自定义类型初始化实体类型的新实例
        /// </summary>
        /// <param name="typeName">类型名称</param>
        public DeptGroup(string typeName): base(typeName)
        {
            
        }
        
        /// <summary>
        /// 使用配置类型初始化实体类型的新实例
        /// </summary>
        public DeptGroup():base(METADATA_NAME)
        {
            
        }
        
        /// <summary>
        /// Initializes a new instance of the DeptGroup class.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected DeptGroup(SerializationInfo info, StreamingContext context): base(info, context)
        {
            
        }
        #endregion
        
        #region IEntityKey Members
        /// <summary>
        /// 数据ID
        /// </summary>
        public LongKey EntityKey
        {
            // Builds a new LongKey on each read.
            get
            {
                // Takes the type name from GetTypeName() rather than from the TypeName property
                // that DeptBizType, DeptBizTypeRel and DeptHistory read. Keep this in mind when
                // comparing keys across these classes.
                LongKey key = new LongKey(this.GetTypeName());
                // DeptGroupId is the only key value. None of the other fields here affect
                // identity.
                key.Value = this.DeptGroupId;
                return key;
            }
        }
        #endregion
        
        #region property define
        /// <summary>
        /// DeptGroupId
        /// </summary>
        public long DeptGroupId {
            get{
                    // Reads the "DeptGroupId" slot. DeptHistory uses the same field name for its
                    // own long copy of this id.
                    return this.GetLong(P_DeptGroupId);
            }
            set{
                    this.SetLong(P_DeptGroupId, value);
            }
        }
        
        /// <summary>
        /// State
        /// </summary>
        public OrgState State {
            get{
                    // State is stored untyped and cast back on read, so the slot must hold an
                    // OrgState. Any other stored type makes this cast throw InvalidCastException.
                    return (OrgState)this.Get(P_State);
            }
            set{
                    // Set is the untyped counterpart of Get. This setter only ever passes an
                    // OrgState, which keeps the cast above valid.
                    this.Set(P_State, value);
            }
        }
        
        /// <summary>
        /// OrderNum
        /// </summary>
        public int OrderNum {
            get{
                    // OrderNum is an int, unlike the long ids around it, and is stored exactly as
                    // given.
                    return this.GetInteger(P_OrderNum);
            }
            set{
                    this.SetInteger(P_OrderNum, value);
            }
        }
        
        /// <summary>
        /// IsMapOrg
        /// </summary>
        public bool IsMapOrg {
            get{
                    // IsMapOrg is a plain flag. Nothing in this class reads it or changes behavior
                    // because of it.
                    return this.GetBoolean(P_IsMapOrg);
            }
            set{
                    this.SetBoolean(P_IsMapOrg, value);
            }
        }
        
        /// <summary>
        /// SourceOrgId
        /// </summary>
        public long SourceOrgId {
            get{
                    // SourceOrgId and SourcePlatformId are bare longs. The class does not resolve
                    // or check either of them against another entity.
                    return this.GetLong(P_SourceOrgId);
            }
            set{
                    this.SetLong(P_SourceOrgId, value);
            }
        }
        
        /// <summary>
        /// SourcePlatformId
        /// </summary>
        public long SourcePlatformId {
            get{
                    return this.GetLong(P_SourcePlatformId);
            }
            set{
                    this.SetLong(P_SourcePlatformId, value);
            }
        }
        
        /// <summary>
        /// ViewType
        /// </summary>
        public ViewType ViewType {
            get{
                    // The cast to ViewType relies on P_ViewType holding a ViewType, which the
                    // setter below enforces through its generic argument.
                    return (ViewType)this.GetEntity(P_ViewType);
            }
            set{
                    this.SetEntity<ViewType>(P_ViewType, value);
            }
        }
        
        /// <summary>
        /// TexClassify
        /// </summary>
        public TexClassify TexClassify {
            get{
                    // Follows the same pattern for TexClassify: the getter casts, and the setter's
                    // generic argument keeps the stored type matching that cast.
                    return (TexClassify)this.GetEntity(P_TexClassify);
            }
            set{
                    this.SetEntity<TexClassify>(P_TexClassify, value);
            }
        }
        
        #endregion
        

        
        #region associations
        #endregion
    }
    

}
