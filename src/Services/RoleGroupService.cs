/*
 * Manages role groups as a tree in which each group stores its parent id, its root id, an IsLeaf
 * flag and FullRoleGroupId, the chain of ancestor ids and its own id joined by "/". Adding and
 * updating first check that name and code are present and unique among Normal groups, and fill
 * empty PinYin and JianPin from the name. An add inserts the row, then builds the path and root
 * from the new id, marks the parent as non-leaf and creates relation rows through
 * IRoleGroupRelService. Deleting sets State to Stop rather than removing rows, and returns 1 or 2
 * so the caller can ask for confirmation before roles or subgroups go too. Ancestor and descendant
 * lookups match on path prefixes, and the duplicate checks run count queries with quotes doubled
 * by EscapeSqlText.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.EntityService.Projections;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.DataService;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.DataObject.Entity;


namespace VALRELIO.Org.Services
{
    /// <summary>
    /// Registers this class as the business service for the RoleGroup metadata.
    /// </summary>
    [BusinessAttribute("VALRELIO.Org.RoleGroup", MetadataRuntimeType.BusinessType)]
    public class RoleGroupService : AbstractRoleGroupService
    {
        /// <summary>
        /// Binds the service to the RoleGroup entity; subclasses can pass another entity name
        /// through the second constructor.
        /// </summary>
        protected RoleGroupService() : base("VALRELIO.Org.RoleGroup") { }

        protected RoleGroupService(string entityName) : base(entityName) { }

        /// <summary>
        /// 根据主键获取角色组
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        [Generated]
        protected override RoleGroup GetRoleGroupById(long groupId)
        {
            // Every read by id also asks IRoleGroupRelService to create relation rows for the
            // group's full path, so this lookup does more than read.
            RoleGroup group = GetEntity(groupId);
            //创建角色组关系表数据
            ServiceFactory.GetService<IRoleGroupRelService>().CreateRoleGrouptRels(group.FullRoleGroupId);
            return group;
        }

        /// <summary>
        /// 根据编码来获取角色组
        /// </summary>
        /// <param name="groupCode">角色组编码</param>
        /// <returns></returns>
        [Generated]
        protected override RoleGroup GetRoleGroupByCode(string groupCode)
        {
            // Matches only on an exact Code together with the State value, so a group whose code
            // differs only in letter case is not found.
            Condition codeCondition = Condition.Equal("State", RoleState.Normal) & Condition.Equal("Code", groupCode);

            //创建查询
            IEntityQuery queryEntity;
            // The "default" query of this entity's metadata is used, and the condition below
            // narrows it to the one code.
            queryEntity = QueryFactory.Create(METADATA_NAME, "default") as IEntityQuery;
            queryEntity.AddCondition(codeCondition);

            return EntityServiceUtils.SelectEntity<RoleGroup>(this.DataSourceName, queryEntity, null);
        }

        /// <summary>
        /// 添加角色组
        /// </summary>
        /// <param name="roleGroup"></param>
        /// <returns></returns>
        [Generated]
        protected override RoleGroup
            AddRoleGroup(RoleGroup roleGroup)
        {
            // Name is checked for emptiness before the duplicate check, so the name query never
            // runs on an empty or null value.
            if (string.IsNullOrEmpty(roleGroup.Name))
            {
                // 名称为必填项
                string entityAlias = MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias.ToString();
                throw new OrgOptException(OrgOptException.NOT_NULL_NAME, entityAlias);
            }
            //名称不能重复
            if (IsExitsRoleGroupName(roleGroup.Name))
            {
                // 已存在同名的角色组“{0}”
                throw new OrgOptException(OrgOptException.EXIST_SAME_ROLEGROUP, roleGroup.Name);
            }
            // A missing code raises NOT_NULL_CODE, using the entity alias from metadata in the
            // message.
            if (string.IsNullOrEmpty(roleGroup.Code))
            {
                // 角色组编码为必填项
                string entityAlias = MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias.ToString();
                throw new OrgOptException(OrgOptException.NOT_NULL_CODE, entityAlias);
            }
            //角色组编码不能重复
            if (IsExitsRoleGroupCode(roleGroup.Code, null))
            {
                // The code check compares in upper case, so "abc" is rejected when "ABC" already
                // exists among Normal groups.
                throw new OrgOptException(OrgOptException.EXIST_SAME_ROLEGROUP_CODE, roleGroup.Code);
            }
            // PinYin is stored in upper case so that the upper-cased keyword used in the search
            // methods can match it as a prefix.
            if (string.IsNullOrEmpty(roleGroup.PinYin))
            {
                roleGroup.PinYin = SpellCodeHelper.GetAllPYLetters(roleGroup.Name).ToUpper();
            }
            if (string.IsNullOrEmpty(roleGroup.JianPin))
            {
                // JianPin holds the first letters of the name's pinyin, also in upper case.
                roleGroup.JianPin = SpellCodeHelper.GetFirstPYLetter(roleGroup.Name).ToUpper();
            }
            // A new group has no children yet, so it starts as a leaf and is active.
            roleGroup.IsLeaf = true;
            roleGroup.State = RoleGroupState.Normal;
            roleGroup.CreateTime = DateTime.Now;
            roleGroup.LastUpdateTime = DateTime.Now;
            // The path and root below are built from RoleGroupId, which is read only after this
            // insert, and SaveChanges at the end writes them.
            InsertEntity(roleGroup);
            // A top-level group's path is just its own id, e.g. id 1200 gives "1200".
            if (string.IsNullOrEmpty(roleGroup.FullRoleGroupId))
            {
                roleGroup.FullRoleGroupId = roleGroup.RoleGroupId.ToString();
            }
            // A parent id of 0 marks a top-level group, and a child's path replaces the value set
            // just above.
            if (roleGroup.ParentRoleGroupId != 0)
            {
                RoleGroup parentGroup = GetEntity(roleGroup.ParentRoleGroupId);
                if (parentGroup.IsLeaf)
                {
                    parentGroup.IsLeaf = false;
                    this.SaveChanges(parentGroup);
                }
                roleGroup.RootRoleGroupId = parentGroup.RootRoleGroupId;
                // The child's path extends the parent's: parent path "1001/1005" and new id 1200
                // give "1001/1005/1200", and the root is copied from the parent.
                roleGroup.FullRoleGroupId = parentGroup.FullRoleGroupId + "/" + roleGroup.RoleGroupId;
            }
            else
            {
                // A top-level group is its own root.
                roleGroup.RootRoleGroupId = roleGroup.RoleGroupId;
            }
            //创建角色组关系表
            ServiceFactory.GetService<IRoleGroupRelService>().CreateRoleGrouptRels(roleGroup.FullRoleGroupId);

            // The relation rows above are created from the final path, and this save stores the
            // path and root set after the insert.
            this.SaveChanges(roleGroup);
            return roleGroup;
        }

        /// <summary>
        /// 更新角色组
        /// </summary>
        /// <param name="roleGroup"></param>
        /// <returns></returns>
        [Generated]
        protected override RoleGroup UpdateRoleGroup(RoleGroup roleGroup)
        {
            // Name is required on update just as on add.
            if (string.IsNullOrEmpty(roleGroup.Name))
            {
                // 名称为必填项
                string entityAlias = MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias.ToString();
                throw new OrgOptException(OrgOptException.NOT_NULL_NAME, entityAlias);
            }
            // Changes are copied onto the stored entity, which is what gets saved and returned;
            // only Name, Code, PinYin, JianPin and LastUpdateTime are taken from the input, and
            // the parent, root, path and state stay as stored.
            RoleGroup storedGroup = GetEntity(roleGroup.RoleGroupId);
            // The duplicate-name query runs only when the name changed, and it leaves out this
            // group's own id.
            if (!storedGroup.Name.Equals(roleGroup.Name))
            {
                //名称不为空的情况下，此时更改了名称，查询名称是否重复
                if (IsExitsRoleGroupName(roleGroup.Name, roleGroup.RoleGroupId))
                {
                    // 已存在同名的角色组“{0}”
                    throw new OrgOptException(OrgOptException.EXIST_SAME_ROLEGROUP, roleGroup.Name);
                }

            }
            if (string.IsNullOrEmpty(roleGroup.Code))
            {
                // 编码为必填项
                string entityAlias = MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias.ToString();
                throw new OrgOptException(OrgOptException.NOT_NULL_CODE, entityAlias);
            }
            //编码改变时,判断是否重复
            if (!roleGroup.Code.Equals(storedGroup.Code))
            {
                //角色组编码不能重复
                if (IsExitsRoleGroupCode(roleGroup.Code, storedGroup.RoleGroupId))
                {
                    throw new OrgOptException(OrgOptException.EXIST_SAME_ROLEGROUP_CODE, roleGroup.Code);
                }
                //赋值新编码
                storedGroup.Code = roleGroup.Code;
            }
            // An empty PinYin is regenerated from the new name, so renaming while leaving PinYin
            // empty refreshes it.
            if (string.IsNullOrEmpty(roleGroup.PinYin))
            {
                // 如果拼音为空时赋值
                roleGroup.PinYin = SpellCodeHelper.GetAllPYLetters(roleGroup.Name).ToUpper();
            }
            //判断拼音是否被修改，不为前台传的值
            if (!storedGroup.PinYin.Equals(roleGroup.PinYin))
            {
                storedGroup.PinYin = roleGroup.PinYin;
            }
            if (string.IsNullOrEmpty(roleGroup.JianPin))
            {
                // 如果简拼为空时赋值
                roleGroup.JianPin = SpellCodeHelper.GetFirstPYLetter(roleGroup.Name).ToUpper();
            }
            //判断简拼是否被修改，不为前台传的值
            if (!storedGroup.JianPin.Equals(roleGroup.JianPin))
            {
                storedGroup.JianPin = roleGroup.JianPin;
            }
            // The name is copied last, after all checks have passed.
            storedGroup.Name = roleGroup.Name;
            storedGroup.LastUpdateTime = DateTime.Now;
            //保存
            this.SaveChanges(storedGroup);
            return storedGroup;
        }
        /// <summary>
        /// 获取角色组分页数据
        /// </summary>
        /// <param name="strKey">查询关键字</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="pageIndex">页索引</param>
        /// <param name="isCount">total是否有值</param>
        /// <returns></returns>
        [Generated]
        protected override IPagedList GetRoleGroupsByPage(string strKey, int pageSize, int pageIndex, bool isCount)
        {
            IPagedList pageList = null;
            //只查询正常状态的角色组
            Filter searchFilter = Filter.Equal("State", RoleGroupState.Normal);
            //判断名称如果不是空且长度大于0    
            if (!string.IsNullOrEmpty(strKey))
            {
                // The keyword matches the name anywhere, the code as a prefix as typed, and PinYin
                // and JianPin as prefixes in upper case; for example "zh" can match a PinYin that
                // begins "ZH".
                searchFilter = searchFilter & (Filter.Like("Name", strKey, MatchMode.Anywhere) |
                    Filter.Like("Code", strKey, MatchMode.Begin) |
                    Filter.Like("PinYin", strKey.ToUpper(), MatchMode.Begin) |
                    Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Begin)
                  );
            }
            Criteria criteria = new Criteria();
            // Results are sorted by name before paging, and isCount is passed through to say
            // whether the total is computed.
            criteria.SetFilter(searchFilter).AddSortsAsc("Name");
            //执行查询
            pageList = GetPagedEntityList(criteria, pageSize, pageIndex, isCount);
            return pageList;
        }

        /// <summary>
        /// 根据角色组名称获取角色组
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        [Generated]
        protected override RoleGroup[] GetRoleGroups(string strKey)
        {
            // Returns every Normal group matching the keyword, without paging, sorted by name; an
            // empty keyword returns all Normal groups.
            IList<RoleGroup> entities = null;
            Filter searchFilter = Filter.Equal("State", RoleGroupState.Normal);
            if (!string.IsNullOrEmpty(strKey))
            {
                // 根据名称查询
                searchFilter = searchFilter & (Filter.Like("Name", strKey, MatchMode.Anywhere)
                    | Filter.Like("Code", strKey, MatchMode.Begin)
                    | Filter.Like("JianPin", strKey, MatchMode.Begin)
                    | Filter.Like("PinYin", strKey, MatchMode.Begin));
            }
            Criteria criteria = new Criteria();
            criteria.SetFilter(searchFilter).AddSortsAsc("Name");
            entities = this.GetEntityList(criteria);
            return (entities.ToArray());
        }

        /// <summary>
        /// 得到角色组对应的树根节点
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        [Generated]
        protected override RoleGroup[] GetRoleRootGroups(string strKey)
        {
            IList<RoleGroup> entities = null;
            // Roots here are rows whose ParentRoleGroupId is null, sorted by id rather than name.
            Filter searchFilter = Filter.Equal("State", RoleGroupState.Normal) & Filter.IsNull("ParentRoleGroupId");
            if (!string.IsNullOrEmpty(strKey))
            {
                // 根据名称查询
                searchFilter = searchFilter & (Filter.Like("Name", strKey, MatchMode.Anywhere)
                    | Filter.Like("Code", strKey, MatchMode.Begin)
                    | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.Begin)
                     | Filter.Like("PinYin", strKey.ToUpper(), MatchMode.Begin));
            }
            Criteria criteria = new Criteria();
            criteria.SetFilter(searchFilter).AddSortsAsc("RoleGroupId");
            entities = this.GetEntityList(criteria);
            return (entities.ToArray());
        }
        /// <summary>
        /// 根据父角色组得到节点
        /// </summary>
        /// <param name="strkey"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        [Generated]
        protected override RoleGroup[] GetChildGroups(string strkey, long parentId)
        {
            IList<RoleGroup> entities = null;
            // Only direct children of parentId are returned; deeper descendants come from
            // GetAllChildGroupList.
            Filter searchFilter = Filter.Equal("State", RoleGroupState.Normal) & Filter.Equal("ParentRoleGroupId", parentId);
            if (!string.IsNullOrEmpty(strkey))
            {
                // 根据名称查询
                searchFilter = searchFilter & (Filter.Like("Name", strkey, MatchMode.Anywhere)
                    | Filter.Like("Code", strkey, MatchMode.Begin)
                    | Filter.Like("JianPin", strkey.ToUpper(), MatchMode.Begin)
                    | Filter.Like("PinYin", strkey.ToUpper(), MatchMode.Begin));
            }
            Criteria criteria = new Criteria();
            criteria.SetFilter(searchFilter).AddSortsAsc("Name");
            entities = this.GetEntityList(criteria);
            return (entities.ToArray());
        }

        /// <summary>
        /// 获取所有角色组的父节点
        /// </summary>
        /// <param name="groupId">角色组ID</param>
        /// <returns>父角色组数组</returns>
        [Generated]
        protected override RoleGroupQuery[] GetParentGroups(long groupId)
        {

            // A missing group raises ENTITYISDELETE.
            RoleGroup group = GetEntity(groupId);
            if (group == null)// 无效的角色组,请刷新界面 
            {
                throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            }
            // A path without "/" belongs to a top-level group, and the result is null rather than
            // an empty array.
            if (group.FullRoleGroupId.IndexOf("/") < 0)
            {
                return null;
            }
            // Drops the group's own last segment, e.g. "1001/1005/1200" becomes "1001/1005", so
            // the lookup returns ancestors only; the trimmed path is written onto the loaded
            // entity.
            group.FullRoleGroupId = group.FullRoleGroupId.Substring(0, group.FullRoleGroupId.LastIndexOf("/"));
            return getAllParentByFullId(group.FullRoleGroupId);
        }


        /// <summary>
        /// 获取所有角色组的父节点
        /// </summary>
        /// <param name="groupId">角色组ID</param>
        /// <returns>父角色组数组</returns>
        [Generated]
        protected override RoleGroupQuery[] GetParentGroupsByGroupId(long groupId)
        {

            RoleGroup group = GetEntity(groupId);
            if (group == null)// 无效的角色组,请刷新界面 
            {
                throw new OrgOptException(OrgOptException.ENTITYISDELETE);
            }
            // Unlike GetParentGroups, the full path is used, so the group itself is included with
            // its ancestors.
            return getAllParentByFullId(group.FullRoleGroupId);
        }

        private RoleGroupQuery[] getAllParentByFullId(string fullId)
        {
            // Matches rows whose path plus "/" is a prefix of fullId plus "/": for "1001/1005",
            // "1001/1005/" matches rows "1001" and "1001/1005", and the trailing slash keeps
            // "1001" from matching a path such as "10010".
            Condition condition = Condition.LikeExpression(Projection.NewExpression("'" + fullId + "/'"), Projection.NewExpression("CONCAT(F_FULL_ROLE_GROUP_ID,'/%')"), false);
            condition &= Condition.Equal("State", RoleGroupState.Normal);
            IPlainQuery query = QueryFactory.Create("VALRELIO.Org.RoleGroupQuery", "default") as IPlainQuery;
            query.Condition = condition;
            // A parent's path is a prefix of its child's, so sorting by path ascending lists the
            // root first and the nearest ancestor last.
            Sort groupSort = Sort.Asc("FullRoleGroupId");
            query.AddSort(groupSort);
            return EntityServiceUtils.SelectEntityList<RoleGroupQuery>(this.DataSourceName, query, null).ToArray();
        }

        /// <summary>
        /// 删除角色组
        /// </summary>
        /// <param name="groupId">角色组ID</param>
        /// <param name="flag">是否确认连同角色或子节点一块删除</param>
        /// <returns>0：已删除；1：该节点有角色；2：该节点有子节点</returns>
        [Generated]
        protected override Int32 DeleteRoleGroup(long groupId, bool flag)
        {

            // Ids below 1000 are treated as system initial data and cannot be deleted.
            if (groupId < 1000)
            {
                // 不能删除系统初始化数据{0}
                string entityAlias = MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias.ToString();
                throw new OrgOptException(OrgOptException.SYSTEM_INIT_DATA, entityAlias);
            }
            DateTime now = DateTime.Now;
            RoleGroup group = GetEntity(groupId);
            // A leaf can only hold roles, while a non-leaf has child groups, so the two branches
            // ask for different confirmations.
            if (group.IsLeaf)
            {

                // With active roles and no confirmation, 1 is returned and nothing is changed;
                // with confirmation, RoleSqlUtils removes the group's roles and the group is
                // stopped.
                if (IsExitsRole(group.RoleGroupId))
                {
                    if (flag)
                    {
                        RoleSqlUtils.DeleteRoleGroupleaf(group.RoleGroupId, now, this.DataSourceName);
                        //失效
                        group.State = RoleGroupState.Stop;
                        group.LastUpdateTime = DateTime.Now;
                        this.SaveChanges(group);
                    }
                    else {
                        return 1;//该节点有角色，确定是否要连同角色一块删除
                    }
                }
                else
                {
                    // With no roles the group is stopped at once and its relation rows are deleted
                    // through IRoleGroupRelService.
                    group.LastUpdateTime = DateTime.Now;
                    //失效
                    group.State = RoleGroupState.Stop;
                    this.SaveChanges(group);
                    //删除角色组关系数据
                    ServiceFactory.GetService<IRoleGroupRelService>().DeleteRolegroupRelByDeptId(group.RoleGroupId);
                }
            }
            else
            {
                if (flag)
                {
                    // The pattern "path/%", e.g. "1001/1005/%", reaches the descendants of the
                    // group but not the group itself.
                    RoleSqlUtils.DeleteRoleGroupByFullId(group.FullRoleGroupId + "/%", now, this.DataSourceName);
                }
                else
                {
                    // Without confirmation nothing is changed, and 2 tells the caller that child
                    // groups exist.
                    return 2;//需要确认是否连同子节点一块删除
                }
            }
            //判断该角色组的父角色组是否还存在其他的子节点
            if (group.ParentRoleGroupId != 0)
            {
                RoleGroup parentGroup = GetEntity(group.ParentRoleGroupId);
                if (!hasChildGroups(group.ParentRoleGroupId))
                {
                    parentGroup.IsLeaf = true;
                    this.SaveChanges(parentGroup);
                }
            }
            return 0;
        }


        /// <summary>
        /// 判断传进来的节点是否是父节点
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        private bool hasChildGroups(long groupId)
        {
            // Counts direct children with F_STATE '0', so stopped children do not keep the parent
            // a non-leaf.
            string sql = string.Format("select count(0) from T_ORG_ROLE_GROUP where F_STATE='0' and  F_PARENT_ROLE_GROUP_ID='{0}'", groupId);
            int count = GSqlDataAccess.SelectScalar(this.DataSourceName, sql, new DataParameter[0]).ToInteger(0);
            return count > 0;
        }

        /// <summary>
        /// 判断该角色组下是否存在角色
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        private bool IsExitsRole(long groupId)
        {
            // Counts roles with F_STATE '0' in the group; a count of 0 lets a leaf be stopped
            // without confirmation.
            string sql = string.Format("select count(0) from T_ORG_ROLE where F_STATE='0' and F_ROLE_GROUP_ID={0}", groupId);
            int count = GSqlDataAccess.SelectScalar(this.DataSourceName, sql, new DataParameter[0]).ToInteger(0);
            return count > 0;
        }

        /// <summary>
        /// 判断Fname是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool IsExitsRoleGroupName(string name)
        {
            // Exact, case-sensitive name match among rows with F_STATE 0, used on add where no id
            // needs excluding.
            string sql = string.Format("select count(0) from T_ORG_ROLE_GROUP where F_STATE=0 and F_NAME='{0}'", EscapeSqlText(name));
            int count = GSqlDataAccess.SelectScalar(this.DataSourceName, sql, new DataParameter[0]).ToInteger(0);
            return count > 0;
        }
        /// <summary>
        /// 判断角色组编码是否存在
        /// </summary>
        /// <param name="code"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        private bool IsExitsRoleGroupCode(string code, long? groupId)
        {
            string sql = string.Empty;
            // A null or non-positive id means no row is excluded, which is how AddRoleGroup calls
            // it; both sides are compared in upper case.
            if (groupId != null && groupId > 0)
            {
                sql = string.Format("select count(0) from T_ORG_ROLE_GROUP where F_STATE=0 and F_ROLE_GROUP_ID!={0} and UPPER(F_CODE)='{1}'", groupId, EscapeSqlText(code.ToUpper()));
            }
            else
            {
                sql = string.Format("select count(0) from T_ORG_ROLE_GROUP where F_STATE=0 and  UPPER(F_CODE)='{0}'", EscapeSqlText(code.ToUpper()));
            }
            int count = GSqlDataAccess.SelectScalar(this.DataSourceName, sql, new DataParameter[0]).ToInteger(0);
            return count > 0;
        }
        /// <summary>
        /// 判断Fname是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <param name="roleGroupid"></param>
        /// <returns></returns>
        private bool IsExitsRoleGroupName(string name, long roleGroupid)
        {
            // Same name test as above but leaving out the group being updated, so keeping its own
            // name is not a conflict.
            string sql = string.Format("select count(0) from T_ORG_ROLE_GROUP where F_STATE=0 and F_NAME='{0}' and F_ROLE_GROUP_ID !={1}", EscapeSqlText(name), roleGroupid);
            int count = GSqlDataAccess.SelectScalar(this.DataSourceName, sql, new DataParameter[0]).ToInteger(0);
            return count > 0;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlText(string value)
        {
            // Doubles single quotes so a value stays inside its SQL string literal, e.g. "O'Neil"
            // becomes "O''Neil"; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取角色组下的所有子角色组
        /// </summary>
        /// <param name="strkey"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        [Generated]
        protected override RoleGroup[] GetAllChildGroupList(string strkey, long parentId)
        {
            // The parent is loaded through the IRoleGroupService interface to read its path.
            RoleGroup group = ServiceFactory.GetService<IRoleGroupService>().GetEntity(parentId);
            IList<RoleGroup> entities = null;
            // Matches the parent itself plus every descendant whose path starts with the parent's
            // path and "/", e.g. "1001/%" for parent 1001, at any depth.
            Filter searchFilter = Filter.Equal("State", RoleGroupState.Normal) & (Filter.Like("FullRoleGroupId", group.FullRoleGroupId + "/%", MatchMode.Exact) | Filter.Equal("RoleGroupId", parentId));
            if (!string.IsNullOrEmpty(strkey))
            {
                // 根据名称查询
                searchFilter = searchFilter & (Filter.Like("Name", strkey, MatchMode.Anywhere)
                    | Filter.Like("Code", strkey, MatchMode.Begin)
                    | Filter.Like("JianPin", strkey.ToUpper(), MatchMode.Begin)
                    | Filter.Like("PinYin", strkey.ToUpper(), MatchMode.Begin));
            }
            Criteria criteria = new Criteria();
            criteria.SetFilter(searchFilter).AddSortsAsc("Name");
            entities = this.GetEntityList(criteria);
            return (entities.ToArray());

        }
    }
}
