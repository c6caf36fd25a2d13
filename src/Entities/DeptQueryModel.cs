/*
 * Defines a flat, serializable department record for queries. Besides the department's own ID,
 * name and code, it carries its place in the tree, the ID, value and code of its category types,
 * pinyin spellings and source-system IDs, all as plain values. Each property reads and writes the
 * base store under its P_ constant, and EntityKey wraps DeptId. Related fields sit side by side
 * with no link between them, so whoever fills the record must set each ID together with its
 * matching value or code.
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
	[VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Org.DeptQuery", (VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType)0)]
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
	public class DeptQuery : SimpleEntity 	
	{	
		/// <summary>
		/// Each constant is the key that one property below reads and writes. Changing a string
		/// moves that property's stored value to another key.
		/// </summary>
		public const string P_DeptId = "DeptId";
		public const string P_Name = "Name";
		public const string P_Code = "Code";
		public const string P_FullDeptId = "FullDeptId";
		public const string P_FullDeptName = "FullDeptName";
		public const string P_NodeType = "NodeType";
		public const string P_BizTypeId = "BizTypeId";
		public const string P_BizTypeValue = "BizTypeValue";
		public const string P_LevelTypeId = "LevelTypeId";
		public const string P_LevelTypeValue = "LevelTypeValue";
		public const string P_OrgViewTypeId = "OrgViewTypeId";
		public const string P_OrgViewTypeValue = "OrgViewTypeValue";
		public const string P_ParentNodeId = "ParentNodeId";
		public const string P_ParentDeptId = "ParentDeptId";
		public const string P_IndexCode = "IndexCode";
		public const string P_State = "State";
		public const string P_PostTypeId = "PostTypeId";
		public const string P_OrderNum = "OrderNum";
		public const string P_BizTypeCode = "BizTypeCode";
		public const string P_LevelTypeCode = "LevelTypeCode";
		public const string P_NodeLevel = "NodeLevel";
		public const string P_PinYin = "PinYin";
		public const string P_JianPin = "JianPin";
		public const string P_UnitId = "UnitId";
		public const string P_PostTypeCode = "PostTypeCode";
		public const string P_IsMapOrg = "IsMapOrg";
		public const string P_SourcePlatformId = "SourcePlatformId";
		public const string P_SourceDeptId = "SourceDeptId";
		public const string P_IsLeaf = "IsLeaf";
		public const string P_DeptGroupId = "DeptGroupId";
		public const string P_TexClassifyId = "TexClassifyId";
		/// <summary>
		/// Also the type name that the parameterless constructor passes to the base.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.DeptQuery";
		
		public DeptQuery(string typeName) : base(typeName)
		{
		}

		public DeptQuery() : base("VALRELIO.Org.DeptQuery")
		{
		}

		protected DeptQuery(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		public LongKey EntityKey
		{
		    get
		    {
		    	// A new key is built on each read and holds DeptId at that moment, e.g. DeptId 120
		    	// gives a key whose Value is 120.
		    	LongKey key = new LongKey(base.GetTypeName());
		    	key.Value = this.DeptId;
		        return key;
		    }
		}
		
		
		/// <summary>
		/// 部门ID
		/// </summary>
		public long DeptId
		{
		    get
		    {
		        return this.GetLong(P_DeptId);
		    }
		    set
		    {
		        this.SetLong(P_DeptId, value);
		    }
		}
		
		/// <summary>
		/// 部门名称
		/// </summary>
		public string Name
		{
		    get
		    {
		        return this.GetString(P_Name);
		    }
		    set
		    {
		        this.SetString(P_Name, value);
		    }
		}
		
		/// <summary>
		/// 部门编码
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
		/// 全路径部门ID
		/// </summary>
		public string FullDeptId
		{
		    // Held as one string. This class neither builds nor splits the path, and nothing here
		    // keeps it in step with ParentDeptId or NodeLevel.
		    get
		    {
		        return this.GetString(P_FullDeptId);
		    }
		    set
		    {
		        this.SetString(P_FullDeptId, value);
		    }
		}
		
		/// <summary>
		/// 全路径部门名称
		/// </summary>
		public string FullDeptName
		{
		    get
		    {
		        return this.GetString(P_FullDeptName);
		    }
		    set
		    {
		        this.SetString(P_FullDeptName, value);
		    }
		}
		
		/// <summary>
		/// 节点类型
		/// </summary>
		public DeptNodeType NodeType
		{
		    get
		    {
		        // Cast to DeptNodeType, the enum-style class with Common, Position and Dummy.
		        return (DeptNodeType)this.Get(P_NodeType);
		    }
		    set
		    {
		        this.Set(P_NodeType, value);
		    }
		}
		
		/// <summary>
		/// 微观类别ID
		/// </summary>
		public long BizTypeId
		{
		    get
		    {
		        // BizTypeId, BizTypeValue and BizTypeCode are three separate entries, so setting
		        // the ID leaves the value and code unchanged. The same holds for the LevelType
		        // trio, the OrgViewType pair, and PostTypeId with PostTypeCode.
		        return this.GetLong(P_BizTypeId);
		    }
		    set
		    {
		        this.SetLong(P_BizTypeId, value);
		    }
		}
		
		/// <summary>
		/// 微观类别
		/// </summary>
		public string BizTypeValue
		{
		    get
		    {
		        return this.GetString(P_BizTypeValue);
		    }
		    set
		    {
		        this.SetString(P_BizTypeValue, value);
		    }
		}
		
		/// <summary>
		/// 中观类别ID
		/// </summary>
		public long LevelTypeId
		{
		    get
		    {
		        return this.GetLong(P_LevelTypeId);
		    }
		    set
		    {
		        this.SetLong(P_LevelTypeId, value);
		    }
		}
		
		/// <summary>
		/// 中观类别
		/// </summary>
		public string LevelTypeValue
		{
		    get
		    {
		        return this.GetString(P_LevelTypeValue);
		    }
		    set
		    {
		        this.SetString(P_LevelTypeValue, value);
		    }
		}
		
		/// <summary>
		/// 宏观类别ID
		/// </summary>
		public long OrgViewTypeId
		{
		    get
		    {
		        return this.GetLong(P_OrgViewTypeId);
		    }
		    set
		    {
		        this.SetLong(P_OrgViewTypeId, value);
		    }
		}
		
		/// <summary>
		/// 宏观类别
		/// </summary>
		public string OrgViewTypeValue
		{
		    get
		    {
		        return this.GetString(P_OrgViewTypeValue);
		    }
		    set
		    {
		        this.SetString(P_OrgViewTypeValue, value);
		    }
		}
		
		/// <summary>
		/// 父级节点ID
		/// </summary>
		public long ParentNodeId
		{
		    get
		    {
		        // Stored apart from ParentDeptId; nothing here derives one from the other.
		        return this.GetLong(P_ParentNodeId);
		    }
		    set
		    {
		        this.SetLong(P_ParentNodeId, value);
		    }
		}
		
		/// <summary>
		/// 父级部门ID
		/// </summary>
		public long ParentDeptId
		{
		    get
		    {
		        return this.GetLong(P_ParentDeptId);
		    }
		    set
		    {
		        this.SetLong(P_ParentDeptId, value);
		    }
		}
		
		/// <summary>
		/// 编码码表
		/// </summary>
		public string IndexCode
		{
		    get
		    {
		        return this.GetString(P_IndexCode);
		    }
		    set
		    {
		        this.SetString(P_IndexCode, value);
		    }
		}
		
		/// <summary>
		/// State
		/// </summary>
		public DeptState State
		{
		    get
		    {
		        // Cast to DeptState, a different type from the LevelState used by DeptLevelType.
		        return (DeptState)this.Get(P_State);
		    }
		    set
		    {
		        this.Set(P_State, value);
		    }
		}
		
		/// <summary>
		/// 部门岗位类别
		/// </summary>
		public long PostTypeId
		{
		    get
		    {
		        return this.GetLong(P_PostTypeId);
		    }
		    set
		    {
		        this.SetLong(P_PostTypeId, value);
		    }
		}
		
		/// <summary>
		/// OrderNum
		/// </summary>
		public int OrderNum
		{
		    get
		    {
		        // Read and written as int through GetInteger and SetInteger, like NodeLevel.
		        return this.GetInteger(P_OrderNum);
		    }
		    set
		    {
		        this.SetInteger(P_OrderNum, value);
		    }
		}
		
		/// <summary>
		/// BizTypeCode
		/// </summary>
		public string BizTypeCode
		{
		    get
		    {
		        return this.GetString(P_BizTypeCode);
		    }
		    set
		    {
		        this.SetString(P_BizTypeCode, value);
		    }
		}
		
		/// <summary>
		/// LevelTypeCode
		/// </summary>
		public string LevelTypeCode
		{
		    get
		    {
		        return this.GetString(P_LevelTypeCode);
		    }
		    set
		    {
		        this.SetString(P_LevelTypeCode, value);
		    }
		}
		
		/// <summary>
		/// 节点层级
		/// </summary>
		public int NodeLevel
		{
		    get
		    {
		        // Node level is kept apart from IsLeaf and ParentDeptId, and none of the three is
		        // computed here.
		        return this.GetInteger(P_NodeLevel);
		    }
		    set
		    {
		        this.SetInteger(P_NodeLevel, value);
		    }
		}
		
		/// <summary>
		/// 拼音
		/// </summary>
		public string PinYin
		{
		    get
		    {
		        // PinYin and JianPin are stored as given; the class does not derive them from
		        // Name.
		        return this.GetString(P_PinYin);
		    }
		    set
		    {
		        this.SetString(P_PinYin, value);
		    }
		}
		
		/// <summary>
		/// 简拼
		/// </summary>
		public string JianPin
		{
		    get
		    {
		        return this.GetString(P_JianPin);
		    }
		    set
		    {
		        this.SetString(P_JianPin, value);
		    }
		}
		
		/// <summary>
		/// 节点维度
		/// </summary>
		public long UnitId
		{
		    get
		    {
		        return this.GetLong(P_UnitId);
		    }
		    set
		    {
		        this.SetLong(P_UnitId, value);
		    }
		}
		
		/// <summary>
		/// PostTypeCode
		/// </summary>
		public string PostTypeCode
		{
		    get
		    {
		        return this.GetString(P_PostTypeCode);
		    }
		    set
		    {
		        this.SetString(P_PostTypeCode, value);
		    }
		}
		
		/// <summary>
		/// 是否合并组织
		/// </summary>
		public bool IsMapOrg
		{
		    get
		    {
		        // Boolean flags go through GetBoolean and SetBoolean, and IsLeaf below works the
		        // same way.
		        return this.GetBoolean(P_IsMapOrg);
		    }
		    set
		    {
		        this.SetBoolean(P_IsMapOrg, value);
		    }
		}
		
		/// <summary>
		/// 来源系统
		/// </summary>
		public long SourcePlatformId
		{
		    get
		    {
		        // SourcePlatformId and SourceDeptId are stored separately, and neither is checked
		        // against the other here.
		        return this.GetLong(P_SourcePlatformId);
		    }
		    set
		    {
		        this.SetLong(P_SourcePlatformId, value);
		    }
		}
		
		/// <summary>
		/// 来源组织
		/// </summary>
		public long SourceDeptId
		{
		    get
		    {
		        return this.GetLong(P_SourceDeptId);
		    }
		    set
		    {
		        this.SetLong(P_SourceDeptId, value);
		    }
		}
		
		/// <summary>
		/// 是否子节点
		/// </summary>
		public bool IsLeaf
		{
		    get
		    {
		        return this.GetBoolean(P_IsLeaf);
		    }
		    set
		    {
		        this.SetBoolean(P_IsLeaf, value);
		    }
		}
		
		/// <summary>
		/// 部门部系编号
		/// </summary>
		public long DeptGroupId
		{
		    get
		    {
		        // A plain long; the record holds the group's number, not a reference to a group
		        // entity.
		        return this.GetLong(P_DeptGroupId);
		    }
		    set
		    {
		        this.SetLong(P_DeptGroupId, value);
		    }
		}
		
		/// <summary>
		/// 文展分类编号
		/// </summary>
		public long TexClassifyId
		{
		    get
		    {
		        // Like DeptGroupId, a bare long with no matching value or code field.
		        return this.GetLong(P_TexClassifyId);
		    }
		    set
		    {
		        this.SetLong(P_TexClassifyId, value);
		    }
		}
	}
}
