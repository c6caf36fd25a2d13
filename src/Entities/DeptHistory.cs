/*
 * Holds one history row for a department: its name, code, index code and DeptState, a StartTime
 * and EndTime, tree fields (three parent ids, IsLeaf, NodeType, NodeLevel, FullDeptId), three
 * foreign ids stored as bare longs, and a Dept entity reference. Every field goes through the
 * base-class accessors under its P_ constant. Enums use the untyped Get/Set pair with a cast, and
 * the Dept reference uses GetEntity and SetEntity. EntityKey comes from DeptHstrId, so several
 * rows about one department each keep their own key. The class only stores values; it never
 * derives one field from another or checks them against each other.
 */
using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 句柄类DeptHistory
    /// </summary>
    [Serializable]
    [Business(DeptHistory.METADATA_NAME, MetadataRuntimeType.Jammy)]
    [Version("1.0.0.0")]
    [Generated]
    public class DeptHistory:BaseEntity
    {
        #region const definition
        /// <summary>
        /// DeptHstrId property
        /// </summary>
        public const string P_DeptHstrId = "DeptHstrId";
        
        /// <summary>
        /// DeptGroupId property
        /// </summary>
        public const string P_DeptGroupId = "DeptGroupId";
        
        /// <summary>
        /// UnitId property
        /// </summary>
        public const string P_UnitId = "UnitId";
        
        /// <summary>
        /// DeptUnitId property
        /// </summary>
        public const string P_DeptUnitId = "DeptUnitId";
        
        /// <summary>
        /// ParentNodeId property
        /// </summary>
        public const string P_ParentNodeId = "ParentNodeId";
        
        /// <summary>
        /// ParentDeptId property
        /// </summary>
        public const string P_ParentDeptId = "ParentDeptId";
        
        /// <summary>
        /// ParentHstrId property
        /// </summary>
        public const string P_ParentHstrId = "ParentHstrId";
        
        /// <summary>
        /// Name property
        /// </summary>
        public const string P_Name = "Name";
        
        /// <summary>
        /// Code property
        /// </summary>
        public const string P_Code = "Code";
        
        /// <summary>
        /// IndexCode property
        /// </summary>
        public const string P_IndexCode = "IndexCode";
        
        /// <summary>
        /// State property
        /// </summary>
        public const string P_State = "State";
        
        /// <summary>
        /// StartTime property
        /// </summary>
        public const string P_StartTime = "StartTime";
        
        /// <summary>
        /// EndTime property
        /// </summary>
        public const string P_EndTime = "EndTime";
        
        /// <summary>
        /// OrderNum property
        /// </summary>
        public const string P_OrderNum = "OrderNum";
        
        /// <summary>
        /// IsLeaf property
        /// </summary>
        public const string P_IsLeaf = "IsLeaf";
        
        /// <summary>
        /// NodeType property
        /// </summary>
        public const string P_NodeType = "NodeType";
        
        /// <summary>
        /// NodeLevel property
        /// </summary>
        public const string P_NodeLevel = "NodeLevel";
        
        /// <summary>
        /// FullDeptId property
        /// </summary>
        public const string P_FullDeptId = "FullDeptId";
        
        /// <summary>
        /// Dept property
        /// </summary>
        public const string P_Dept = "Dept";
        
        #endregion
        
        #region metadata name
        /// <summary>
        /// Metadata name is 'VALRELIO.Org.DeptHistory'
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.DeptHistory";
        
        #endregion
        
        #region ctor
        
        /// <summary>
        /// 使用自定义类型初始化实体类型的新实例
        /// </summary>
        /// <param name="typeName">类型名称</param>
        public DeptHistory(string typeName): base(typeName)
        {
            
        }
        
        /// <summary>
        /// 使用配置类型初始化实体类型的新实例
        /// </summary>
        public DeptHistory():base(METADATA_NAME)
        {
            
        }
        
        /// <summary>
        /// Initializes a new instance of the DeptHistory class.
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected DeptHistory(SerializationInfo info, StreamingContext context): base(info, context)
        {
            
        }
        #endregion
        
        #region IEntityKey Members
        /// <summary>
        /// 数据ID
        /// </summary>
        public LongKey EntityKey
        {
            // Builds a fresh LongKey on each read from TypeName and DeptHstrId.
            get
            {
                LongKey key = new LongKey(this.TypeName);
                // The key uses DeptHstrId, not DeptUnitId or the Dept reference. Rows that
                // describe the same department still get different keys when their DeptHstrId
                // differs.
                key.Value = this.DeptHstrId;
                return key;
            }
        }
        #endregion
        
        #region property define
        /// <summary>
        /// 行政单位-科室历史 主键
        /// </summary>
        public long DeptHstrId {
            get{
                    // This is the row's own id and the only value EntityKey reads.
                    return this.GetLong(P_DeptHstrId);
            }
            set{
                    this.SetLong(P_DeptHstrId, value);
            }
        }
        
        /// <summary>
        /// 分组ID，对应 DeptGroup.DeptGroupId
        /// </summary>
        public long DeptGroupId {
            get{
                    // Stored as a bare long rather than as a DeptGroup reference. The link to
                    // DeptGroup.DeptGroupId named in the summary is not checked here.
                    return this.GetLong(P_DeptGroupId);
            }
            set{
                    this.SetLong(P_DeptGroupId, value);
            }
        }
        
        /// <summary>
        /// 行政单位ID，对应Unit.UnitId
        /// </summary>
        public long UnitId {
            get{
                    // UnitId is likewise only a number. Nothing in this class loads or validates
                    // the unit it names.
                    return this.GetLong(P_UnitId);
            }
            set{
                    this.SetLong(P_UnitId, value);
            }
        }
        
        /// <summary>
        /// 科室ID，对应Dept.DeptId
        /// </summary>
        public long DeptUnitId {
            get{
                    // DeptUnitId is a raw id, while the Dept property below holds an entity
                    // reference. The two live in separate slots, and setting one does not update
                    // the other.
                    return this.GetLong(P_DeptUnitId);
            }
            set{
                    this.SetLong(P_DeptUnitId, value);
            }
        }
        
        /// <summary>
        /// 科室父节点ID
        /// </summary>
        public long ParentNodeId {
            get{
                    // ParentNodeId, ParentDeptId and ParentHstrId are three independent long
                    // slots. Each setter writes only its own slot.
                    return this.GetLong(P_ParentNodeId);
            }
            set{
                    this.SetLong(P_ParentNodeId, value);
            }
        }
        
        /// <summary>
        /// 科室父科室ID
        /// </summary>
        public long ParentDeptId {
            get{
                    // The parent department id is stored apart from the Dept reference and from
                    // ParentNodeId. No code here keeps these values consistent.
                    return this.GetLong(P_ParentDeptId);
            }
            set{
                    this.SetLong(P_ParentDeptId, value);
            }
        }
        
        /// <summary>
        /// 科室关系父节点ID
        /// </summary>
        public long ParentHstrId {
            get{
                    // The parent history id sits beside the row's own DeptHstrId, but the class
                    // does not resolve it to another DeptHistory.
                    return this.GetLong(P_ParentHstrId);
            }
            set{
                    this.SetLong(P_ParentHstrId, value);
            }
        }
        
        /// <summary>
        /// 科室名
        /// </summary>
        public string Name {
            get{
                    // Name, Code and IndexCode are free strings with no length or format rule
                    // applied in this class.
                    return this.GetString(P_Name);
            }
            set{
                    this.SetString(P_Name, value);
            }
        }
        
        /// <summary>
        /// 科室的编码
        /// </summary>
        public string Code {
            get{
                    return this.GetString(P_Code);
            }
            set{
                    this.SetString(P_Code, value);
            }
        }
        
        /// <summary>
        /// 检索码
        /// </summary>
        public string IndexCode {
            get{
                    return this.GetString(P_IndexCode);
            }
            set{
                    this.SetString(P_IndexCode, value);
            }
        }
        
        /// <summary>
        /// 科室的状态
        /// </summary>
        public DeptState State {
            get{
                    // The cast requires the "State" slot to hold a DeptState. A stored value of
                    // another type throws InvalidCastException.
                    return (DeptState)this.Get(P_State);
            }
            set{
                    this.Set(P_State, value);
            }
        }
        
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartTime {
            get{
                    // StartTime and EndTime are separate DateTime slots, and neither setter
                    // compares them. A row whose EndTime is earlier than StartTime is stored as
                    // given.
                    return this.GetDateTime(P_StartTime);
            }
            set{
                    this.SetDateTime(P_StartTime, value);
            }
        }
        
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime {
            get{
                    // EndTime has no special empty value here; whatever GetDateTime returns for
                    // the slot is passed straight through.
                    return this.GetDateTime(P_EndTime);
            }
            set{
                    this.SetDateTime(P_EndTime, value);
            }
        }
        
        /// <summary>
        /// 科室返回需要的排序号
        /// </summary>
        public int OrderNum {
            get{
                    // OrderNum is an int stored as given. The class does no sorting itself.
                    return this.GetInteger(P_OrderNum);
            }
            set{
                    this.SetInteger(P_OrderNum, value);
            }
        }
        
        /// <summary>
        /// 是否叶子节点
        /// </summary>
        public bool IsLeaf {
            get{
                    // IsLeaf is set by callers. It is not derived from whether other rows name
                    // this one as their parent.
                    return this.GetBoolean(P_IsLeaf);
            }
            set{
                    this.SetBoolean(P_IsLeaf, value);
            }
        }
        
        /// <summary>
        /// 科室的节点类型
        /// </summary>
        public DeptNodeType NodeType {
            get{
                    // NodeType is stored untyped like State, so this cast needs a DeptNodeType in
                    // the slot.
                    return (DeptNodeType)this.Get(P_NodeType);
            }
            set{
                    this.Set(P_NodeType, value);
            }
        }
        
        /// <summary>
        /// 科室的层级节点
        /// </summary>
        public int NodeLevel {
            get{
                    // NodeLevel is a plain int and is not computed from FullDeptId or the parent
                    // ids.
                    return this.GetInteger(P_NodeLevel);
            }
            set{
                    this.SetInteger(P_NodeLevel, value);
            }
        }
        
        /// <summary>
        /// 科室全路径ID
        /// </summary>
        public string FullDeptId {
            get{
                    // FullDeptId is a string that is never built or parsed here. NodeLevel and the
                    // parent ids are set separately from it.
                    return this.GetString(P_FullDeptId);
            }
            set{
                    this.SetString(P_FullDeptId, value);
            }
        }
        
        /// <summary>
        /// 科室
        /// </summary>
        public Dept Dept {
            get{
                    // The Dept reference is cast from GetEntity's untyped result. The setter's
                    // generic argument keeps the stored type a Dept.
                    return (Dept)this.GetEntity(P_Dept);
            }
            set{
                    this.SetEntity<Dept>(P_Dept, value);
            }
        }
        
        #endregion
        

        
        #region associations
        #endregion
    }
    

}
