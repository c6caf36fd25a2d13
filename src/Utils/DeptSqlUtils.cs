/*
 * Wraps named statements from the VALRELIO.Org.DeptSql set as typed static calls. Each method asks
 * NamedSqlUtils for an executor by data source name and statement id, then packs its arguments
 * into a dictionary keyed by parameter name. It returns the executor's result unchanged: an int
 * from Update or Delete for writes, or a typed list from QueryForList for reads. The methods share
 * no state and need no call order among themselves, so any sequencing between them is up to the
 * caller.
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
	/// Internal and static, so only this assembly calls these wrappers and no instance ever exists.
	/// </summary>
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
    internal static class DeptSqlUtils
	{
		/// <summary>
		/// Hands the new prefix, the old prefix and fudeptId to the statement without checking
		/// them. Null or empty strings reach the statement exactly as given.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int UpdateDeptFullName (string newPrefixName, string oldPrefixName, string fudeptId, string dsName = "default")
		{
            // The statement id is a fixed string and is not checked at compile time, so it must
            // match the registered statement name exactly. Renaming the C# method leaves it
            // unchanged.
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.UpdateDeptFullName");
			// The keys are the names the statement receives. The default comparer is
			// case-sensitive, and Add throws ArgumentException if a key is added twice.
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("newPrefixName", newPrefixName);
		 	parms.Add("oldPrefixName", oldPrefixName);
		 	parms.Add("fudeptId", fudeptId);
			// Update's integer result becomes the method's return value; nothing here inspects or
			// validates it.
			return executor.Update(parms);
		}
		
		/// <summary>
		/// Same shape as UpdateDeptFullName, with code prefixes in place of name prefixes and its
		/// own statement id and key names.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int UpdateDeptFullCode (string newPrefixCode, string oldPrefixCode, string fudeptId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.UpdateDeptFullCode");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("newPrefixCode", newPrefixCode);
		 	parms.Add("oldPrefixCode", oldPrefixCode);
		 	parms.Add("fudeptId", fudeptId);
			return executor.Update(parms);
		}
		
		/// <summary>
		/// deptId goes into the map boxed as a long, and Delete's integer result is returned as is.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteDeptBizRels (long deptId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.DeleteDeptBizRels");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("deptId", deptId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Identical in shape to DeleteDeptBizRels: one long deptId key, run through Delete, but
		/// against a different statement id.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteLevelTypeRels (long deptId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.DeleteLevelTypeRels");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("deptId", deptId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Third of the single-deptId deletes; only the statement id differs from the two methods
		/// above.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeletePostTypeRels (long deptId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.DeletePostTypeRels");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("deptId", deptId);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Addresses departments by the string deptFullId rather than a long id. strTime is a
		/// DateTime value despite its name and is passed through without conversion.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteDeptsAndUser (string deptFullId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.DeleteDeptsAndUser");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("deptFullId", deptFullId);
		 	parms.Add("strTime", strTime);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Takes a long deptId, unlike DeleteDeptsAndUser's string deptFullId, so the two
		/// statements receive different keys and types.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteUsersByDeptId (long deptId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.DeleteUsersByDeptId");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("deptId", deptId);
		 	parms.Add("strTime", strTime);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Same parameter pair as DeleteDeptsAndUser (deptFullId and strTime), sent to a different
		/// statement.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteDeptRels (string deptFullId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.DeleteDeptRels");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("deptFullId", deptFullId);
		 	parms.Add("strTime", strTime);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Uses Update rather than Delete, but with the same deptFullId and strTime pair as the
		/// deletes above.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int UpdateChildDepts (string deptFullId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.UpdateChildDepts");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("deptFullId", deptFullId);
		 	parms.Add("strTime", strTime);
			return executor.Update(parms);
		}
		
		/// <summary>
		/// Same parameters as UpdateChildDepts, sent to the UpdateDeptUsers statement.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int UpdateDeptUsers (string deptFullId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.UpdateDeptUsers");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("deptFullId", deptFullId);
		 	parms.Add("strTime", strTime);
			return executor.Update(parms);
		}
		
		/// <summary>
		/// Takes a long deptId with strTime and returns Update's integer result.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int UpdateDeptOfPosition (long deptId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.UpdateDeptOfPosition");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("deptId", deptId);
		 	parms.Add("strTime", strTime);
			return executor.Update(parms);
		}
		
		/// <summary>
		/// Here deptId is a string, unlike the long deptId used elsewhere in this class, so the map
		/// carries a string under "deptId". Rows are mapped to User objects.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<User> SelectDeptQuerysById (string deptId, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.SelectDeptQuerysById");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("deptId", deptId);
			return executor.QueryForList<User>(parms);
		}
		
		/// <summary>
		/// rowbegin and rowCount reach the statement with no range check, so zero or negative
		/// values pass as given. strSql is handed over as an ordinary string parameter, and rows
		/// map to CommonOrgObject.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<VALRELIO.Org.Entities.CommonOrgObject> SelectOrgArrayByStrKey (int rowbegin, int rowCount, string strSql, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.SelectOrgArrayByStrKey");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("rowbegin", rowbegin);
		 	parms.Add("rowCount", rowCount);
		 	parms.Add("strSql", strSql);
			return executor.QueryForList<VALRELIO.Org.Entities.CommonOrgObject>(parms);
		}
		
		/// <summary>
		/// Same three parameters as SelectOrgArrayByStrKey, but rows are mapped to OrgUnit.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<VALRELIO.Org.Entities.OrgUnit> SelectOrgUnitArrayByStrKey (int rowbegin, int rowCount, string strSql, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.SelectOrgUnitArrayByStrKey");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("rowbegin", rowbegin);
		 	parms.Add("rowCount", rowCount);
		 	parms.Add("strSql", strSql);
			return executor.QueryForList<VALRELIO.Org.Entities.OrgUnit>(parms);
		}
		
		/// <summary>
		/// Only strSql is passed, and the resulting rows are mapped to Dept.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static System.Collections.Generic.IList<Dept> SelectDeptListBySql (string strSql, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.DeptSql.SelectDeptListBySql");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("strSql", strSql);
			return executor.QueryForList<Dept>(parms);
		}
		
	}
}
