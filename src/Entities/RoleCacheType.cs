/*
 * Defines a closed set of two enum-like instances built on VALRELIOEnum: Dept with value "0" and
 * User with value "1". Instances are looked up through EnumFactory under the shared metadata name.
 * Name lookups go through Parser, and value lookups go through ValueOf or the explicit cast from
 * string.
 */
namespace VALRELIO.Org.Entities
{
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.DataObject.Enums;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [GeneratedAttribute]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.RoleCacheType", MetadataRuntimeType.Enum)]
    public class RoleCacheType : VALRELIOEnum
    {
        public const string METADATA_NAME = "VALRELIO.Org.RoleCacheType";
        public static readonly RoleCacheType Dept = new RoleCacheType("Dept", "0");
        public static readonly RoleCacheType User = new RoleCacheType("User", "1");

        /// <summary>
        /// The constructor is private, so new instances come only from the two static fields and
        /// the deserialization constructor.
        /// </summary>
        private RoleCacheType(string name, string value) : base("VALRELIO.Org.RoleCacheType", name, value, false)
        {
        }

        protected RoleCacheType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public static RoleCacheType[] GetEnumItems()
        {
            return (RoleCacheType[]) VALRELIOEnum.InnerGetEnumItems("VALRELIO.Org.RoleCacheType").ToArray(typeof(RoleCacheType));
        }

        /// <summary>
        /// Looks up by name, so Parser("User") and ValueOf("1") ask EnumFactory for the same item
        /// by different keys.
        /// </summary>
        public static RoleCacheType Parser(string name)
        {
            return (RoleCacheType) EnumFactory.Parse("VALRELIO.Org.RoleCacheType", name);
        }

        /// <summary>
        /// Returns the stored value rather than the name, so (string)RoleCacheType.User gives "1".
        /// Casting a null reference throws NullReferenceException.
        /// </summary>
        public static explicit operator string(RoleCacheType e)
        {
            return e.Value;
        }

        public static explicit operator RoleCacheType(string value)
        {
            return (RoleCacheType) EnumFactory.ValueOf("VALRELIO.Org.RoleCacheType", value);
        }

        public static RoleCacheType ValueOf(string value)
        {
            return (RoleCacheType) EnumFactory.ValueOf("VALRELIO.Org.RoleCacheType", value);
        }
    }
}
