/*
 * Defines a serializable level-type entity. Each property reads and writes the base entity's store
 * through typed Get and Set helpers, keyed by its own string constant. Id also supplies the entity
 * key.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{	
	[Serializable]
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
	[VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Org.DeptLevelType", (VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType)0)]
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
	public class DeptLevelType : BaseEntity 	
	{	
		/// <summary>
		/// Each constant is the key its property passes to the base getters and setters. Changing a
		/// string here moves that property's value to a different key.
		/// </summary>
		public const string P_Id = "Id";
		public const string P_Value = "Value";
		public const string P_Code = "Code";
		public const string P_State = "State";
		public const string P_OrId = "OrId";
		public const string METADATA_NAME = "VALRELIO.Org.DeptLevelType";
		
		public DeptLevelType(string typeName) : base(typeName)
		{
		}

		/// <summary>
		/// Passes the same string as METADATA_NAME. The other public constructor lets a caller
		/// supply a different type name.
		/// </summary>
		public DeptLevelType() : base("VALRELIO.Org.DeptLevelType")
		{
		}

		/// <summary>
		/// Deserialization constructor for the [Serializable] entity; it hands the stored data to
		/// the base class.
		/// </summary>
		protected DeptLevelType(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		public LongKey EntityKey
		{
		    get
		    {
		    	// A new LongKey is built on every read. With Id 5, a key taken now keeps 5 even if
		    	// Id is later set to 9, so read EntityKey only after Id is set.
		    	LongKey key = new LongKey(base.TypeName);
		    	key.Value = this.Id;
		        return key;
		    }
		}
		
		
		/// <summary>
		/// 级别类型编号
		/// </summary>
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
		
		/// <summary>
		/// 级别类型值
		/// </summary>
		public string Value
		{
		    get
		    {
		        return this.GetString(P_Value);
		    }
		    set
		    {
		        this.SetString(P_Value, value);
		    }
		}
		
		/// <summary>
		/// 级别类型编码
		/// </summary>
		public string Code
		{
		    get
		    {
		        return this.GetString(P_Code);
		    }
		    set
		    {
		        this.SetString(P_Code, value);
		    }
		}
		
		/// <summary>
		/// 状态
		/// </summary>
		public LevelState State
		{
		    get
		    {
		        return (LevelState)this.Get(P_State);
		    }
		    set
		    {
		        this.Set(P_State, value);
		    }
		}
		
		/// <summary>
		/// 关系表大量写入时的关联字段
		/// </summary>
		public string OrId
		{
		    get
		    {
		        return this.GetString(P_OrId);
		    }
		    set
		    {
		        this.SetString(P_OrId, value);
		    }
		}
	}
}
