/*
 * Defines a relation entity holding one Key and Value string pair, read and written through the
 * base entity's GetString and SetString under the P_Key and P_Value names. It has no Id or
 * EntityKey of its own.
 */
using System;
using System.Data;
using System.Text;

using System.Runtime.Serialization;
using System.Xml.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    [Serializable]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.OrgProperty", MetadataRuntimeType.RELATION)]
    public class OrgProperty : SimpleEntity	
    {
        #region 构造函数
        /// <param name="typeName">一般为元数据名称</param>
        public OrgProperty(string typeName)
            : base(typeName)
        {

        }

        /// <summary>
        /// Without an argument the entity is bound to METADATA_NAME. The typeName overload lets the
        /// same key-value shape serve another metadata name.
        /// </summary>
        public OrgProperty()
            : base(METADATA_NAME)
        {

        }

        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected OrgProperty(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion

        #region METADATA

        public const String P_Key = "Key";
        public const String P_Value = "Value";
        
        public const String METADATA_NAME = "VALRELIO.Org.OrgProperty";

        #region Key
        /// <summary>
        /// Key is a plain string, and nothing here keeps Keys unique or non-null.
        /// </summary>
        public string Key
        {
            get
            {
                return this.GetString(P_Key);
            }

            set
            {
                this.SetString(P_Key, value);
            }
        }
        #endregion

        #region Value
        public string Value
        {
            get
            {
                return this.GetString(P_Value);
            }

            set
            {
                this.SetString(P_Value, value);
            }
        }
        #endregion

        #endregion
    }
}
