/*
 * Group entity tying a text view-type code and a platform id to its own Id. Dept holds one as a
 * nested entity, and its properties read and write through the base entity under the P_ constants.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
namespace VALRELIO.Org.Tex.Entities
{
	[Generated]
    [Serializable]
    [BusinessAttribute(DeptGroup.METADATA_NAME)]
    [Version("1.0.0.0")]
    public class DeptGroup:BaseEntity
    { 
        public const string P_Id = "Id";
        public const string P_ViewTypeCode = "ViewTypeCode";
        public const string P_PlatformId = "PlatformId";
		public const string METADATA_NAME = "VALRELIO.Org.Tex.DeptGroup";
		
	    public DeptGroup(string typeName) :base(typeName){
		}

        public DeptGroup() :base(METADATA_NAME){
		}


        protected DeptGroup(SerializationInfo info, StreamingContext context) : base(info, context){}

		/// <summary>
		/// Recomputed on each read from the type name and Id.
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
		/// <summary>
		/// The view type is kept as a string code, not a numeric id.
		/// </summary>
		public String ViewTypeCode{
			get{
				return this.GetString(P_ViewTypeCode);
			}
			set{
				this.SetString(P_ViewTypeCode,value);
			}
		} 
		public Int64 PlatformId{
			get{
				return this.GetLong(P_PlatformId);
			}
			set{
				this.SetLong(P_PlatformId,value);
			}
		}    
    }
}
