/*
 * Keeps the classification records of T_ORG_TEX_CLASSIFY. Create and update check Value and then
 * Code, and answer with a numeric code: 1 for an empty Value, 2 for a Value already in use, 3 for
 * an empty Code, 4 for a Code already in use. Value is checked first, so a record failing both
 * checks gets the Value code. Delete moves the dept groups using a classification to
 * classification 1 and then removes it.
 */
using System;
using System.Linq;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;

namespace VALRELIO.Org.Services
{
    [Business(METADATA_NAME, MetadataRuntimeType.EntityService)]
    public class TexClassifyService : AbstractTexClassifyService
    {
        /// <summary>
        /// 插入新分类
        /// </summary>
        [Generated]
        protected override long CreateTexClassify(TexClassify texClassify)
        {
            if (!string.IsNullOrEmpty(texClassify.Value))
            {
                // The existence checks get the upper-cased Value.
                if (OrgSqlUtils.SelectIsExitsValue("T_ORG_TEX_CLASSIFY", texClassify.Value.ToUpper(), DataSourceName) > 0)
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }
            if (!string.IsNullOrEmpty(texClassify.Code))
            {
                if (OrgSqlUtils.SelectIsExitsCode("T_ORG_TEX_CLASSIFY", texClassify.Code.ToUpper(), DataSourceName) > 0)
                {
                    return 4;
                }
            }
            else
            {
                return 3;
            }
            // Once both checks pass, this returns whatever InsertEntity returns, not 0 as the
            // update does.
            return InsertEntity(texClassify);
        }

        /// <summary>
        /// 修改分类信息
        /// </summary>
        [Generated]
        protected override long UpdateTexClassify(TexClassify texClassify)
        {
            // Only the stored record is changed and saved, so fields of the incoming object other
            // than Value and Code are never written.
            TexClassify saveTexClassify = GetEntity(texClassify.Id);
            if (!string.IsNullOrEmpty(texClassify.Value))
            {
                // The duplicate check runs only when Value differs from the stored one. Equals is
                // case-sensitive, so a change of case alone still runs the check, and the check
                // leaves out this Id.
                if (!texClassify.Value.Equals(saveTexClassify.Value))
                {
                    if (OrgSqlUtils.SelectIsExitsValueForEdit("T_ORG_TEX_CLASSIFY", texClassify.Value.ToUpper(), texClassify.Id, DataSourceName) > 0)
                    {
                        return 2;
                    }
                    saveTexClassify.Value = texClassify.Value;
                }
            }
            else
            {
                return 1;
            }
            if (!string.IsNullOrEmpty(texClassify.Code))
            {
                if (!texClassify.Code.Equals(saveTexClassify.Code))
                {
                    if (OrgSqlUtils.SelectIsExitsCodeForEdit("T_ORG_TEX_CLASSIFY", texClassify.Code.ToUpper(), texClassify.Id, DataSourceName) > 0)
                    {
                        return 4;
                    }
                    saveTexClassify.Code = texClassify.Code;
                }
            }
            else
            {
                return 3;
            }
            // Saving comes only after both fields pass, so an error on Code leaves the stored
            // record unchanged even when Value was valid.
            SaveChanges(saveTexClassify);
            return 0;
        }

        /// <summary>
        /// 删除分类：内置分类(id小于1000)不删除(返回2)；使用该分类的横向组织改为分类1(其他)
        /// </summary>
        [Generated]
        protected override int DelTexClassifys(long[] classifyId)
        {
            int result = 1;
            foreach (long id in classifyId)
            {
                // Ids below 1000 are skipped without stopping the loop. For [5, 1200], 1200 is
                // deleted and the result is 2.
                if (id < 1000)
                {
                    result = 2;
                    continue;
                }
                // Groups pointing at this id are moved to classification 1 before the delete, so
                // no group keeps the removed id.
                string sql = string.Format("update T_ORG_DEPT_GROUP set F_TEX_CLASSIFY_ID={0} where F_TEX_CLASSIFY_ID={1}", 1, id);
                GSqlDataAccess.ExecuteNonQuery(DataSourceName, sql);
                DeleteEntity(id);
            }
            return result;
        }

        /// <summary>
        /// 根据Id获取分类
        /// </summary>
        protected override TexClassify GetTexClassifyById(long Id)
        {
            return GetEntity(Id);
        }

        /// <summary>
        /// 根据Code获取分类
        /// </summary>
        protected override TexClassify GetTexClassifyByCode(string Code)
        {
            IEntityQuery query = (IEntityQuery)QueryFactory.Create(METADATA_NAME);
            // Code must match exactly here, without the upper-casing the existence checks use.
            query.AddCondition(Condition.Equal("Code", Code));
            return EntityServiceUtils.SelectEntity<TexClassify>(DataSourceName, query);
        }

        /// <summary>
        /// 获取系统所有分类
        /// </summary>
        protected override TexClassify[] GetTexClassifyList()
        {
            // An empty Criteria sets no filter.
            return GetEntityList(new Criteria()).ToArray();
        }

        protected TexClassifyService() : base(METADATA_NAME) { }
        protected TexClassifyService(string entityName) : base(entityName) { }
    }
}
