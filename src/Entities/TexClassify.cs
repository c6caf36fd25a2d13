/*
 * Stores a code-and-value pair as a BaseEntity with a long Id. Each property reads and writes the
 * slot named by its P_ constant, and EntityKey wraps Id in a LongKey tagged with the type name
 * from GetTypeName().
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
    /// TexClassify
    /// </summary>
    [Serializable]
	[Generated]
	[Business(METADATA_NAME, MetadataRuntimeType.Entity)]
	[Version("1.0.0.0")]
    public class TexClassify : BaseEntity
    {
        /// <summary>
        /// TexClassify
        /// </summary>
        public TexClassify(string typeName) : base(typeName)
        {
        }

        /// <summary>
        /// TexClassify
        /// </summary>
        public TexClassify() : base(METADATA_NAME)
        {
        }

        /// <summary>
        /// On deserialization the base class restores every stored slot, since this class keeps no
        /// fields of its own.
        /// </summary>
        protected TexClassify(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// 获取实体主键(EntityKey)
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                // A new key is built on each read, so it always reflects the current Id; Code and
                // Value play no part in identity.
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

        public const string P_Value = "Value";

        /// <summary>
        /// 值
        /// </summary>
        public string Value
        {
            get 
            {
                return this.GetString(P_Value);
            }
            set 
            {
                // Value here is a stored string property named "Value"; inside the setter the
                // keyword value is the incoming argument, not this property.
                this.SetString(P_Value, value);
            }
        }

    	/// <summary>
        /// MetaData 名称常量
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.TexClassify";
    }
}
