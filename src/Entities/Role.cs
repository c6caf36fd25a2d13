/*
 * Role is a business entity in which every property is a typed view over a value that the
 * BaseEntity base class stores by name, and each name comes from one of the P_ constants. Scalar
 * values go through typed GetX/SetX pairs. Linked entities go through GetEntity/SetEntity, and the
 * member list goes through GetList. EntityKey wraps RoleId in a LongKey tagged with the entity's
 * type name. The class attributes register it under the same name that METADATA_NAME and the
 * parameterless constructor use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VALRELIO.Runtime.DataObject.Composition;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Assemble;
using VALRELIO.Runtime.DataObject.Extensions;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Filter;
using VALRELIO.Runtime.DataObject.Expression;
using VALRELIO.Runtime.DataObject.Service;
using VALRELIO.Runtime.Biz.Data;



namespace VALRELIO.Org.Entities
{
    [Serializable]
    [BusinessAttribute("VALRELIO.Org.Role", MetadataRuntimeType.Entity)]
    [Version("1.0.0.0")]
    [Generated]
    public class Role : BaseEntity
    {
        /// <summary>
        /// Each getter and setter passes its constant to the base class, so the key a value is
        /// stored under is the constant's string, not the C# property name. Changing one of these
        /// strings changes which stored entry the property reads and writes.
        /// </summary>
        public const string P_RoleId = "RoleId";
        public const string P_Name = "Name";
        public const string P_OrderNum = "OrderNum";
        public const string P_AuthValidOnly = "AuthValidOnly";
        public const string P_RoleGroup = "RoleGroup";
        public const string P_RootRoleGroup = "RootRoleGroup";
        public const string P_State = "State";
        public const string P_CreateTime = "CreateTime";
        public const string P_LastUpdateTime = "LastUpdateTime";
        public const string P_CacheState = "CacheState";
        public const string P_AttrType = "AttrType";
        public const string P_DeptSqlSegment = "DeptSqlSegment";
        public const string P_PostSqlSegment = "PostSqlSegment";
        public const string P_UserSqlSegment = "UserSqlSegment";
        public const string P_FullGroupId = "FullGroupId";
        public const string P_Code = "Code";
        public const string P_PinYin = "PinYin";
        public const string P_JianPin = "JianPin";
        public const string P_MemberDefine = "MemberDefine";
        public const string P_IncludeChild = "IncludeChild";
        public const string P_IncludeInstances = "IncludeInstances";
        public const string P_IncludeDeptAttr = "IncludeDeptAttr";
        public const string P_IncludePostAttr = "IncludePostAttr";
        public const string P_IncludeUserAttr = "IncludeUserAttr";
        public const string P_RoleInstances = "RoleInstances";
        public const string P_RoleDefine = "RoleDefine";
        /// <summary>
        /// This is the same text as the name in the BusinessAttribute and in the parameterless
        /// constructor. The three are separate literals, so renaming one means renaming all of
        /// them.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.Role";

        /// <summary>
        /// Passes the caller's type name to the base class in place of METADATA_NAME.
        /// </summary>
        public Role(string typeName) : base(typeName) { }
        public Role() : base("VALRELIO.Org.Role") { }
        /// <summary>
        /// The serialization constructor hands the SerializationInfo and context straight to the
        /// base class, so any state rebuilt from them is handled there.
        /// </summary>
        protected Role(SerializationInfo info, StreamingContext context) : base(info,context) { }

	/// <summary>
	/// Builds a new LongKey on each read from the current type name and RoleId. RoleId is an Int64
	/// copied into Value, so a key taken earlier keeps the old id if RoleId changes later. For
	/// example, with RoleId 42 the key holds the type name and 42.
	/// </summary>
	public LongKey EntityKey
	{
	    get
	    {
		LongKey lk = new LongKey(this.GetTypeName());
		lk.Value = this.RoleId;    
		return lk;
	    }
	}
        public System.Int64 RoleId
        {
            get { return this.GetLong(P_RoleId); }
	    set { this.SetLong(P_RoleId, value); }
        }

        public System.String Name
        {
            get { return this.GetString(P_Name); }
	    set { this.SetString(P_Name, value); }
        }

        public System.Int32 OrderNum
        {
            get { return this.GetInteger(P_OrderNum); }
	    set { this.SetInteger(P_OrderNum, value); }
        }

        /// <summary>
        /// Stored as a Boolean, unlike the Include* members below, which are Int32.
        /// </summary>
        public System.Boolean AuthValidOnly
        {
            get { return this.GetBoolean(P_AuthValidOnly); }
	    set { this.SetBoolean(P_AuthValidOnly, value); }
        }

        /// <summary>
        /// RoleGroup and RootRoleGroup share a type but use separate keys, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public VALRELIO.Org.Entities.RoleGroup RoleGroup
        {
            get { return (VALRELIO.Org.Entities.RoleGroup)this.GetEntity(P_RoleGroup); }
	    set { this.SetEntity<VALRELIO.Org.Entities.RoleGroup>(P_RoleGroup, value); }
        }

        public VALRELIO.Org.Entities.RoleGroup RootRoleGroup
        {
            get { return (VALRELIO.Org.Entities.RoleGroup)this.GetEntity(P_RootRoleGroup); }
	    set { this.SetEntity<VALRELIO.Org.Entities.RoleGroup>(P_RootRoleGroup, value); }
        }

        public VALRELIO.Org.Entities.RoleState State
        {
            // The stored value is unboxed to RoleState by a direct cast. Whatever was stored under
            // P_State must unbox to that enum, or the getter throws InvalidCastException.
            get { return (VALRELIO.Org.Entities.RoleState)this.Get(P_State); }
	    set { this.Set(P_State, value); }
        }

        public System.DateTime CreateTime
        {
            get { return this.GetDateTime(P_CreateTime); }
	    set { this.SetDateTime(P_CreateTime, value); }
        }

        public System.DateTime LastUpdateTime
        {
            get { return this.GetDateTime(P_LastUpdateTime); }
	    set { this.SetDateTime(P_LastUpdateTime, value); }
        }

        public System.Int32 CacheState
        {
            get { return this.GetInteger(P_CacheState); }
	    set { this.SetInteger(P_CacheState, value); }
        }

        public System.Int32 AttrType
        {
            get { return this.GetInteger(P_AttrType); }
	    set { this.SetInteger(P_AttrType, value); }
        }

        public System.String DeptSqlSegment
        {
            get { return this.GetString(P_DeptSqlSegment); }
	    set { this.SetString(P_DeptSqlSegment, value); }
        }

        public System.String PostSqlSegment
        {
            get { return this.GetString(P_PostSqlSegment); }
	    set { this.SetString(P_PostSqlSegment, value); }
        }

        public System.String UserSqlSegment
        {
            get { return this.GetString(P_UserSqlSegment); }
	    set { this.SetString(P_UserSqlSegment, value); }
        }

        public System.String FullGroupId
        {
            get { return this.GetString(P_FullGroupId); }
	    set { this.SetString(P_FullGroupId, value); }
        }

        public System.String Code
        {
            get { return this.GetString(P_Code); }
	    set { this.SetString(P_Code, value); }
        }

        public System.String PinYin
        {
            get { return this.GetString(P_PinYin); }
	    set { this.SetString(P_PinYin, value); }
        }

        public System.String JianPin
        {
            get { return this.GetString(P_JianPin); }
	    set { this.SetString(P_JianPin, value); }
        }

        public System.String MemberDefine
        {
            get { return this.GetString(P_MemberDefine); }
	    set { this.SetString(P_MemberDefine, value); }
        }

        /// <summary>
        /// The Include* members are Int32 rather than Boolean, so the type does not limit them to
        /// two values.
        /// </summary>
        public System.Int32 IncludeChild
        {
            get { return this.GetInteger(P_IncludeChild); }
	    set { this.SetInteger(P_IncludeChild, value); }
        }

        public System.Int32 IncludeInstances
        {
            get { return this.GetInteger(P_IncludeInstances); }
	    set { this.SetInteger(P_IncludeInstances, value); }
        }

        public System.Int32 IncludeDeptAttr
        {
            get { return this.GetInteger(P_IncludeDeptAttr); }
	    set { this.SetInteger(P_IncludeDeptAttr, value); }
        }

        public System.Int32 IncludePostAttr
        {
            get { return this.GetInteger(P_IncludePostAttr); }
	    set { this.SetInteger(P_IncludePostAttr, value); }
        }

        public System.Int32 IncludeUserAttr
        {
            get { return this.GetInteger(P_IncludeUserAttr); }
	    set { this.SetInteger(P_IncludeUserAttr, value); }
        }

        /// <summary>
        /// This property is read-only because there is no setter, so members are changed by editing
        /// the list that GetList returns. Casting through object makes the conversion a runtime
        /// check, so it throws InvalidCastException if the stored list does not implement
        /// IList&lt;CommonOrgObject&gt;.
        /// </summary>
        public IList<VALRELIO.Org.Entities.CommonOrgObject> RoleInstances
        {
            get { return (IList<VALRELIO.Org.Entities.CommonOrgObject>)(object)GetList(P_RoleInstances); }
        }

        /// <summary>
        /// RoleDefine is a linked RoleEditConditions entity stored under its own key, separate from
        /// the MemberDefine string.
        /// </summary>
        public VALRELIO.Org.Entities.RoleEditConditions RoleDefine
        {
            get { return (VALRELIO.Org.Entities.RoleEditConditions)this.GetEntity(P_RoleDefine); }
	    set { this.SetEntity<VALRELIO.Org.Entities.RoleEditConditions>(P_RoleDefine, value); }
        }

    }
}
