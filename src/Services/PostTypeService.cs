/*
 * Manages post type records. Create and update check that Value and Code are non-empty and not
 * already used in T_ORG_POST_TYPE before writing. Deletion either refuses, or repoints rows in
 * T_ORG_POST_TYPE_REL, before removing the entity and updating role-attribute cache state.
 * Outcomes are reported as numeric or string codes rather than exceptions. DelDeptPostTypes runs
 * DelDeptPostType in forced mode for each id, and the lookup methods read through the base entity
 * service or a metadata query.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.DataAccess.Parameters;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.DataAccess.Parameters;
using VALRELIO.Runtime.Biz.Query;

using VALRELIO.Org.Entities;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService;


namespace VALRELIO.Org.Services {
    [Business(METADATA_NAME, MetadataRuntimeType.EntityService)]
    public class PostTypeService : AbstractPostTypeService {


        /// <summary>
        /// 删除指定id的职务类型（baseline）
        /// </summary>
        /// <param name="postTypeId"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        [Generated]
        protected override string DelDeptPostType(long postTypeId, bool flag)
        {
            // Without flag, the delete is refused when the id is below 1000 (returns "2") or when
            // IsExitsPostTypeId finds referencing rows (returns "3"); otherwise it falls through
            // to the delete.
            if (!flag)
            {
                if (postTypeId < 1000)
                {
                    return "2";
                }
                else if (IsExitsPostTypeId(postTypeId))
                {
                    return "3";
                }
            }
            else
            {
                 // With flag, ids below 1000 are still refused, but referencing rows no longer
                 // block the delete.
                 if (postTypeId < 1000)
                {
                    return "2";
                }
                else
                {
                    // Rows that referenced this id are switched to post type id 1 before the
                    // entity is deleted; the statement goes through SelectScalar and its result is
                    // discarded.
                    string sql = string.Format("update T_ORG_POST_TYPE_REL set  F_POST_TYPE_ID={0} where F_POST_TYPE_ID='{1}'", "1", postTypeId);
                    GSqlDataAccess.SelectScalar(DataSourceName, sql);
                }
            }
            // Reached only when nothing was refused. For example, id 1500 with flag false and no
            // relation rows gets here and returns "1".
            DeleteEntity(postTypeId);
            // 删除缓存中该职务类型的信息
            ObjectExtension.DelRoleAttrAndUpdateRoleCacheState(postTypeId, "PostType");
            return "1";
        }

        /// <summary>
        /// 判断该PostTypeId是否已被使用
        /// </summary>
        /// <param name="postTypeId"></param>
        /// <returns></returns>
        private bool IsExitsPostTypeId(long postTypeId)
        {
            string sql = string.Format("select count(0) from T_ORG_POST_TYPE_REL where F_POST_TYPE_ID='{0}'", postTypeId);
            object o = VALRELIO.Runtime.DataService.GSqlDataAccess.SelectScalar(DataSourceName, sql);
            // A null scalar counts as unused; any count above zero means the id is in use.
            if (o == null)
            {
                return false;
            }
            else
            {
                return Convert.ToInt32(o) > 0;
            }
        }

        /// <summary>
        /// 增加职务类型
        /// </summary>
        /// <param name="postType"></param>
        /// <returns></returns>
        [Generated]
        protected override long CreatePostType(PostType postType)
        {

            //验证是否存在同名
            if (!string.IsNullOrEmpty(postType.Value))
            {
                // Value is compared in upper case through OrgSqlUtils. A match returns 2, while a
                // null or empty Value returns 1 before Code is looked at.
                if (OrgSqlUtils.SelectIsExitsValue("T_ORG_POST_TYPE", postType.Value.ToUpper(), DataSourceName) > 0)
                {

                    return 2;
                }

            }
            else
            {
                return 1;
            }

            //验证是否存在同编号
            if (!string.IsNullOrEmpty(postType.Code))
            {
                // Code is checked only after Value passes; an empty Code returns 3 and a duplicate
                // returns 4.
                if (OrgSqlUtils.SelectIsExitsCode("T_ORG_POST_TYPE", postType.Code.ToUpper(), DataSourceName) > 0)
                {

                    return 4;
                }
            }
            else
            {
                return 3;

            }

            // Reached only when both Value and Code are non-empty and unused; the InsertEntity
            // result is returned as is.
            return InsertEntity(postType);

        }



        /// <summary>
        ///更新职务类型
        /// </summary>
        /// <param name="postType"></param>
        /// <returns></returns>
        [Generated]
        protected override long UpdatePostType(PostType postType)
        {
            // Loads the stored record so that only changed fields are validated and copied; the
            // incoming entity itself is never saved.
            PostType storedPostType = GetEntity(postType.Id);

            if (!string.IsNullOrEmpty(postType.Value))
            {
                // Uniqueness is checked only when Value differs from the stored one under
                // case-sensitive Equals, excluding this record's own id. For example, changing
                // "abc" to "ABC" still runs the check.
                if (!postType.Value.Equals(storedPostType.Value))
                {
                    //验证是否存在同名
                    if (OrgSqlUtils.SelectIsExitsValueForEdit("T_ORG_POST_TYPE", postType.Value.ToUpper(), postType.Id, DataSourceName) > 0)
                    {

                        return 2;
                    }
                    else
                    {
                        storedPostType.Value = postType.Value;
                    }
                }
            }
            else
            {
                return 1;
            }

            // Code follows the same pattern: empty returns 3 and a conflict returns 4. Value may
            // already have been copied onto storedPostType by then, but SaveChanges is not
            // reached.
            if (!string.IsNullOrEmpty(postType.Code))
            {
                if (!postType.Code.Equals(storedPostType.Code))
                {
                    //验证是否存在同编号
                    if (OrgSqlUtils.SelectIsExitsCodeForEdit("T_ORG_POST_TYPE", postType.Code.ToUpper(), postType.Id, DataSourceName) > 0)
                    {

                        return 4;
                    }
                    else
                    {
                        storedPostType.Code = postType.Code;
                    }
                }
            }
            else
            {
                return 3;
            }

            // Success returns 0, unlike CreatePostType, which returns the insert result.
            SaveChanges(storedPostType);

            return 0;

        }


        /// <summary>
        /// 依据职务类型列表删除职务类型
        /// </summary>
        /// <param name="postTypeId"></param>
        /// <returns></returns>
        protected override string DelDeptPostTypes(long[] postTypeId)
        {
            // Only the first non-"1" code is kept, because result takes each code only while it is
            // empty or "1". For ids [1500, 20, 1600] the codes are "1", "2", "1", so the result is
            // "2". An empty array returns an empty string.
            string result = string.Empty;
            foreach (long id in postTypeId)
            {
                // Every id is processed in forced mode even after a refusal, so later ids are
                // still deleted.
                string code = DelDeptPostType(id, true);
                if (result == string.Empty || result == "1")
                {
                    result = code;
                }
            }
            return result;
        }


        /// <summary>
        /// 获取职务类型列表
        /// </summary>
        /// <returns></returns>
        protected override PostType[] GePostTypeList()
        {
            // An empty Criteria returns every post type record.
            return GetEntityList(new Criteria()).ToArray();
        }

        /// <summary>
        /// 依据ID查询职务类型
        /// </summary>
        /// <param name="postId"></param>
        /// <returns></returns>
        protected override PostType GetPostTypeById(long postId)
        {
            return GetEntity(postId);
        }

        /// <summary>
        /// 根据编码得到职务类型
        /// </summary>
        /// <param name="psotCode"></param>
        /// <returns></returns>
        protected override PostType GetPostTypeByCode(string psotCode)
        {
            // Builds a default metadata query with an equality condition on Code. It runs against
            // the DataSourceName of the IPostTypeService resolved from ServiceFactory, not this
            // instance's DataSourceName.
            Condition cond = Condition.Equal("Code", psotCode);
            IEntityQuery query = (IEntityQuery)QueryFactory.Create(METADATA_NAME, "default");
            query.AddCondition(cond);
            return EntityServiceUtils.SelectEntity<PostType>(((IEntityServiceConfig)ServiceFactory.GetService<IPostTypeService>()).DataSourceName, query, null);
        }

        /// <summary>
        /// The parameterless constructor binds the service to METADATA_NAME; the other constructor
        /// lets a subclass supply a different entity name.
        /// </summary>
        protected PostTypeService() : base(METADATA_NAME) { }
        protected PostTypeService(string entityName) : base(entityName) { }
    }
}
