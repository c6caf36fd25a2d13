/*
 * Defines the flat runtime entity that carries permission data for delete and update operations.
 * Every property is stored in the SimpleEntity base under the P_ constant that follows it.
 * IsLimited goes through typed boolean accessors. Eight id lists, covering departments, users,
 * post users, roles and role groups, go through getters that cast the result of base.GetList to
 * IList<string>. None of the lists has a setter.
 */
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// 权限的实体(删除，修改)
    /// </summary>
    [GeneratedAttribute]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.CommonAuthUintItem", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Flat)]
    [System.Serializable]
    public class CommonAuthUintItem : SimpleEntity
    {
        /// <summary>
        /// Passed to the base by the parameterless constructor and equal to the name in
        /// BusinessAttribute.
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.CommonAuthUintItem";

        #region Constructor

        public CommonAuthUintItem(string typeName) : base(typeName)
        {

        }

        public CommonAuthUintItem() : base(METADATA_NAME)
        {
            
        } 

        /// <summary>
        /// Standard ISerializable deserialization constructor shape; it adds nothing and defers to
        /// the base.
        /// </summary>
        protected CommonAuthUintItem(SerializationInfo info, StreamingContext context)
            : base( info , context )
        {

        }

        #endregion

        #region Public Property

        /// <summary>
        /// 是否有限制符合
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
        /// 可操作的部门Ids
        /// </summary>
        public IList<string> DeptIds
        {
            get
            {
                // The cast throws InvalidCastException when the stored list is not an
                // IList<string>; ids are kept as strings here.
                return (IList<string>)base.GetList(P_DeptIds);
            }
        }

        /// <summary>
        /// Same key text as the matching constant in CommonAuthItem, though the two classes declare
        /// it separately.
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
        /// 可操作的用户Ids
        /// </summary>
        public IList<string> UserIds
        {
            get
            {
                return (IList<string>)base.GetList(P_UserIds);
            }
        }
        public const string P_UserIds = "UserIds";
        /// <summary>
        /// 可操作的岗位用户Ids
        /// </summary>
        public IList<string> UserRelIds
        {
            get
            {
                return (IList<string>)base.GetList(P_UserRelIds);
            }
        }
        public const string P_UserRelIds = "UserRelIds";


        /// <summary>
        /// 可操作的角色Ids
        /// </summary>
        public IList<string> RoleIds
        {
            get
            {
                return (IList<string>)base.GetList(P_RoleIds);
            }
        }
        public const string P_RoleIds = "RoleIds";



        /// <summary>
        /// 可操作的角色组Ids
        /// </summary>
        public IList<string> RoleGroupIds
        {
            get
            {
                return (IList<string>)base.GetList(P_RoleGroupIds);
            }
        }
        public const string P_RoleGroupIds = "RoleGroupIds";


        /// <summary>
        /// 可操作的包含父节点的组
        /// </summary>
        public IList<string> AllParentRoleGroupIds
        {
            get
            {
                // Kept as a separate list from RoleGroupIds under its own key; nothing in this
                // class derives one from the other.
                return (IList<string>)base.GetList(P_AllParentRoleGroupIds);
            }
        }
        public const string P_AllParentRoleGroupIds = "AllParentRoleGroupIds";

        #endregion
    }
}
