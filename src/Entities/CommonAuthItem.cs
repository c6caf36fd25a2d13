/*
 * Defines a flat runtime entity that carries view permission data, plus two plain classes
 * describing view fields and their special display values. CommonAuthItem keeps no fields of its
 * own. Every property reads or writes its value through the SimpleEntity base, keyed by the P_
 * constant declared right after it, so a property's getter and setter must use the same constant.
 * The four department lists are exposed only through getters that cast what base.GetList returns,
 * while the two flags use typed boolean accessors. ComEntityView and Comvalue are ordinary
 * auto-property classes with no link to the entity base.
 */
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 权限的实体(查看)
    /// </summary>
    [GeneratedAttribute]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.CommonAuthItem", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Flat)]
    [System.Serializable]
    public class CommonAuthItem : SimpleEntity
    {
        /// <summary>
        /// Same text as the name in BusinessAttribute; the parameterless constructor hands it to
        /// the base as the type name.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.CommonAuthItem";

        #region Constructor

        /// <summary>
        /// Lets a caller supply a type name other than METADATA_NAME.
        /// </summary>
        public CommonAuthItem(string typeName) : base(typeName)
        {

        }

        public CommonAuthItem() : base(METADATA_NAME)
        {
            
        } 

        /// <summary>
        /// Matches the constructor signature .NET serialization calls for ISerializable types and
        /// passes both arguments straight to the base.
        /// </summary>
        protected CommonAuthItem(SerializationInfo info, StreamingContext context)
            : base( info , context )
        {

        }

        #endregion

        #region Public Property

        /// <summary>
        /// 可操作的部门Ids
        /// </summary>
        public IList < string > DeptIds
        {
            get
            {
                // The explicit cast throws InvalidCastException if the list stored under this key
                // is not an IList<string>. The ids are held as strings here, while CommOrgItem
                // holds its department ids as long.
                return (IList<string>)base.GetList( P_DeptIds );
            }
        }
        /// <summary>
        /// Changing this text changes the key under which the getter looks up the list.
        /// </summary>
        public const string P_DeptIds = "DeptIds";

        /// <summary>
        /// 可包含下级的部门
        /// </summary>
        public IList<string> DeptIdOnlyInCludeChilds
        {
            get
            {
                return (IList<string>)base.GetList(P_DeptIdOnlyInCludeChilds);
            }
        }

        public const string P_DeptIdOnlyInCludeChilds = "DeptIdOnlyInCludeChilds";
        /// <summary>
        /// 可操作的部门可视父节点 Ids
        /// </summary>
        public IList<string> DeptVisableParentlds
        {
            get
            {
                return (IList<string>)base.GetList(P_DeptVisableParentlds);
            }
        }

        public const string P_DeptVisableParentlds = "DeptVisableParentlds";

        /// <summary>
        /// 可视的仅下级
        /// </summary>
        public IList<string> DeptVisableOnlyChilds 
        {
            get
            {
                // Like the other list properties, this one has no setter; callers work with the
                // list that GetList returns.
                return (IList<string>)base.GetList(P_DeptVisableOnlyChilds);
            }
        }

        public const string P_DeptVisableOnlyChilds = "DeptVisableOnlyChilds";


        /// <summary>
        /// 是否有限制权限,
        /// 如果为true,则表示在范围内可以操作。
        /// </summary>
        public bool IsLimited
        {
            get
            {
                return this.GetBoolean(P_IsLimited);
            }
            set
            {
                this.SetBoolean(P_IsLimited, value);
            }
        }
        public const string P_IsLimited = "IsLimited";


        /// <summary>
        /// 是否可读，的操作
        /// </summary>
        public bool IsReadLimited
        {
            get
            {
                return this.GetBoolean(P_IsReadLimited);
            }
            set
            {
                this.SetBoolean(P_IsReadLimited, value);
            }
        }
        public const string P_IsReadLimited = "IsReadLimited";



        #endregion
    }
}

namespace VALRELIO.Org.Entities
{
    #region 业务视图辅助类

    /// <summary>
    /// 权限视图
    /// </summary>
    public class ComEntityView 
    {
        /// <summary>
        /// 视图名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool isVisable { get; set; }

        /// <summary>
        /// 显示文本值
        /// </summary>
        public string text { get; set; }

        /// <summary>
        /// 实体真实值
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public string type { get; set; }

        /// <summary>
        /// 最小长度
        /// </summary>
        public int min { get; set; }

        /// <summary>
        /// 最大长度
        /// </summary>
        public int max { get; set; }

        /// <summary>
        /// 特殊显示值
        /// </summary>
        public Comvalue[] comvalue { get; set; }
    }


    /// <summary>
    /// 特殊显示值
    /// </summary>
    public class Comvalue 
    {
        /// <summary>
        /// 显示的文本
        /// </summary>
        public string key { get; set; }

        /// <summary>
        /// 实体真实值
        /// </summary>
        public string value { get; set; }
    }

    #endregion
}
