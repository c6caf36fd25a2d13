/*
 * Defines the organisation state enumeration on VALRELIOEnum with two members, Normal ("0") and
 * Stop ("1"), registered under METADATA_NAME. The private constructor stops other code from adding
 * members, and lookups by name or by value go through EnumFactory.
 */
using System;
using System.Linq;

using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Enums;

namespace VALRELIO.Org.Entities
{
    [Serializable]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.OrgState", MetadataRuntimeType.ENUM)]
    public class OrgState : VALRELIOEnum
    {
        public const string METADATA_NAME = "VALRELIO.Org.OrgState";
		public static readonly OrgState Normal = new OrgState("Normal", "0");
		public static readonly OrgState Stop = new OrgState("Stop", "1");
        private OrgState(String name,String value) : base(METADATA_NAME, name, value, false) { }
        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected OrgState(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #region Operator
        public static explicit operator OrgState(String value)
        {
            return (OrgState)EnumFactory.ValueOf(METADATA_NAME, value);
        }
        /// <summary>
        /// The cast to String returns Value, not the name, so (String)OrgState.Stop gives "1".
        /// </summary>
        public static explicit operator String(OrgState e)
        {
            return e.Value;
        }
        #endregion
        #region Methods

        public static OrgState[] GetEnumItems()
        {
            return (OrgState[]) InnerGetEnumItems(METADATA_NAME).ToArray(typeof(OrgState));
        }

        /// <summary>
        /// Parser takes a member name such as "Normal". ValueOf and the explicit cast from String
        /// take the stored value, such as "0".
        /// </summary>
        public static OrgState Parser(String name)
        {
            return (OrgState) EnumFactory.Parse(METADATA_NAME,name);
        }

        public static OrgState ValueOf(String value)
        {
            return (OrgState) EnumFactory.ValueOf(METADATA_NAME,value);
        }


        #endregion
    }
}
