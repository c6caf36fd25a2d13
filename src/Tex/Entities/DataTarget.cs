/*
 * Entity linking a department id to a source platform id and a target platform id, each a long
 * read and written through GetLong and SetLong under its P_ constant.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
namespace VALRELIO.Org.Tex.Entities
{
    [BusinessAttribute(DataTarget.METADATA_NAME)]
    [Serializable]
	[Generated]
    [Version("1.0.0.0")]
    public class DataTarget:BaseEntity
    { 
        public const string P_Id = "Id";
        public const string P_DeptId = "DeptId";
        public const string P_SourcePlatformId = "SourcePlatformId";
        public const string P_TargetPlatformId = "TargetPlatformId";
		public const string METADATA_NAME = "VALRELIO.Org.Tex.DataTarget";
		
	    /// <summary>
	    /// Lets a caller or subclass supply a type name other than METADATA_NAME.
	    /// </summary>
	    public DataTarget(string typeName) :base(typeName){
		}

        public DataTarget() :base(METADATA_NAME){
		}


        /// <summary>
        /// Used when the Serializable entity is rebuilt from serialized data.
        /// </summary>
        protected DataTarget(SerializationInfo info, StreamingContext context) : base(info, context){}

		/// <summary>
		/// Builds a new LongKey on each read from the type name and the current Id. A key taken
		/// earlier keeps the Id value it copied.
		/// </summary>
		public LongKey EntityKey{
			get{
				LongKey key = new LongKey(this.GetTypeName());
				key.Value = this.Id;
				return key;
			}
		}
	    
		public Int64 Id{
			get{
				return this.GetLong(P_Id);
			}
			set{
				this.SetLong(P_Id,value);
			}
		} 
		public Int64 DeptId{
			get{
				return this.GetLong(P_DeptId);
			}
			set{
				this.SetLong(P_DeptId,value);
			}
		} 
		public Int64 SourcePlatformId{
			get{
				return this.GetLong(P_SourcePlatformId);
			}
			set{
				this.SetLong(P_SourcePlatformId,value);
			}
		} 
		public Int64 TargetPlatformId{
			get{
				return this.GetLong(P_TargetPlatformId);
			}
			set{
				this.SetLong(P_TargetPlatformId,value);
			}
		}    
    }
}
