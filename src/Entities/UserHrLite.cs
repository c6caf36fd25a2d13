/*
 * Declares the persistent UserHrLite entity, registered as "VALRELIO.Org.UserHrLite", whose only
 * field is a long Id. The value lives in the BaseEntity property store and is read and written by
 * name through GetLong and SetLong with P_Id. EntityKey wraps Id in a LongKey tagged with the
 * entity's TypeName.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    [Serializable]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.UserHrLite", MetadataRuntimeType.PERSISTENT)]
    public class UserHrLite : BaseEntity
    {
        #region 构造函数
        /// <param name="typeName">一般为元数据名称</param>
        public UserHrLite(string typeName)
            : base(typeName)
        {

        }

        public UserHrLite()
            : base(METADATA_NAME)
        {

        }

        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected UserHrLite(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion

        #region METADATA

        /// <summary>
        /// Passed as the type name by the parameterless constructor; the other constructor accepts
        /// any name.
        /// </summary>
        public const String METADATA_NAME = "VALRELIO.Org.UserHrLite";
        public const String P_Id = "Id";

        #region EntityKey
        public LongKey EntityKey
        {
            get
            {
                // A new key is built on every read, so it always carries the current Id.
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

        #endregion
    }
}
