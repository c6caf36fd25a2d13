/*
 * Defines a small persistent lookup entity holding an Id with a Code string and a Value string.
 * Each is read and written through the base entity's typed accessors under the P_ constant keys,
 * and EntityKey wraps the Id with the instance's TypeName.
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
    [BusinessAttribute("VALRELIO.Org.InChargeType", MetadataRuntimeType.PERSISTENT)]
    public class InChargeType : BaseEntity	
    {
        #region 构造函数
        /// <param name="typeName">一般为元数据名称</param>
        public InChargeType(string typeName)
            : base(typeName)
        {

        }

        /// <summary>
        /// The parameterless constructor binds the instance to METADATA_NAME. The typeName overload
        /// binds it to whatever name the caller gives, and that name then flows into EntityKey.
        /// </summary>
        public InChargeType()
            : base(METADATA_NAME)
        {

        }

        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected InChargeType(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion

        #region METADATA

        public const String P_Id = "Id";
        public const String P_Code = "Code";
        public const String P_Value = "Value";
        
        public const String METADATA_NAME = "VALRELIO.Org.InChargeType";

        #region EntityKey
        /// <summary>
        /// A fresh LongKey is made on each read from the current Id, so a key taken before Id
        /// changes keeps the old value.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey(TypeName);
                key.Value = this.Id;
                return key;
            }
        }
        #endregion

        #region Id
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
        #endregion

        #region Code
        /// <summary>
        /// Code and Value are separate strings, and nothing here checks that a Code is unique or
        /// non-empty.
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
