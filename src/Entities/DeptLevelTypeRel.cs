/*
 * Defines a serializable link entity that pairs one DeptLevelType with one Dept and is identified
 * by LevelTypeRelId. Both ends are held as entity objects through GetEntity and SetEntity, not as
 * raw IDs. EntityKey builds a new LongKey from the type name and LevelTypeRelId on each read.
 */
using System;
using System.Runtime.Serialization;

using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{	
	[Serializable]
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
	[VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Org.DeptLevelTypeRel", (VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType)0)]
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
	public class DeptLevelTypeRel : BaseEntity 	
	{	
		/// <summary>
		/// Keys under which the base entity holds each property. The LevelType and Dept keys hold
		/// entity objects, not numbers.
		/// </summary>
		public const string P_LevelTypeRelId = "LevelTypeRelId";
		public const string P_LevelType = "LevelType";
		public const string P_Dept = "Dept";
		public const string METADATA_NAME = "VALRELIO.Org.DeptLevelTypeRel";
		
		public DeptLevelTypeRel(string typeName) : base(typeName)
		{
		}

		public DeptLevelTypeRel() : base("VALRELIO.Org.DeptLevelTypeRel")
		{
		}

		protected DeptLevelTypeRel(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		public LongKey EntityKey
		{
		    get
		    {
		    	LongKey key = new LongKey(base.TypeName);
		    	// The key follows LevelTypeRelId, not the ID of either linked entity, so two links
		    	// between the same pair still get separate keys when their LevelTypeRelId values
		    	// differ.
		    	key.Value = this.LevelTypeRelId;
		        return key;
		    }
		}
		
		
		/// <summary>
		/// 级别类型关联编号
		/// </summary>
		public long LevelTypeRelId
		{
		    get
		    {
		        return this.GetLong(P_LevelTypeRelId);
		    }
		    set
		    {
		        this.SetLong(P_LevelTypeRelId, value);
		    }
		}
		
		/// <summary>
		/// 级别类型
		/// </summary>
		public DeptLevelType LevelType
		{
		   get
		   {
		        // The stored object is cast back to DeptLevelType on read, and the setter names
		        // the type as the generic argument.
		        return (DeptLevelType)this.GetEntity(P_LevelType);
		   }
		   set
		   {
		        this.SetEntity<DeptLevelType>(P_LevelType, value);
		   }
		}
		
		/// <summary>
		/// 部门
		/// </summary>
		public Dept Dept
		{
		   get
		   {
		        return (Dept)this.GetEntity(P_Dept);
		   }
		   set
		   {
		        this.SetEntity<Dept>(P_Dept, value);
		   }
		}
	}
}
