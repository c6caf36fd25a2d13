/*
 * Defines a fixed set of department node kinds as an enum-style class with three static instances.
 * Each instance has a name and a string value and is built under METADATA_NAME. Conversions and
 * lookups pass that same name to EnumFactory or the base item list, so it ties every lookup to
 * these items.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Enums;

namespace VALRELIO.Org.Entities
{
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
	[Serializable]
	[VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Org.DeptNodeType", (VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType)6)]
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
	public class DeptNodeType : VALRELIOEnum
	{
		public const string METADATA_NAME = "VALRELIO.Org.DeptNodeType";
		
		public static readonly DeptNodeType Common = new DeptNodeType("Common", "0");
		
		public static readonly DeptNodeType Position = new DeptNodeType("Position", "1");
		
		public static readonly DeptNodeType Dummy = new DeptNodeType("Dummy", "2");
		
		
		
		/// <summary>
		/// Private, so outside code cannot create further node kinds. The values "0", "1" and "2"
		/// are what ValueOf and the explicit string cast look up.
		/// </summary>
		private DeptNodeType(string name, string value) : 
				base(METADATA_NAME, name, value, false)
		{
		}
		
		protected DeptNodeType(SerializationInfo info, StreamingContext context) 
				:
			base(info, context)
		{
		}
		
		public static explicit operator DeptNodeType(string value)
		{
			return (DeptNodeType)VALRELIO.Runtime.DataObject.Enums.EnumFactory.ValueOf(METADATA_NAME, value);
		}
		
		/// <summary>
		/// Returns the value string, e.g. "2" for Dummy. A null argument throws
		/// NullReferenceException.
		/// </summary>
		public static explicit operator string(DeptNodeType e)
		{
			return e.Value;
		}

		public static DeptNodeType[] GetEnumItems()
		{
			return (DeptNodeType[])VALRELIO.Runtime.DataObject.Enums.VALRELIOEnum.InnerGetEnumItems(METADATA_NAME).ToArray(typeof(DeptNodeType));
		}
		
		/// <summary>
		/// Looks up by name, such as "Position". ValueOf and the explicit cast from string look up
		/// by value, such as "1".
		/// </summary>
		public static DeptNodeType Parser(string name)
		{
			return (DeptNodeType)VALRELIO.Runtime.DataObject.Enums.EnumFactory.Parse(METADATA_NAME, name);
		}
		
		public static DeptNodeType ValueOf(string value)
		{
			return (DeptNodeType)VALRELIO.Runtime.DataObject.Enums.EnumFactory.ValueOf(METADATA_NAME, value);
		}
	}
}
