/*
 * RoleAttrBizType links a role id to a business type id. Each is stored as an Int64 through the
 * BaseEntity accessors under its P_ constant. EntityKey wraps the row's own Id, not RoleId, so two
 * rows for the same role have different keys.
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
    [Business("VALRELIO.Org.RoleAttrBizType", MetadataRuntimeType.Entity)]
    public class RoleAttrBizType : BaseEntity
    {
        public const string P_Id = "Id";
        public const string P_RoleId = "RoleId";
        public const string P_BizTypeId = "BizTypeId";
        public const string METADATA_NAME = "VALRELIO.Org.RoleAttrBizType";

        public RoleAttrBizType(string typeName) : base(typeName) { }
        public RoleAttrBizType() : base("VALRELIO.Org.RoleAttrBizType") { }
        protected RoleAttrBizType(SerializationInfo info, StreamingContext context) : base(info,context) { }

	/// <summary>
	/// Built fresh on each read from TypeName and Id. For example, with Id 7 the key carries the
	/// type name and 7.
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
        /// A plain Int64; nothing in this class checks that it names an existing business type.
        /// </summary>
        public System.Int64 BizTypeId
        {
            get { return this.GetLong(P_BizTypeId); }
	    set { this.SetLong(P_BizTypeId, value); }
        }

    }
}
