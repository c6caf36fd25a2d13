/*
 * Defines the two role states as VALRELIOEnum items: Normal with value "0" and Stop with value
 * "1". Each item passes METADATA_NAME to its base constructor, and the conversions and lookups all
 * go to EnumFactory with that same name.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Enums;
using VALRELIO.Runtime.Core;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// RoleState
    /// </summary>
    [Serializable]
	[Generated]
	[Business(METADATA_NAME, MetadataRuntimeType.Enum)]
	[Version("1.0.0.0")]
    public class RoleState : VALRELIOEnum
    {
        public static readonly RoleState Normal = new RoleState("Normal", "0");
        public static readonly RoleState Stop = new RoleState("Stop", "1");

        private RoleState(string name, string value):base(METADATA_NAME, name, value, false)
        {
        }

        protected RoleState(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public static explicit operator RoleState(string value)
        {
			return (RoleState)EnumFactory.ValueOf(METADATA_NAME, value);
        }
        
        public static explicit operator string(RoleState e)
        {
			return e.Value;
        }

        public static RoleState[] GetEnumItems()
        {
			// Fetches the items listed under METADATA_NAME and converts them to an array typed as
			// RoleState, which the cast to RoleState[] relies on.
			return (RoleState[])VALRELIOEnum.InnerGetEnumItems(METADATA_NAME).ToArray(typeof(RoleState));
        }

        public static RoleState Parser(string name)
        {
			// Takes the item name, such as "Stop", while ValueOf and the string cast take the
			// value code, such as "1".
			return (RoleState)EnumFactory.Parse(METADATA_NAME, name);
        }

        public static RoleState ValueOf(string value)
        {
			return (RoleState)EnumFactory.ValueOf(METADATA_NAME, value);
        }

       	/// <summary>
        /// MetaData 名称常量
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.RoleState";
    }
}
