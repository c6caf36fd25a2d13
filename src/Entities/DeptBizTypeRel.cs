/*
 * Links a Dept entity to a DeptBizType entity and gives the link its own long id, BizTypeRelId.
 * Both ends are stored as entity references through GetEntity and SetEntity under P_Dept and
 * P_BizType, while the id goes through GetLong and SetLong. EntityKey is built from BizTypeRelId
 * alone and never from the ids of the linked entities. Two links that join the same Dept and
 * DeptBizType therefore still get different keys when their BizTypeRelId differs.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 句柄类DeptBizTypeRel
    /// </summary>
    [Serializable]
    [Business(DeptBizTypeRel.METADATA_NAME, MetadataRuntimeType.Jammy)]
    [Version("1.0.0.0")]
    [Generated]
    public class DeptBizTypeRel:BaseEntity
    {
        #region const definition
        /// <summary>
        /// BizTypeRelId property
        /// </summary>
        public const string P_BizTypeRelId = "BizTypeRelId";
        
        /// <summary>
        /// Dept property
        /// </summary>
        public const string P_Dept = "Dept";
        
        /// <summary>
        /// BizType property
        /// </summary>
        public const string P_BizType = "BizType";
        
        #endregion
        
        #region metadata name
        /// <summary>
        /// Metadata name is 'VALRELIO.Org.DeptBizTypeRel'
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.DeptBizTypeRel";
        
        #endregion
        
        #region ctor
        
        /// <summary>
        /// 使用自定义类型初始化实体类型的新实例
        /// </summary>
        /// <param name="typeName">类型名称</param>
        public DeptBizTypeRel(string typeName): base(typeName)
        {
            
        }
        
        /// <summary>
        /// 使用配置类型初始化实体类型的新实例
        /// </summary>
        public DeptBizTypeRel():base(METADATA_NAME)
        {
            
        }
        
        /// <summary>
        /// Initializes a new instance of the DeptBizTypeRel class.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected DeptBizTypeRel(SerializationInfo info, StreamingContext context): base(info, context)
        {
            
        }
        #endregion
        
        #region IEntityKey Members
        /// <summary>
        /// 数据ID
        /// </summary>
        public LongKey EntityKey
        {
            // Builds a fresh LongKey on each read from TypeName and BizTypeRelId.
            get
            {
                LongKey key = new LongKey(this.TypeName);
                // Only BizTypeRelId goes into the key. The Dept and BizType references play no
                // part in this record's identity.
                key.Value = this.BizTypeRelId;
                return key;
            }
        }
        #endregion
        
        #region property define
        /// <summary>
        /// 科室业务类型关系主键
        /// </summary>
        public long BizTypeRelId {
            get{
                    return this.GetLong(P_BizTypeRelId);
            }
            set{
                    this.SetLong(P_BizTypeRelId, value);
            }
        }
        
        /// <summary>
        /// 科室
        /// </summary>
        public Dept Dept {
            get{
                    // GetEntity returns an untyped value, so this cast depends on P_Dept holding a
                    // Dept. A stored value of another type makes the cast throw
                    // InvalidCastException.
                    return (Dept)this.GetEntity(P_Dept);
            }
            set{
                    // The generic argument fixes the stored reference type to Dept, which matches
                    // the cast in the getter above.
                    this.SetEntity<Dept>(P_Dept, value);
            }
        }
        
        /// <summary>
        /// 业务类型
        /// </summary>
        public DeptBizType BizType {
            get{
                    // Follows the same pattern as Dept: the cast to DeptBizType holds as long as
                    // P_BizType is written only with a DeptBizType, as the setter below does.
                    return (DeptBizType)this.GetEntity(P_BizType);
            }
            set{
                    this.SetEntity<DeptBizType>(P_BizType, value);
            }
        }
        
        #endregion
        

        
        #region associations
        #endregion
    }
    

}
