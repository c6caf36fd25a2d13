using System;

using System.Text;
using System.Runtime.Serialization;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Factory;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.ExtendedProperty;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 角色组
    /// </summary>
    [Serializable]
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.RoleGroup", MetadataRuntimeType.Entity)]
    public class RoleGroup : BaseEntity
    {
        #region Const Property Members

        /// <summary>
        /// 属性： 角色组ID
        /// Gets the property name of RoleGroupId
        /// </summary>
        public const string P_RoleGroupId = "RoleGroupId";

        /// <summary>
        /// 属性： 名称
        /// Gets the property name of Name
        /// </summary>
        public const string P_Name = "Name";

        /// <summary>
        /// 属性： 全路径ID
        /// Gets the property name of FullRoleGroupId
        /// </summary>
        public const string P_FullRoleGroupId = "FullRoleGroupId";

        /// <summary>
        /// 属性： 父角色组ID
        /// Gets the property name of ParentRoleGroupId
        /// </summary>
        public const string P_ParentRoleGroupId = "ParentRoleGroupId";

        /// <summary>
        /// 属性： 根节点角色组ID
        /// Gets the property name of RootRoleGroupId
        /// </summary>
        public const string P_RootRoleGroupId = "RootRoleGroupId";

        /// <summary>
        /// 属性： 是否为叶节点
        /// Gets the property name of IsLeaf
        /// </summary>
        public const string P_IsLeaf = "IsLeaf";

        /// <summary>
        /// 属性： 角色组状态
        /// Gets the property name of State
        /// </summary>
        public const string P_State = "State";

        /// <summary>
        /// 属性： 角色组创建时间
        /// Gets the property name of CreateTime
        /// </summary>
        public const string P_CreateTime = "CreateTime";

        /// <summary>
        /// 属性： 最后一次更新时间
        /// Gets the property name of LastUpdateTime
        /// </summary>
        public const string P_LastUpdateTime = "LastUpdateTime";

        /// <summary>
        /// 属性： 代码
        /// Gets the property name of Code
        /// </summary>
        public const string P_Code = "Code";

        /// <summary>
        /// 属性： 拼音
        /// Gets the property name of PinYin
        /// </summary>
        public const string P_PinYin = "PinYin";

        /// <summary>
        /// 属性： 简拼
        /// Gets the property name of JianPin
        /// </summary>
        public const string P_JianPin = "JianPin";

        /// <summary>
        /// the meta data name of this class.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.RoleGroup";

        #endregion

        #region Constructor

        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="typeName">对象类型名称</param>
        public RoleGroup(string typeName) : base(typeName) { }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public RoleGroup() : base("VALRELIO.Org.RoleGroup") { }

        /// <summary>
        /// 序列化构造函数
        /// </summary>
        /// <param name="info">对象序列化信息</param>
        /// <param name="context">流上下文</param>
        protected RoleGroup(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion

        /// <summary>
        /// Builds a new key object on every read. It copies the current RoleGroupId, so a key taken
        /// before the id changes keeps the old value. Read the property again after a save or
        /// reassignment.
        /// </summary>
        public LongKey EntityKey
        {
            get 
            {
                // The key is tagged with this instance's TypeName, not METADATA_NAME. Entities
                // built through the string-taking constructor therefore produce keys under
                // whatever name they were given.
                LongKey key = new LongKey(this.TypeName);
                // Int64 is a value type, so the key gets a copy. Changing key.Value afterwards
                // does not write back to RoleGroupId.
                key.Value = this.RoleGroupId;
                return key;
            }
        }

        /// <summary>
        /// 属性： 角色组ID
        /// 属性类型：integer(18)
        /// 缺省值：0
        /// 是否自动生成：是
        /// </summary>
        public Int64 RoleGroupId
        {
            // Every property here reads and writes the base entity's store under its P_ name
            // constant rather than a field. Changing a constant's string changes which stored
            // value the property maps to.
            get { return this.GetLong(P_RoleGroupId); }
            set { this.SetLong(P_RoleGroupId, value); }
        }

        /// <summary>
        /// 属性： 名称
        /// 属性类型：nvarchar(50)
        /// 缺省值：
        /// 是否自动生成：是
        /// </summary>
        public String Name
        {
            get { return this.GetString(P_Name); }
            set { this.SetString(P_Name, value); }
        }

        /// <summary>
        /// 属性： 全路径ID
        /// 属性类型：nvarchar(1000)
        /// 缺省值：
        /// 是否自动生成：是
        /// </summary>
        public String FullRoleGroupId
        {
            // Stored as a plain string; nothing here checks its format or its relation to
            // ParentRoleGroupId and RootRoleGroupId. Callers that move a group must keep all three
            // consistent themselves.
            get { return this.GetString(P_FullRoleGroupId); }
            set { this.SetString(P_FullRoleGroupId, value); }
        }

        /// <summary>
        /// 属性： 父角色组ID
        /// 属性类型：integer(18)
        /// 缺省值：0
        /// 是否自动生成：是
        /// </summary>
        public Int64 ParentRoleGroupId
        {
            get { return this.GetLong(P_ParentRoleGroupId); }
            set { this.SetLong(P_ParentRoleGroupId, value); }
        }

        /// <summary>
        /// 属性： 根节点角色组ID
        /// 属性类型：integer(18)
        /// 缺省值：0
        /// 是否自动生成：是
        /// </summary>
        public Int64 RootRoleGroupId
        {
            get { return this.GetLong(P_RootRoleGroupId); }
            set { this.SetLong(P_RootRoleGroupId, value); }
        }

        /// <summary>
        /// 属性： 是否为叶节点
        /// 属性类型：boolean
        /// 缺省值：False
        /// 是否自动生成：是
        /// </summary>
        public Boolean IsLeaf
        {
            // A plain stored flag, not computed from children. Whoever adds or removes a child
            // group must update it on the parent.
            get { return this.GetBoolean(P_IsLeaf); }
            set { this.SetBoolean(P_IsLeaf, value); }
        }

        /// <summary>
        /// 属性： 角色组状态
        /// 属性类型：枚举
        /// 缺省值：1
        /// 是否自动生成：是
        /// </summary>
        public RoleGroupState State
        {
            // The cast unboxes whatever the property store holds. It throws if that value is null,
            // or if it is boxed as anything other than RoleGroupState or the enum's underlying
            // integer type. Keep every writer of P_State storing the enum itself.
            get { return (RoleGroupState)this.Get(P_State); }
            // The value is stored boxed as RoleGroupState, which is what the getter's unboxing
            // cast expects.
            set { this.Set(P_State, value); }
        }

        /// <summary>
        /// 属性： 角色组创建时间
        /// 属性类型：datetime
        /// 缺省值：2009-01-01
        /// 是否自动生成：是
        /// </summary>
        public DateTime CreateTime
        {
            get { return this.GetDateTime(P_CreateTime); }
            set { this.SetDateTime(P_CreateTime, value); }
        }

        /// <summary>
        /// 属性： 最后一次更新时间
        /// 属性类型：datetime
        /// 缺省值：2009-01-01
        /// 是否自动生成：是
        /// </summary>
        public DateTime LastUpdateTime
        {
            get { return this.GetDateTime(P_LastUpdateTime); }
            set { this.SetDateTime(P_LastUpdateTime, value); }
        }

        /// <summary>
        /// 属性： 代码
        /// 属性类型：nvarchar(50)
        /// 缺省值：
        /// 是否自动生成：是
        /// </summary>
        public String Code
        {
            get { return this.GetString(P_Code); }
            set { this.SetString(P_Code, value); }
        }

        /// <summary>
        /// 属性： 拼音
        /// 属性类型：nvarchar(50)
        /// 缺省值：
        /// 是否自动生成：是
        /// </summary>
        public String PinYin
        {
            get { return this.GetString(P_PinYin); }
            set { this.SetString(P_PinYin, value); }
        }

        /// <summary>
        /// 属性： 简拼
        /// 属性类型：nvarchar(50)
        /// 缺省值：
        /// 是否自动生成：是
        /// </summary>
        public String JianPin
        {
            get { return this.GetString(P_JianPin); }
            set { this.SetString(P_JianPin, value); }
        }
    }
}
