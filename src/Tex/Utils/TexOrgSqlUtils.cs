/*
 * Thin wrappers over named SQL statements in the TexOrgSql group. Each method gets an executor for
 * one statement id from the given data source, which defaults to "default". It fills a parameter
 * dictionary and runs a list query or a delete. The dictionary keys are the names the statements
 * read, so renaming a key or a parameter breaks the binding. The SQL text itself lives with the
 * named statements.
 */
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Tex.Entities;

namespace VALRELIO.Org.Tex.Utils
{
    /// <summary>
    /// 部门 NamedSqlUtils
    /// </summary>
    [GeneratedAttribute]
    [VersionAttribute("1.0.0.0")]
    static class TexOrgSqlUtils
    {
        /// <summary>
        /// 查询授信给本平台内的授信关系信息
        /// </summary>
        /// <param name="platformId">平台标识</param>
        ///<param name="dsName">数据源名称</param>
        /// <returns></returns>
        [GeneratedAttribute]
        internal static IList<TrustOrgQuery> SelectListOfTrustOrgQuery(long platformId, string dsName = "default")
        {
            // Reads trust-relation rows for the given platform, passed as "platformId".
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = VALRELIO.Runtime.NamedSql.NamedSqlUtils.GetExecutor(dsName, "VALRELIO.Org.Tex.TexOrgSql.SelectListOfTrustOrgQuery");
            IDictionary<String, Object> paramMap = new Dictionary<String, Object>();
            paramMap.Add("platformId", platformId);
            return executor.QueryForList<TrustOrgQuery>(paramMap);
        }

        [GeneratedAttribute]
        internal static IList<TrustOrgQuery> SelectAllTrustOrgQuery(string dsName = "default")
        {
            // Same statement family as above but with an empty parameter map, so no platform
            // filter is supplied.
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = VALRELIO.Runtime.NamedSql.NamedSqlUtils.GetExecutor(dsName, "VALRELIO.Org.Tex.TexOrgSql.SelectAllTrustOrgQuery");
            IDictionary<String, Object> paramMap = new Dictionary<String, Object>();
            return executor.QueryForList<TrustOrgQuery>(paramMap);
        }


        /// <summary>
        /// 获取授信关系状态
        /// </summary>       
        /// <param name="dsName">数据源名称</param>
        /// <returns></returns>
        [GeneratedAttribute]
        internal static IList<TrustDataStatusQuery> SelecListOfTrustDataStatusQuery(string dsName = "default")
        {
            // Returns the TrustDataStatusQuery rows that carry PlatformId, RootDeptIds and
            // LastSyncChangeId, which drive the sync loop.
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = VALRELIO.Runtime.NamedSql.NamedSqlUtils.GetExecutor(dsName, "VALRELIO.Org.Tex.TexOrgSql.SelecListOfTrustDataStatusQuery");
            IDictionary<String, Object> paramMap = new Dictionary<String, Object>();
            return executor.QueryForList<TrustDataStatusQuery>(paramMap);
        }

        /// <summary>
        /// 查询本平台内授信部门下的人员信息
        /// </summary>
        /// <param name="strsql">查询字符串</param>
        /// <param name="platformId">平台标识</param>
        /// <param name="dsName">数据源名称</param>
        /// <returns></returns>
        [GeneratedAttribute]
        internal static IList<VALRELIO.Org.Tex.Entities.UserQuery> SelectTexUserListByPlantId(string strsql,long platformId, string dsName = "default")
        {
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = VALRELIO.Runtime.NamedSql.NamedSqlUtils.GetExecutor(dsName, "VALRELIO.Org.Tex.TexOrgSql.SelectTexUserListByPlantId");
            IDictionary<String, Object> paramMap = new Dictionary<String, Object>();
            // strsql carries a ready-made condition fragment, such as the " and(...)" path and
            // change-log filter built by the sync code. An empty string adds no extra condition.
            paramMap.Add("strsql", strsql);
            paramMap.Add("platformId", platformId);
            return executor.QueryForList<VALRELIO.Org.Tex.Entities.UserQuery>(paramMap);
        }


        /// <summary>
        /// 查询本平台内授信部门下的所有部门下包含部门授信部门
        /// </summary>
        /// <param name="strsql">查询条件</param>
        /// <returns></returns>
        [GeneratedAttribute]
        internal static IList<VALRELIO.Org.Tex.Entities.DeptQuery> SelectTexDeptQueryListByPlantId(string strsql,long platformId, string dsName = "default")
        {
            // Takes the same strsql and platformId pair as the user query and returns department
            // rows including FullDeptId, from which callers build path filters.
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = VALRELIO.Runtime.NamedSql.NamedSqlUtils.GetExecutor(dsName, "VALRELIO.Org.Tex.TexOrgSql.SelectTexDeptQueryListByPlantId");
            IDictionary<String, Object> paramMap = new Dictionary<String, Object>();
            paramMap.Add("strsql", strsql);
            paramMap.Add("platformId", platformId);
            return executor.QueryForList<VALRELIO.Org.Tex.Entities.DeptQuery>(paramMap);
        }

        /// <summary>
        /// 删除平台下的组织结构
        /// </summary>
        /// <param name="platFromId">平台标识</param>
        /// <param name="dsName">数据源名称</param>
        /// <returns>执行结果</returns>
        [GeneratedAttribute]
        internal static int DeleteTexOrgByPlatFormId(long platFromId, string dsName = "default")
        {
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = VALRELIO.Runtime.NamedSql.NamedSqlUtils.GetExecutor(dsName, "VALRELIO.Org.Tex.TexOrgSql.DeleteTexOrgByPlatFormId");
            IDictionary<String, Object> paramMap = new Dictionary<String, Object>();
            paramMap.Add("platFromId", platFromId);
            // Returns the delete statement's result count for the platform given as "platFromId".
            return executor.Delete(paramMap);
        }
    }
}
