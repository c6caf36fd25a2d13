#region Using Directives

using System;
using System.Data;

using VALRELIO.Runtime.Core.Factory;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Serialization;

using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

#endregion

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 视图类型. 继承自<see cref="BaseEntity"/>
    /// </summary>
	[Serializable()]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.ViewType", MetadataRuntimeType.Entity)]
	public  class ViewType : BaseEntity
	{
        #region ctors

		/// <summary>
		/// Initializes a new instance of the <see cref="VALRELIO.Org.ViewType"/> class.
		/// </summary>
		/// <param name="typeName">元数据名</param>
		public ViewType(string typeName) : base(typeName) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VALRELIO.Org.ViewType"/> class.
        /// </summary>
		public ViewType() : base("VALRELIO.Org.ViewType") {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ViewType"/> class.
        /// </summary>
		/// <param name="info">序列化信息.</param>
		/// <param name="context">序列化上下文.</param>
        protected ViewType(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context){}
		#endregion
		#region public methods
		/// <summary>
		/// 返回实体键.
		/// </summary>
        public LongKey EntityKey
        {
            get{
              // Uses TypeName, so the key carries the name given to the constructor; the
              // parameterless constructor gives "VALRELIO.Org.ViewType". A fresh key is built from
              // Id on each read.
              LongKey key = new LongKey( this.TypeName );
              key.Value = this.Id;
              return key;
            }
        }

		#endregion
		#region Properties
		/// <summary>
		/// Constant for Id
		/// </summary>
		public const string P_Id = "Id";
		/// <summary>
		/// Constant for Value
		/// </summary>
		public const string P_Value = "Value";
		/// <summary>
		/// Constant for Code
		/// </summary>
		public const string P_Code = "Code";

		/// <summary>
		/// Type name for the entity type VALRELIO.Org.ViewType.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.ViewType";
        
		/// <summary>
		/// Id
		/// </summary>
		public long Id
		{
			get
			{ 
				// P_Id and METADATA_NAME are public const, so other assemblies copy their text at
				// compile time and must be rebuilt if it changes.
				return this.GetLong(P_Id) ;
			}
			set
			{ 
				this.SetLong(P_Id, value);               
			}
		}
        
		/// <summary>
		/// 视图
		/// </summary>
		public string Value
		{
			get
			{ 
				// Value and Code are separate strings, and nothing here checks one against the
				// other.
				return this.GetString(P_Value) ;
			}
			set
			{ 
				this.SetString(P_Value, value);               
			}
		}
        
		/// <summary>
		/// 编码
		/// </summary>
		public string Code
		{
			get
			{ 
				return this.GetString(P_Code) ;
			}
			set
			{ 
				this.SetString(P_Code, value);               
			}
		}
		#endregion		
	}
}
