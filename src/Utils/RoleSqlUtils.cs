/*
 * Wraps statements from the VALRELIO.Org.RoleSql set. Each method fetches an executor for the
 * given data source and statement id, fills a dictionary keyed by parameter name, and returns
 * Delete's integer result or a typed list from QueryForList. Most deletes take only a long roleId.
 * The group deletes pair an id with strTime, and DeleteRoleCacheUserByUserRel sends both userId
 * and deptId. The class keeps no state, so each call stands alone.
 */
using System;
using System.Collections.Generic;

using VALRELIO.Org.Entities;
using VALRELIO.Runtime.NamedSql;
using VALRELIO.Org.Defines;
using VALRELIO.Runtime.Common;
namespace VALRELIO.Org.Utils
{
	/// <summary>
	/// Internal and static; callers outside the assembly cannot reach these wrappers.
	/// </summary>
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
    internal static class RoleSqlUtils
	{
		/// <summary>
		/// One of several deletes keyed only by roleId; the statement id is the only thing that
		/// differs among them.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleCacheUser (long roleId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.DeleteRoleCacheUser");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("roleId", roleId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Same single roleId key as DeleteRoleCacheUser, sent to the DeleteRoleCacheDept
		/// statement.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleCacheDept (long roleId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.DeleteRoleCacheDept");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("roleId", roleId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Sends roleId alone to DeleteRoleRelates and returns Delete's integer result.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleRelates (long roleId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.DeleteRoleRelates");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("roleId", roleId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// The statement id keeps the spelling "Instinces" and must match the registered name
		/// character for character.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleInstinces (long roleId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.DeleteRoleInstinces");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("roleId", roleId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// The statement id keeps the spelling "Updete". Like the others, it must match the
		/// registered name exactly.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleCacheForUpdete (long roleId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.DeleteRoleCacheForUpdete");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("roleId", roleId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Plain roleId delete against DeleteRoleCache, distinct from the ForUpdete statement
		/// above.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleCache (long roleId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.DeleteRoleCache");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("roleId", roleId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Takes a long roleGroupId with strTime, a DateTime value passed through without
		/// conversion.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleGroupleaf (long roleGroupId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.DeleteRoleGroupleaf");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("roleGroupId", roleGroupId);
		 	parms.Add("strTime", strTime);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Addresses the group by the string fullGroupId rather than a numeric id, together with
		/// strTime.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleGroupByFullId (string fullGroupId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.DeleteRoleGroupByFullId");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("fullGroupId", fullGroupId);
		 	parms.Add("strTime", strTime);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Read counterpart of the roleId deletes; rows are mapped to RoleCacheDeptQuery.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<RoleCacheDeptQuery> SelectQueryUsersByRoleId (long roleId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.SelectQueryUsersByRoleId");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("roleId", roleId);
			return executor.QueryForList<RoleCacheDeptQuery>(parms);
		}
		
		/// <summary>
		/// Another single roleId delete, against DeleteRoleAttrByRoleId.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleAttrByRoleId (long roleId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.DeleteRoleAttrByRoleId");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("roleId", roleId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// strSql is the only parameter and is passed as an ordinary string; rows map to
		/// RoleCacheDeptQuery.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<RoleCacheDeptQuery> SelectRoleMember (string strSql, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.SelectRoleMember");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("strSql", strSql);
			return executor.QueryForList<RoleCacheDeptQuery>(parms);
		}
		
		/// <summary>
		/// Paged variant that maps rows to UserRelQuery, not RoleCacheDeptQuery. rowbegin and
		/// rowCount are not range-checked here.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<UserRelQuery> SelectRoleMemberPage (int rowbegin, int rowCount, string strSql, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.SelectRoleMemberPage");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("rowbegin", rowbegin);
		 	parms.Add("rowCount", rowCount);
		 	parms.Add("strSql", strSql);
			return executor.QueryForList<UserRelQuery>(parms);
		}
		
		/// <summary>
		/// Same shape as SelectRoleMember, sent to a different statement id.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<RoleCacheDeptQuery> SelectRoleMemberOfDept (string strSql, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.SelectRoleMemberOfDept");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("strSql", strSql);
			return executor.QueryForList<RoleCacheDeptQuery>(parms);
		}
		
		/// <summary>
		/// Sends two longs under the distinct keys userId and deptId. Swapping the arguments at a
		/// call site still compiles, because both are long.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleCacheUserByUserRel (long userId, long deptId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.DeleteRoleCacheUserByUserRel");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("userId", userId);
		 	parms.Add("deptId", deptId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Paged like SelectRoleMemberPage, but rows are mapped to RoleCacheDeptQuery.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<RoleCacheDeptQuery> SelectRoleCacheDeptPage (int rowbegin, int rowCount, string strSql, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.RoleSql.SelectRoleCacheDeptPage");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("rowbegin", rowbegin);
		 	parms.Add("rowCount", rowCount);
		 	parms.Add("strSql", strSql);
			return executor.QueryForList<RoleCacheDeptQuery>(parms);
		}
		
	}
}
