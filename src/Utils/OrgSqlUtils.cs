/*
 * Runs statements from the VALRELIO.Org.OrgSql set through static wrappers. Each builds a
 * name-keyed parameter map, fetches the executor for the given data source and returns either a
 * typed list or a single int read with QueryForObject. Four methods pass a table name together
 * with a code or a value, and the two ForEdit variants also pass strid. The methods share no
 * state.
 */
using System.Collections.Generic;

using VALRELIO.Org.Entities;
using VALRELIO.Runtime.NamedSql;
using VALRELIO.Org.Defines;
using VALRELIO.Runtime.Common;
namespace VALRELIO.Org.Utils
{
	/// <summary>
	/// Internal and static, with no fields; every call builds its own parameter map.
	/// </summary>
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
    internal static class OrgSqlUtils
	{
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<RoleGroup> SelectRoleGroupByUserId (long userId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.OrgSql.SelectRoleGroupByUserId");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("userId", userId);
			return executor.QueryForList<RoleGroup>(parms);
		}
		
		/// <summary>
		/// Passes tableName and code as ordinary parameters. QueryForObject&lt;int&gt; reads one
		/// scalar, which is returned as is; its meaning is set by the statement.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int SelectIsExitsCode (string tableName, string code, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.OrgSql.SelectIsExitsCode");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("tableName", tableName);
		 	parms.Add("code", code);
			return executor.QueryForObject<int>(parms);
		}
		
		/// <summary>
		/// Adds strid, a long, to the two keys of SelectIsExitsCode. The result is again one int
		/// read by QueryForObject.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int SelectIsExitsCodeForEdit (string tableName, string code, long strid, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.OrgSql.SelectIsExitsCodeForEdit");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("tableName", tableName);
		 	parms.Add("code", code);
		 	parms.Add("strid", strid);
			return executor.QueryForObject<int>(parms);
		}
		
		/// <summary>
		/// Counterpart of SelectIsExitsCode that sends the string under the key "value" instead of
		/// "code".
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int SelectIsExitsValue (string tableName, string value, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.OrgSql.SelectIsExitsValue");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("tableName", tableName);
		 	parms.Add("value", value);
			return executor.QueryForObject<int>(parms);
		}
		
		/// <summary>
		/// Counterpart of SelectIsExitsCodeForEdit with "value" in place of "code"; strid is still
		/// a long.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int SelectIsExitsValueForEdit (string tableName, string value, long strid, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.OrgSql.SelectIsExitsValueForEdit");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("tableName", tableName);
		 	parms.Add("value", value);
		 	parms.Add("strid", strid);
			return executor.QueryForObject<int>(parms);
		}
		
		/// <summary>
		/// Passes strSql as a single plain string parameter and maps the rows to Dept.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<Dept> SelectOrgUnitOfDeptList (string strSql, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.OrgSql.SelectOrgUnitOfDeptList");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("strSql", strSql);
			return executor.QueryForList<Dept>(parms);
		}
		
		/// <summary>
		/// Same single strSql parameter, with the rows mapped to UserRelQuery instead.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<UserRelQuery> SelectOrgUnitOfUserRelQueryList (string strSql, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.OrgSql.SelectOrgUnitOfUserRelQueryList");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("strSql", strSql);
			return executor.QueryForList<UserRelQuery>(parms);
		}
		
	}
}
