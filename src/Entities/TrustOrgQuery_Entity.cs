/*
 * Carries one result row of the TrustOrgQuery metadata type: a department Id, name, code and
 * pinyin strings, full-path strings, a state, a node type, trust and sync codes, and platform Id,
 * name and code. Each property is a thin wrapper that reads and writes a named field through the
 * base class, keyed by its P_ constant in both getter and setter. The two enum properties go
 * through the untyped Get and Set and cast the result, while the rest use typed accessors.
 * EntityKey is rebuilt from Id on each read.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core;
namespace VALRELIO.Org.Entities
{
        /// <summary>
        /// As in the other entities, the attribute name, METADATA_NAME and the parameterless
        /// constructor's literal must be kept identical.
        /// </summary>
        [Serializable]
		[GeneratedAttribute()]
		[Version("1.0.0.0")]
        [Business("VALRELIO.Org.TrustOrgQuery", MetadataRuntimeType.SQLEntity)]
    public class TrustOrgQuery : SimpleEntity
    {
        #region Constants
        /// <summary>
        /// Id
        /// </summary>
        public const string P_Id = "Id";
        /// <summary>
        /// 部门Id
        /// </summary>
        public const string P_DeptId = "DeptId";
        /// <summary>
        /// 状态
        /// </summary>
        public const string P_State = "State";
        /// <summary>
        /// 名称
        /// </summary>
        public const string P_Name = "Name";
        /// <summary>
        /// 编码
        /// </summary>
        public const string P_Code = "Code";
        /// <summary>
        /// 拼音
        /// </summary>
        public const string P_PinYin = "PinYin";
        /// <summary>
        /// 简拼
        /// </summary>
        public const string P_JianPin = "JianPin";
        /// <summary>
        /// 全路径中文名
        /// </summary>
        public const string P_FullDeptName = "FullDeptName";
        /// <summary>
        /// 全路径Id
        /// </summary>
        public const string P_FullDeptId = "FullDeptId";
        /// <summary>
        /// 类型
        /// </summary>
        public const string P_NodeType = "NodeType";
        /// <summary>
        /// 可信状态
        /// </summary>
        public const string P_TrustState = "TrustState";
        /// <summary>
        /// 同步状态字段1：数据错误，2：数据冲突，3：同步完成，0：初始化
        /// </summary>
        public const string P_SyncState = "SyncState";
        /// <summary>
        /// 平台Id
        /// </summary>
        public const string P_PlatformId = "PlatformId";
        /// <summary>
        /// 平台名称
        /// </summary>
        public const string P_PlatformName = "PlatformName";
        /// <summary>
        /// 平台简称标识
        /// </summary>
        public const string P_PlatformCode = "PlatformCode";
        /// <summary>
        /// Metadata name
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.TrustOrgQuery";
        #endregion
        #region Constructors
        
        public TrustOrgQuery(string typeName)
            : base(typeName)
        {
        }
		
        public TrustOrgQuery()
            : base("VALRELIO.Org.TrustOrgQuery")
        {
        }
		
        protected TrustOrgQuery(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

        #region Override Methods
        /// <summary>
        /// The EntityKey of this entity instance
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                // A fresh key on each read that holds Id's value at that moment; compare keys by
                // value, not by reference.
                LongKey key = new LongKey(this.GetTypeName());
                key.Value = this.Id;
                return key;
            }
        }
        #endregion
		
        #region Property

        		
        /// <summary>
        /// Id
        /// </summary>
        public long Id
        {
            get { return this.GetLong(P_Id); }
            set { this.SetLong(P_Id, value); }
        }		
		
        /// <summary>
        /// 部门Id
        /// </summary>
        public long DeptId
        {
            // DeptId is a bare long rather than a Dept entity reference as in TrustOrg. Nothing
            // here loads or checks the department it names.
            get { return this.GetLong(P_DeptId); }
            set { this.SetLong(P_DeptId, value); }
        }		
		
        /// <summary>
        /// 状态
        /// </summary>
        public DeptState State
        {
            // The getter unboxes whatever Get returns straight to DeptState. A null field throws
            // NullReferenceException instead of giving a default, and a boxed value of another
            // numeric type throws InvalidCastException. The setter stores the enum boxed as given.
            get { return (DeptState)(this.Get(P_State)); }
            set { this.Set(P_State, value); }
        }		
		
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return this.GetString(P_Name); }
            set { this.SetString(P_Name, value); }
        }		
		
        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            get { return this.GetString(P_Code); }
            set { this.SetString(P_Code, value); }
        }		
		
        /// <summary>
        /// 拼音
        /// </summary>
        public string PinYin
        {
            get { return this.GetString(P_PinYin); }
            set { this.SetString(P_PinYin, value); }
        }		
		
        /// <summary>
        /// 简拼
        /// </summary>
        public string JianPin
        {
            get { return this.GetString(P_JianPin); }
            set { this.SetString(P_JianPin, value); }
        }		
		
        /// <summary>
        /// 全路径中文名
        /// </summary>
        public string FullDeptName
        {
            // FullDeptName and FullDeptId are set independently. This class does not keep them in
            // step with each other or with DeptId.
            get { return this.GetString(P_FullDeptName); }
            set { this.SetString(P_FullDeptName, value); }
        }		
		
        /// <summary>
        /// 全路径Id
        /// </summary>
        public string FullDeptId
        {
            // FullDeptId is a single string, not a list of Ids. Nothing here splits or validates
            // its contents.
            get { return this.GetString(P_FullDeptId); }
            set { this.SetString(P_FullDeptId, value); }
        }		
		
        /// <summary>
        /// 类型
        /// </summary>
        public DeptNodeType NodeType
        {
            // Follows the same unboxing rule as State: a null or mismatched boxed value in
            // NodeType makes the getter throw.
            get { return (DeptNodeType)(this.Get(P_NodeType)); }
            set { this.Set(P_NodeType, value); }
        }		
		
        /// <summary>
        /// 可信状态
        /// </summary>
        public int TrustState
        {
            // TrustState is a plain int with no range check in either direction.
            get { return this.GetInteger(P_TrustState); }
            set { this.SetInteger(P_TrustState, value); }
        }		
		
        /// <summary>
        /// 同步状态字段1：数据错误，2：数据冲突，3：同步完成，0：初始化
        /// </summary>
        public int SyncState
        {
            // No check here keeps the value within the codes its summary lists.
            get { return this.GetInteger(P_SyncState); }
            set { this.SetInteger(P_SyncState, value); }
        }		
		
        /// <summary>
        /// 平台Id
        /// </summary>
        public long PlatformId
        {
            // PlatformId, PlatformName and PlatformCode are three independent fields, and setting
            // one leaves the others untouched. A caller that changes the platform must set each of
            // them.
            get { return this.GetLong(P_PlatformId); }
            set { this.SetLong(P_PlatformId, value); }
        }		
		
        /// <summary>
        /// 平台名称
        /// </summary>
        public string PlatformName
        {
            get { return this.GetString(P_PlatformName); }
            set { this.SetString(P_PlatformName, value); }
        }		
		
        /// <summary>
        /// 平台简称标识
        /// </summary>
        public string PlatformCode
        {
            get { return this.GetString(P_PlatformCode); }
            set { this.SetString(P_PlatformCode, value); }
        }		
		

        #endregion
    }
}
