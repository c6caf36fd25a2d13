/*
 * RoleAttr is a name/value pair: Attr and Value are both strings read and written through the
 * SimpleEntity base under the keys in P_Attr and P_Value. Unlike the other role classes, it is
 * registered as a Provider rather than an Entity and has no EntityKey.
 */
using System;
using System.Text;
using VALRELIO.Runtime.DataObject.Assemble;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;



namespace VALRELIO.Org.Entities
{
    [Serializable]
    [GeneratedAttribute()]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.RoleAttr", MetadataRuntimeType.Provider)]
    public class RoleAttr : SimpleEntity
    {
        public const string P_Attr = "Attr";
        public const string P_Value = "Value";
        public const string METADATA_NAME = "VALRELIO.Org.RoleAttr";

        public RoleAttr(string typeName) : base(typeName) { }
        public RoleAttr() : base("VALRELIO.Org.RoleAttr") { }
        /// <summary>
        /// Passes the serialized state to the SimpleEntity base unchanged.
        /// </summary>
        protected RoleAttr(SerializationInfo info, StreamingContext context) : base(info,context) { }

        public System.String Attr
        {
            get { return this.GetString(P_Attr); }
	    set { this.SetString(P_Attr, value); }
        }

        public System.String Value
        {
            get { return this.GetString(P_Value); }
	    set { this.SetString(P_Value, value); }
        }

    }
}
