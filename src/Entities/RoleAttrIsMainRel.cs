/*
 * RoleAttrIsMainRel stores a role id together with an IsMainRel value, both kept by the BaseEntity
 * base under the P_ constants. EntityKey is built from the row's own Id, not from RoleId, so each
 * row of the same role has its own key.
 */
using System;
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
    [Business("VALRELIO.Org.RoleAttrIsMainRel", MetadataRuntimeType.Entity)]
    public class RoleAttrIsMainRel : BaseEntity
    {
        public const string P_Id = "Id";
        public const string P_RoleId = "RoleId";
        public const string P_IsMainRel = "IsMainRel";
        public const string METADATA_NAME = "VALRELIO.Org.RoleAttrIsMainRel";

        public RoleAttrIsMainRel(string typeName) : base(typeName) { }
        public RoleAttrIsMainRel() : base("VALRELIO.Org.RoleAttrIsMainRel") { }
        protected RoleAttrIsMainRel(SerializationInfo info, StreamingContext context) : base(info,context) { }

	/// <summary>
	/// Returns a new LongKey per read, made from TypeName and the current Id. For example, Id 5
	/// yields a key holding the type name and 5.
	/// </summary>
	public LongKey EntityKey
	{
	    get
	    {
		LongKey lk = new LongKey(this.TypeName);
		lk.Value = this.Id;    
		return lk;
	    }
	}
        public System.Int64 Id
        {
            get { return this.GetLong(P_Id); }
	    set { this.SetLong(P_Id, value); }
        }

        public System.Int64 RoleId
        {
            get { return this.GetLong(P_RoleId); }
	    set { this.SetLong(P_RoleId, value); }
        }

        /// <summary>
        /// An Int32 rather than a Boolean, so any integer can be set here.
        /// </summary>
        public System.Int32 IsMainRel
        {
            get { return this.GetInteger(P_IsMainRel); }
	    set { this.SetInteger(P_IsMainRel, value); }
        }

    }
}
