/*
 * Defines a closed set of two role group states as VALRELIOEnum items: Normal with value "0" and
 * Stop with value "1". The private constructor stops outside code from creating more items, and
 * every lookup goes through EnumFactory keyed by METADATA_NAME, the same name each item passes to
 * its base constructor.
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
    /// RoleGroupState
    /// </summary>
    [Serializable]
	[Generated]
	[Business(METADATA_NAME, MetadataRuntimeType.Enum)]
	[Version("1.0.0.0")]
    public class RoleGroupState : VALRELIOEnum
    {
        public static readonly RoleGroupState Normal = new RoleGroupState("Normal", "0");
        public static readonly RoleGroupState Stop = new RoleGroupState("Stop", "1");

        private RoleGroupState(string name, string value):base(METADATA_NAME, name, value, false)
        {
        }

        protected RoleGroupState(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Looks up by value, not by name: (RoleGroupState)"1" asks EnumFactory for value "1" under
        /// this type's metadata name, whereas Parser("Stop") looks up by name.
        /// </summary>
        public static explicit operator RoleGroupState(string value)
        {
			return (RoleGroupState)EnumFactory.ValueOf(METADATA_NAME, value);
        }
        
        /// <summary>
        /// Returns the value code, so (string)RoleGroupState.Stop gives "1"; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public static explicit operator string(RoleGroupState e)
        {
			return e.Value;
        }

        public static RoleGroupState[] GetEnumItems()
        {
			return (RoleGroupState[])VALRELIOEnum.InnerGetEnumItems(METADATA_NAME).ToArray(typeof(RoleGroupState));
        }

        public static RoleGroupState Parser(string name)
        {
			return (RoleGroupState)EnumFactory.Parse(METADATA_NAME, name);
        }

        public static RoleGroupState ValueOf(string value)
        {
			return (RoleGroupState)EnumFactory.ValueOf(METADATA_NAME, value);
        }

       	/// <summary>
        /// MetaData 名称常量
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.RoleGroupState";
    }
}
