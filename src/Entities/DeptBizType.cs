/*
 * Holds one record made of a numeric Id and two strings, Value and Code, and registers it under
 * METADATA_NAME through the Business attribute. Each property reads and writes through base-class
 * accessors keyed by its P_ constant, so the constant, not the C# property name, is the stored
 * field name. EntityKey pairs Id with the instance's TypeName. The parameterless constructor
 * passes METADATA_NAME to the base, while the string overload lets a caller supply any other type
 * name.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 句柄类DeptBizType
    /// </summary>
    [Serializable]
    [Business(DeptBizType.METADATA_NAME, MetadataRuntimeType.Jammy)]
    [Version("1.0.0.0")]
    [Generated]
    public class DeptBizType:BaseEntity
    {
        #region const definition
        /// <summary>
        /// Id property
        /// </summary>
        public const string P_Id = "Id";
        
        /// <summary>
        /// Value property
        /// </summary>
        public const string P_Value = "Value";
        
        /// <summary>
        /// Code property
        /// </summary>
        public const string P_Code = "Code";
        
        #endregion
        
        #region metadata name
        /// <summary>
        /// Metadata name is 'VALRELIO.Org.DeptBizType'
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.DeptBizType";
        
        #endregion
        
        #region ctor
        
        /// <summary>
        /// 使用自定义类型初始化实体类型的新实例
        /// </summary>
        /// <param name="typeName">类型名称</param>
        public DeptBizType(string typeName): base(typeName)
        {
            
        }
        
        /// <summary>
        /// 使用配置类型初始化实体类型的新实例
        /// </summary>
        public DeptBizType():base(METADATA_NAME)
        {
            
        }
        
        /// <summary>
        /// Initializes a new instance of the DeptBizType class.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected DeptBizType(SerializationInfo info, StreamingContext context): base(info, context)
        {
            
        }
        #endregion
        
        #region IEntityKey Members
        /// <summary>
        /// 数据ID
        /// </summary>
        public LongKey EntityKey
        {
            // Builds a new LongKey on every read and keeps no cached copy. A key taken before Id
            // changes keeps the old value and does not follow later edits.
            get
            {
                LongKey key = new LongKey(this.TypeName);
                // The key value is Id itself, so two instances with the same TypeName and Id give
                // keys with the same Value.
                key.Value = this.Id;
                return key;
            }
        }
        #endregion
        
        #region property define
        /// <summary>
        /// 业务类型主键
        /// </summary>
        public long Id {
            get{
                    // Reads the "Id" slot, which the setter below also writes, so EntityKey
                    // reflects any Id assigned here.
                    return this.GetLong(P_Id);
            }
            set{
                    this.SetLong(P_Id, value);
            }
        }
        
        /// <summary>
        /// 业务类型值
        /// </summary>
        public string Value {
            get{
                    // Value and Code sit in separate slots, "Value" and "Code". Renaming either P_
                    // constant changes which stored field this property reads.
                    return this.GetString(P_Value);
            }
            set{
                    this.SetString(P_Value, value);
            }
        }
        
        /// <summary>
        /// 业务类型编码
        /// </summary>
        public string Code {
            get{
                    // Code is read and written exactly like Value. The class adds no uniqueness or
                    // format rule to either string.
                    return this.GetString(P_Code);
            }
            set{
                    this.SetString(P_Code, value);
            }
        }
        
        #endregion
        

        
        #region associations
        #endregion
    }
    

}
