/*
 * Flat entity repeating the department fields of Dept and adding ViewTypeCode, PlatformName,
 * PlatformCode and PlatformId in the same row. In Dept, ViewTypeCode and PlatformId are reachable
 * only through the nested DeptGroup. It derives from SimpleEntity instead of BaseEntity but uses
 * the same GetLong, GetString and GetInteger accessors keyed by P_ constants, and has no nested
 * entity properties.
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
    [BusinessAttribute(DeptQuery.METADATA_NAME)]
    [Version("1.0.0.0")]
    public class DeptQuery:SimpleEntity
    { 
        public const string P_Id = "Id";
        public const string P_DeptId = "DeptId";
        public const string P_FullDeptId = "FullDeptId";
        public const string P_DeptParentId = "DeptParentId";
        public const string P_DeptParentCode = "DeptParentCode";
        public const string P_DeptName = "DeptName";
        public const string P_DeptCode = "DeptCode";
        public const string P_NodeType = "NodeType";
        public const string P_NodeLevel = "NodeLevel";
        public const string P_PinYin = "PinYin";
        public const string P_JianPin = "JianPin";
        /// <summary>
        /// Holds the view-type code directly, in place of the DeptGroup child used by Dept.
        /// </summary>
        public const string P_ViewTypeCode = "ViewTypeCode";
        public const string P_State = "State";
        /// <summary>
        /// PlatformName and PlatformCode have no counterpart on DeptGroup, which carries only
        /// PlatformId.
        /// </summary>
        public const string P_PlatformName = "PlatformName";
        public const string P_PlatformCode = "PlatformCode";
        public const string P_PlatformId = "PlatformId";
		public const string METADATA_NAME = "VALRELIO.Org.Tex.DeptQuery";
		
	    public DeptQuery(string typeName) :base(typeName){
		}

        public DeptQuery() :base(METADATA_NAME){
		}


        protected DeptQuery(SerializationInfo info, StreamingContext context) : base(info, context){}

		/// <summary>
		/// A new LongKey is made from the type name and Id on every read.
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
		public String FullDeptId{
			get{
				return this.GetString(P_FullDeptId);
			}
			set{
				this.SetString(P_FullDeptId,value);
			}
		} 
		public Int64 DeptParentId{
			get{
				return this.GetLong(P_DeptParentId);
			}
			set{
				this.SetLong(P_DeptParentId,value);
			}
		} 
		public String DeptParentCode{
			get{
				return this.GetString(P_DeptParentCode);
			}
			set{
				this.SetString(P_DeptParentCode,value);
			}
		} 
		public String DeptName{
			get{
				return this.GetString(P_DeptName);
			}
			set{
				this.SetString(P_DeptName,value);
			}
		} 
		public String DeptCode{
			get{
				return this.GetString(P_DeptCode);
			}
			set{
				this.SetString(P_DeptCode,value);
			}
		} 
		public String NodeType{
			get{
				return this.GetString(P_NodeType);
			}
			set{
				this.SetString(P_NodeType,value);
			}
		} 
		/// <summary>
		/// Int32 like Dept.NodeLevel, read through GetInteger.
		/// </summary>
		public Int32 NodeLevel{
			get{
				return this.GetInteger(P_NodeLevel);
			}
			set{
				this.SetInteger(P_NodeLevel,value);
			}
		} 
		public String PinYin{
			get{
				return this.GetString(P_PinYin);
			}
			set{
				this.SetString(P_PinYin,value);
			}
		} 
		public String JianPin{
			get{
				return this.GetString(P_JianPin);
			}
			set{
				this.SetString(P_JianPin,value);
			}
		} 
		/// <summary>
		/// Plain string copy. Setting it changes only this row's value.
		/// </summary>
		public String ViewTypeCode{
			get{
				return this.GetString(P_ViewTypeCode);
			}
			set{
				this.SetString(P_ViewTypeCode,value);
			}
		} 
		public String State{
			get{
				return this.GetString(P_State);
			}
			set{
				this.SetString(P_State,value);
			}
		} 
		public String PlatformName{
			get{
				return this.GetString(P_PlatformName);
			}
			set{
				this.SetString(P_PlatformName,value);
			}
		} 
		public String PlatformCode{
			get{
				return this.GetString(P_PlatformCode);
			}
			set{
				this.SetString(P_PlatformCode,value);
			}
		} 
		/// <summary>
		/// Long, matching the type of DeptGroup.PlatformId.
		/// </summary>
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
