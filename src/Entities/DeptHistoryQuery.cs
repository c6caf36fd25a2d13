/*
 * Holds a flat record with two groups of fields: history-side fields (DeptHstrId, Name, Code,
 * three parent ids, IsLeaf, OrderNum, NodeLevel, FullDeptId, State) and Dept-prefixed fields such
 * as DeptId, DeptName, DeptFullDeptName and DeptLastUpdateTime. Unlike DeptHistory, it inherits
 * from SimpleEntity and holds no entity references; every value is a scalar stored under its P_
 * constant through the typed accessors or the untyped Get/Set pair. EntityKey is built from
 * DeptHstrId, so the history id, not DeptId, identifies each record. Paired fields such as State
 * and DeptState sit in separate slots and are never copied into one another here.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 科室查询类
    /// </summary>
    [Serializable]
    [Business(DeptHistoryQuery.METADATA_NAME, MetadataRuntimeType.Jammy)]
    [Version("1.0.0.0")]
    [Generated]
    public class DeptHistoryQuery:SimpleEntity
    {
        #region const definition
        /// <summary>
        /// DeptHstrId property
        /// </summary>
        public const string P_DeptHstrId = "DeptHstrId";
        
        /// <summary>
        /// Name property
        /// </summary>
        public const string P_Name = "Name";
        
        /// <summary>
        /// Code property
        /// </summary>
        public const string P_Code = "Code";
        
        /// <summary>
        /// ParentNodeId property
        /// </summary>
        public const string P_ParentNodeId = "ParentNodeId";
        
        /// <summary>
        /// ParentHstrId property
        /// </summary>
        public const string P_ParentHstrId = "ParentHstrId";
        
        /// <summary>
        /// ParentDeptId property
        /// </summary>
        public const string P_ParentDeptId = "ParentDeptId";
        
        /// <summary>
        /// IsLeaf property
        /// </summary>
        public const string P_IsLeaf = "IsLeaf";
        
        /// <summary>
        /// OrderNum property
        /// </summary>
        public const string P_OrderNum = "OrderNum";
        
        /// <summary>
        /// NodeLevel property
        /// </summary>
        public const string P_NodeLevel = "NodeLevel";
        
        /// <summary>
        /// FullDeptId property
        /// </summary>
        public const string P_FullDeptId = "FullDeptId";
        
        /// <summary>
        /// State property
        /// </summary>
        public const string P_State = "State";
        
        /// <summary>
        /// DeptId property
        /// </summary>
        public const string P_DeptId = "DeptId";
        
        /// <summary>
        /// DeptParentNodeId property
        /// </summary>
        public const string P_DeptParentNodeId = "DeptParentNodeId";
        
        /// <summary>
        /// DeptParentDeptId property
        /// </summary>
        public const string P_DeptParentDeptId = "DeptParentDeptId";
        
        /// <summary>
        /// DeptName property
        /// </summary>
        public const string P_DeptName = "DeptName";
        
        /// <summary>
        /// DeptCode property
        /// </summary>
        public const string P_DeptCode = "DeptCode";
        
        /// <summary>
        /// DeptIndexCode property
        /// </summary>
        public const string P_DeptIndexCode = "DeptIndexCode";
        
        /// <summary>
        /// DeptFullDeptId property
        /// </summary>
        public const string P_DeptFullDeptId = "DeptFullDeptId";
        
        /// <summary>
        /// DeptFullDeptName property
        /// </summary>
        public const string P_DeptFullDeptName = "DeptFullDeptName";
        
        /// <summary>
        /// DeptState property
        /// </summary>
        public const string P_DeptState = "DeptState";
        
        /// <summary>
        /// DeptNodeType property
        /// </summary>
        public const string P_DeptNodeType = "DeptNodeType";
        
        /// <summary>
        /// DeptOrderNum property
        /// </summary>
        public const string P_DeptOrderNum = "DeptOrderNum";
        
        /// <summary>
        /// DeptLastUpdateTime property
        /// </summary>
        public const string P_DeptLastUpdateTime = "DeptLastUpdateTime";
        
        #endregion
        
        #region metadata name
        /// <summary>
        /// Metadata name is 'VALRELIO.Org.DeptHistoryQuery'
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.DeptHistoryQuery";
        
        #endregion
        
        #region ctor
        
        /// <summary>
        /// 使用自定义类型初始化实体类型的新实例
        /// </summary>
        /// <param name="typeName">类型名称</param>
        public DeptHistoryQuery(string typeName): base(typeName)
        {
            
        }
        
        /// <summary>
        /// 使用配置类型初始化实体类型的新实例
        /// </summary>
        public DeptHistoryQuery():base(METADATA_NAME)
        {
            
        }
        
        /// <summary>
        /// Initializes a new instance of the DeptHistoryQuery class.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected DeptHistoryQuery(SerializationInfo info, StreamingContext context): base(info, context)
        {
            
        }
        #endregion
        
        #region IEntityKey Members
        /// <summary>
        /// Has the same key shape as DeptHistory.EntityKey. A record whose DeptHstrId matches a
        /// DeptHistory row gives a key with the same Value, while the type-name part comes from
        /// this instance's TypeName.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                // A new LongKey is built on every read and never stored.
                LongKey key = new LongKey(this.TypeName);
                // DeptHstrId is the key value, even though DeptId is also present on this record.
                key.Value = this.DeptHstrId;
                return key;
            }
        }
        #endregion
        
        #region property define
        /// <summary>
        /// DeptHstrId
        /// </summary>
        public long DeptHstrId {
            get{
                    // Reads the history id that EntityKey also uses. Changing it changes this
                    // record's identity.
                    return this.GetLong(P_DeptHstrId);
            }
            set{
                    this.SetLong(P_DeptHstrId, value);
            }
        }
        
        /// <summary>
        /// Name
        /// </summary>
        public string Name {
            get{
                    // Name and DeptName are separate slots, "Name" and "DeptName". Filling one
                    // leaves the other unchanged.
                    return this.GetString(P_Name);
            }
            set{
                    this.SetString(P_Name, value);
            }
        }
        
        /// <summary>
        /// Code
        /// </summary>
        public string Code {
            get{
                    // Code and DeptCode are likewise independent. This class never fills one from
                    // the other.
                    return this.GetString(P_Code);
            }
            set{
                    this.SetString(P_Code, value);
            }
        }
        
        /// <summary>
        /// ParentNodeId
        /// </summary>
        public long ParentNodeId {
            get{
                    // ParentNodeId and DeptParentNodeId are stored apart, as are ParentDeptId and
                    // DeptParentDeptId. The same idea is recorded twice under different names.
                    return this.GetLong(P_ParentNodeId);
            }
            set{
                    this.SetLong(P_ParentNodeId, value);
            }
        }
        
        /// <summary>
        /// ParentHstrId
        /// </summary>
        public long ParentHstrId {
            get{
                    // ParentHstrId has no Dept-prefixed twin; it is the only field here that
                    // points at another history id.
                    return this.GetLong(P_ParentHstrId);
            }
            set{
                    this.SetLong(P_ParentHstrId, value);
            }
        }
        
        /// <summary>
        /// ParentDeptId
        /// </summary>
        public long ParentDeptId {
            get{
                    // ParentDeptId is a bare long. Its Dept-prefixed counterpart is read and
                    // written separately.
                    return this.GetLong(P_ParentDeptId);
            }
            set{
                    this.SetLong(P_ParentDeptId, value);
            }
        }
        
        /// <summary>
        /// IsLeaf
        /// </summary>
        public bool IsLeaf {
            get{
                    // IsLeaf is stored as given and is not worked out from the parent fields.
                    return this.GetBoolean(P_IsLeaf);
            }
            set{
                    this.SetBoolean(P_IsLeaf, value);
            }
        }
        
        /// <summary>
        /// OrderNum
        /// </summary>
        public int OrderNum {
            get{
                    // OrderNum and DeptOrderNum are two independent ints, so the two sides of the
                    // record can carry different orderings.
                    return this.GetInteger(P_OrderNum);
            }
            set{
                    this.SetInteger(P_OrderNum, value);
            }
        }
        
        /// <summary>
        /// NodeLevel
        /// </summary>
        public int NodeLevel {
            get{
                    // NodeLevel appears only on the history side; no Dept-prefixed level exists
                    // here.
                    return this.GetInteger(P_NodeLevel);
            }
            set{
                    this.SetInteger(P_NodeLevel, value);
            }
        }
        
        /// <summary>
        /// FullDeptId
        /// </summary>
        public string FullDeptId {
            get{
                    // FullDeptId and DeptFullDeptId are separate strings. Neither is built or
                    // parsed in this class.
                    return this.GetString(P_FullDeptId);
            }
            set{
                    this.SetString(P_FullDeptId, value);
            }
        }
        
        /// <summary>
        /// State
        /// </summary>
        public DeptState State {
            get{
                    // The cast needs a DeptState in the "State" slot. DeptState below has the same
                    // enum type but a separate slot.
                    return (DeptState)this.Get(P_State);
            }
            set{
                    this.Set(P_State, value);
            }
        }
        
        /// <summary>
        /// DeptId
        /// </summary>
        public long DeptId {
            get{
                    // DeptId is the only department identifier on this record, because the class
                    // holds no Dept entity reference.
                    return this.GetLong(P_DeptId);
            }
            set{
                    this.SetLong(P_DeptId, value);
            }
        }
        
        /// <summary>
        /// DeptParentNodeId
        /// </summary>
        public long DeptParentNodeId {
            get{
                    // Has no check tying this value to ParentNodeId above.
                    return this.GetLong(P_DeptParentNodeId);
            }
            set{
                    this.SetLong(P_DeptParentNodeId, value);
            }
        }
        
        /// <summary>
        /// DeptParentDeptId
        /// </summary>
        public long DeptParentDeptId {
            get{
                    // Stored under "DeptParentDeptId", separate from "ParentDeptId".
                    return this.GetLong(P_DeptParentDeptId);
            }
            set{
                    this.SetLong(P_DeptParentDeptId, value);
            }
        }
        
        /// <summary>
        /// DeptName
        /// </summary>
        public string DeptName {
            get{
                    // Department name, independent of Name above.
                    return this.GetString(P_DeptName);
            }
            set{
                    this.SetString(P_DeptName, value);
            }
        }
        
        /// <summary>
        /// DeptCode
        /// </summary>
        public string DeptCode {
            get{
                    // Department code, independent of Code above.
                    return this.GetString(P_DeptCode);
            }
            set{
                    this.SetString(P_DeptCode, value);
            }
        }
        
        /// <summary>
        /// DeptIndexCode
        /// </summary>
        public string DeptIndexCode {
            get{
                    // The only index-code field here. The history-side IndexCode that DeptHistory
                    // has does not appear in this class.
                    return this.GetString(P_DeptIndexCode);
            }
            set{
                    this.SetString(P_DeptIndexCode, value);
            }
        }
        
        /// <summary>
        /// DeptFullDeptId
        /// </summary>
        public string DeptFullDeptId {
            get{
                    // Department full-path string, separate from FullDeptId on the history side.
                    return this.GetString(P_DeptFullDeptId);
            }
            set{
                    this.SetString(P_DeptFullDeptId, value);
            }
        }
        
        /// <summary>
        /// DeptFullDeptName
        /// </summary>
        public string DeptFullDeptName {
            get{
                    // Has no history-side counterpart in this class and is stored as given.
                    return this.GetString(P_DeptFullDeptName);
            }
            set{
                    this.SetString(P_DeptFullDeptName, value);
            }
        }
        
        /// <summary>
        /// DeptState
        /// </summary>
        public DeptState DeptState {
            get{
                    // Same cast rule as State: the "DeptState" slot must hold a DeptState, or the
                    // cast throws InvalidCastException.
                    return (DeptState)this.Get(P_DeptState);
            }
            set{
                    this.Set(P_DeptState, value);
            }
        }
        
        /// <summary>
        /// DeptNodeType
        /// </summary>
        public DeptNodeType DeptNodeType {
            get{
                    // The only node-type field here. The history-side NodeType from DeptHistory
                    // has no counterpart in this class.
                    return (DeptNodeType)this.Get(P_DeptNodeType);
            }
            set{
                    this.Set(P_DeptNodeType, value);
            }
        }
        
        /// <summary>
        /// DeptOrderNum
        /// </summary>
        public int DeptOrderNum {
            get{
                    // Department-side order number, independent of OrderNum.
                    return this.GetInteger(P_DeptOrderNum);
            }
            set{
                    this.SetInteger(P_DeptOrderNum, value);
            }
        }
        
        /// <summary>
        /// DeptLastUpdateTime
        /// </summary>
        public DateTime DeptLastUpdateTime {
            get{
                    // The only DateTime field on this record. The StartTime and EndTime pair from
                    // DeptHistory is not carried here.
                    return this.GetDateTime(P_DeptLastUpdateTime);
            }
            set{
                    this.SetDateTime(P_DeptLastUpdateTime, value);
            }
        }
        
        #endregion
        

        
        #region associations
        #endregion
    }
    

}
