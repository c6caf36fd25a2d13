/*
 * Defines the department entity as a full runtime entity: it uses MetadataRuntimeType.Entity on a
 * BaseEntity base, unlike the flat permission and org-object items. Scalar properties wrap the
 * base's typed Get and Set calls, keyed by the P_ constant declared after each. The two enum
 * properties cast the untyped Get result. The related business type, level type and post type
 * collections come from the generic GetList<T> without casts. DeptGroup is a single related
 * entity, read through GetEntity and written through SetEntity<DeptGroup>. EntityKey is the one
 * computed member: it builds a LongKey from the type name and DeptId on every read.
 */
using System;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VALRELIO.Org.Entities
{
	/// <summary>
	/// 机构实体
	/// </summary>
    [GeneratedAttribute]
	[VersionAttribute("1.0.0.0")]
	[BusinessAttribute("VALRELIO.Org.Dept", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Entity)]
	[Serializable]
	public class Dept : BaseEntity
	{
		/// <summary>
		/// Passed to the base by the parameterless constructor; same text as the name in
		/// BusinessAttribute.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.Dept";

		#region Constructor

		/// <summary>
		/// Lets a caller construct the entity under a type name other than METADATA_NAME.
		/// </summary>
		public Dept(string typeName) : base(typeName)
		{

		}

		public Dept() : base(METADATA_NAME)
		{
		} 

		/// <summary>
		/// Serialization constructor in the ISerializable shape; it passes both arguments to the
		/// base.
		/// </summary>
		protected Dept(SerializationInfo info, StreamingContext context)
			: base( info , context )
		{

		}

		#endregion

		#region Properties

		/// <summary>
		/// EntityKey
		/// </summary>
		public LongKey EntityKey
		{
			get
			{
				// A new key object is built on every read, so two reads return distinct instances.
				// Its type part comes from GetTypeName rather than from the METADATA_NAME
				// constant.
				var key = new LongKey(GetTypeName());
               
				// The key value is whatever DeptId holds at read time: a Dept whose DeptId is 42
				// yields a key with Value 42, and after DeptId is set to 43 the next read yields
				// 43.
				key.Value = this.DeptId;
				return key;
			}
		}
		
		/// <summary>
		/// 机构id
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

		public const string P_DeptId = "DeptId";

		/// <summary>
		/// 机构法人id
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

		public const string P_UnitId = "UnitId";

		/// <summary>
		/// 上级机构父节点编号
		/// </summary>
		public long ParentNodeId
		{
			get
			{
				return this.GetLong(P_ParentNodeId);
			}
			set
			{
				// ParentNodeId and ParentDeptId are separate stored longs. Setting one leaves the
				// other unchanged, and nothing here checks that they point at the same parent.
				this.SetLong(P_ParentNodeId, value);
			}
		}

		public const string P_ParentNodeId = "ParentNodeId";

		/// <summary>
		/// 上级机构父节点ID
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

		public const string P_ParentDeptId = "ParentDeptId";

		/// <summary>
		/// 机构名称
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

		public const string P_Name = "Name";

		/// <summary>
		/// 机构帐号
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

		public const string P_Code = "Code";

		/// <summary>
		/// 机构编号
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

		public const string P_IndexCode = "IndexCode";

		/// <summary>
		/// 完全机构ID
		/// </summary>
		public string FullDeptId
		{
			get
			{
				return this.GetString(P_FullDeptId);
			}
			set
			{
				// Stored as given; this class does not derive FullDeptId or FullDeptName from
				// DeptId, Name or the parent ids.
				this.SetString(P_FullDeptId, value);
			}
		}

		public const string P_FullDeptId = "FullDeptId";

		/// <summary>
		/// 完全机构名称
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

		public const string P_FullDeptName = "FullDeptName";

		/// <summary>
		/// 机构状态
		/// </summary>
		public DeptState State
		{
			get
			{
				// Get returns an untyped value, so this is an unboxing cast: a null stored value
				// throws NullReferenceException instead of yielding a default state.
				return ((DeptState)(this.Get(P_State)));
			}
			set
			{
				this.Set(P_State, value);
			}
		}

		public const string P_State = "State";

		/// <summary>
		/// 机构节点类型
		/// </summary>
		public DeptNodeType NodeType
		{
			get
			{
				// Same unboxing cast as State, with the same failure on a null stored value.
				return ((DeptNodeType)(this.Get(P_NodeType)));
			}
			set
			{
				this.Set(P_NodeType, value);
			}
		}

		public const string P_NodeType = "NodeType";

		/// <summary>
		/// 机构的级别
		/// </summary>
		public int NodeLevel
		{
			get
			{
				// NodeLevel is a stored int independent of the parent ids; nothing here recomputes
				// it when ParentDeptId changes.
				return this.GetInteger(P_NodeLevel);
			}
			set
			{
				this.SetInteger(P_NodeLevel, value);
			}
		}

		public const string P_NodeLevel = "NodeLevel";

		/// <summary>
		/// 原始机构ID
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

		public const string P_SourceDeptId = "SourceDeptId";

		/// <summary>
		/// 机构历史记录id
		/// </summary>
		public long DeptHstrId
		{
			get
			{
				return this.GetLong(P_DeptHstrId);
			}
			set
			{
				this.SetLong(P_DeptHstrId, value);
			}
		}

		public const string P_DeptHstrId = "DeptHstrId";

		/// <summary>
		/// 显示顺序
		/// </summary>
		public int OrderNum
		{
			get
			{
				return this.GetInteger(P_OrderNum);
			}
			set
			{
				this.SetInteger(P_OrderNum, value);
			}
		}

		public const string P_OrderNum = "OrderNum";

		/// <summary>
		/// 机构锁定标识 ： false：未锁定， true：已锁定； 对已锁定的记录不允许更改， 并不能删除；
		/// </summary>
		public bool LockOn
		{
			get
			{
				return this.GetBoolean(P_LockOn);
			}
			set
			{
				// The setter only stores the flag. No property in this class refuses a change when
				// LockOn is true, so this class itself enforces no lock.
				this.SetBoolean(P_LockOn, value);
			}
		}

		public const string P_LockOn = "LockOn";

		/// <summary>
		/// 操作该记录锁定的用户ID
		/// </summary>
		public long LockUser
		{
			get
			{
				return this.GetLong(P_LockUser);
			}
			set
			{
				// LockUser and LockTime are written independently of LockOn; setting the flag does
				// not fill them in.
				this.SetLong(P_LockUser, value);
			}
		}

		public const string P_LockUser = "LockUser";

		/// <summary>
		/// 记录锁定时间
		/// </summary>
		public DateTime LockTime
		{
			get
			{
				return this.GetDateTime(P_LockTime);
			}
			set
			{
				this.SetDateTime(P_LockTime, value);
			}
		}

		public const string P_LockTime = "LockTime";

		/// <summary>
		/// 数据签名
		/// </summary>
		public string SignData
		{
			get
			{
				return this.GetString(P_SignData);
			}
			set
			{
				this.SetString(P_SignData, value);
			}
		}

		public const string P_SignData = "SignData";

		/// <summary>
		/// 是否叶节点
		/// </summary>
		public bool IsLeaf
		{
			get
			{
				// IsLeaf is a stored flag, not computed from any child collection.
				return this.GetBoolean(P_IsLeaf);
			}
			set
			{
				this.SetBoolean(P_IsLeaf, value);
			}
		}

		public const string P_IsLeaf = "IsLeaf";

		/// <summary>
		/// 最后更新时间
		/// </summary>
		public DateTime LastUpdateTime
		{
			get
			{
				return this.GetDateTime(P_LastUpdateTime);
			}
			set
			{
				// No code in this class stamps LastUpdateTime or CreateTime; the setters store
				// what they are given.
				this.SetDateTime(P_LastUpdateTime, value);
			}
		}

		public const string P_LastUpdateTime = "LastUpdateTime";

		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateTime
		{
			get
			{
				return this.GetDateTime(P_CreateTime);
			}
			set
			{
				this.SetDateTime(P_CreateTime, value);
			}
		}

		public const string P_CreateTime = "CreateTime";

		/// <summary>
		/// 机构名称离线模糊查询
		/// </summary>
		public string PinYin
		{
			get
			{
				return this.GetString(P_PinYin);
			}
			set
			{
				this.SetString(P_PinYin, value);
			}
		}

		public const string P_PinYin = "PinYin";

		/// <summary>
		/// 机构简拼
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

		public const string P_JianPin = "JianPin";

		/// <summary>
		/// 机构业务类别
		/// </summary>
		public string UnitBizType
		{
			get
			{
				return this.GetString(P_UnitBizType);
			}
			set
			{
				this.SetString(P_UnitBizType, value);
			}
		}

		public const string P_UnitBizType = "UnitBizType";

		/// <summary>
		/// 机构行政级别
		/// </summary>
		public string UnitLevelType
		{
			get
			{
				return this.GetString(P_UnitLevelType);
			}
			set
			{
				this.SetString(P_UnitLevelType, value);
			}
		}

		public const string P_UnitLevelType = "UnitLevelType";

		/// <summary>
		/// 机构业务类别 ID
		/// </summary>
		public string UnitBizTypeId
		{
			get
			{
				return this.GetString(P_UnitBizTypeId);
			}
			set
			{
				this.SetString(P_UnitBizTypeId, value);
			}
		}

		public const string P_UnitBizTypeId = "UnitBizTypeId";

		/// <summary>
		/// 机构行政级别 ID
		/// </summary>
		public string UnitLevelTypeId
		{
			get
			{
				return this.GetString(P_UnitLevelTypeId);
			}
			set
			{
				this.SetString(P_UnitLevelTypeId, value);
			}
		}

		public const string P_UnitLevelTypeId = "UnitLevelTypeId";

		/// <summary>
		/// 岗位类别名称
		/// </summary>
		public string PostTypeName
		{
			get
			{
				return this.GetString(P_PostTypeName);
			}
			set
			{
				this.SetString(P_PostTypeName, value);
			}
		}

		public const string P_PostTypeName = "PostTypeName";

		/// <summary>
		/// 岗位类别ID
		/// </summary>
		public string PostTypeId
		{
			get
			{
				return this.GetString(P_PostTypeId);
			}
			set
			{
				this.SetString(P_PostTypeId, value);
			}
		}

		public const string P_PostTypeId = "PostTypeId";

		/// <summary>
		/// 节点类型名称
		/// </summary>
		public string NodeTypName
		{
			get
			{
				return this.GetString(P_NodeTypName);
			}
			set
			{
				this.SetString(P_NodeTypName, value);
			}
		}

		public const string P_NodeTypName = "NodeTypName";

		/// <summary>
		/// 是否需要发邮件或短信通知本部门相关人员
		/// </summary>
		public bool IsNeedMessage
		{
			get
			{
				return this.GetBoolean(P_IsNeedMessage);
			}
			set
			{
				this.SetBoolean(P_IsNeedMessage, value);
			}
		}

		public const string P_IsNeedMessage = "IsNeedMessage";

		/// <summary>
		/// 父节点编号
		/// </summary>
		public string ParentCode
		{
			get
			{
				return this.GetString(P_ParentCode);
			}
			set
			{
				this.SetString(P_ParentCode, value);
			}
		}

		public const string P_ParentCode = "ParentCode";

		/// <summary>
		/// 查看类别权限(1、2)
		/// </summary>
		public string ViewTypeCode
		{
			get
			{
				// A plain string; the values it may take are not checked here.
				return this.GetString(P_ViewTypeCode);
			}
			set
			{
				this.SetString(P_ViewTypeCode, value);
			}
		}

		public const string P_ViewTypeCode = "ViewTypeCode";

		/// <summary>
		/// 机构相关的业务类型
		/// </summary>
		public IList<DeptBizTypeRel> BizTypeRel
		{
			get
			{
				// Uses the generic GetList<DeptBizTypeRel>, so it needs no cast, unlike the string
				// lists of the permission entities. There is no setter.
				return this.GetList<DeptBizTypeRel>(P_BizTypeRel);
			}
		}

		public const string P_BizTypeRel = "BizTypeRel";

		/// <summary>
		/// 机构相关的级别类型
		/// </summary>
		public IList<DeptLevelTypeRel> LevelTypeRel
		{
			get
			{
				return this.GetList<DeptLevelTypeRel>(P_LevelTypeRel);
			}
		}

		public const string P_LevelTypeRel = "LevelTypeRel";

		/// <summary>
		/// 机构相关的岗位类型
		/// </summary>
		public IList<PostTypeRel> PostTypeRel
		{
			get
			{
				return this.GetList<PostTypeRel>(P_PostTypeRel);
			}
		}

		/// <summary>
		/// PostTypeRel holds related post type entries, while PostTypeName and PostTypeId above
		/// hold single strings; nothing here keeps them in step.
		/// </summary>
		public const string P_PostTypeRel = "PostTypeRel";

		/// <summary>
		/// 机构相关的组
		/// </summary>
		public DeptGroup DeptGroup
		{
			get
			{
				// A reference cast: a null from GetEntity stays null, while an entity of another
				// type throws InvalidCastException.
				return ((DeptGroup)(this.GetEntity(P_DeptGroup)));
			}
			set
			{
				// Written through the generic SetEntity<DeptGroup>, while the getter uses the
				// non-generic GetEntity with a cast.
				this.SetEntity<DeptGroup>(P_DeptGroup, value);
			}
		}

		public const string P_DeptGroup = "DeptGroup";

		#endregion
	}
}
