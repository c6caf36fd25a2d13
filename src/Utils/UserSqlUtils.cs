/*
 * Wraps delete statements from the VALRELIO.Org.UserSql set. Each sends one long id plus strTime
 * to the executor for the given data source and returns Delete's integer result. The methods keep
 * no state, so the order of calls is up to the caller.
 */
using System;
using System.Collections.Generic;

using VALRELIO.Org.Entities;
using VALRELIO.Runtime.NamedSql;
using VALRELIO.Org.Defines;
using VALRELIO.Runtime.Common;
namespace VALRELIO.Org.Utils
{
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
    internal static class UserSqlUtils
	{
		/// <summary>
		/// Sends the long userId with strTime, a DateTime value despite its name.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleCacheUsersByUserId (long userId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.UserSql.DeleteRoleCacheUsersByUserId");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("userId", userId);
		 	parms.Add("strTime", strTime);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Keyed by userRelId instead of userId; otherwise the same shape as
		/// DeleteRoleCacheUsersByUserId.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteRoleCacheUsersByUserRelId (long userRelId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.UserSql.DeleteRoleCacheUsersByUserRelId");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("userRelId", userRelId);
		 	parms.Add("strTime", strTime);
			return executor.Delete(parms);
		}
		
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteCacheUsersByUserRelId (long userRelId, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.UserSql.DeleteCacheUsersByUserRelId");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("userRelId", userRelId);
		 	parms.Add("strTime", strTime);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// The key here is the lowercase "userid". Because the default comparer is case-sensitive,
		/// the statement sees "userid", not "userId" as in DeleteRoleCacheUsersByUserId.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteCacheUsersByUserId (long userid, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.UserSql.DeleteCacheUsersByUserId");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("userid", userid);
		 	parms.Add("strTime", strTime);
			return executor.Delete(parms);
		}
		
		/// <summary>
		/// Also uses the lowercase "userid" key, paired with strTime, and returns Delete's integer
		/// result.
		/// </summary>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
        internal static int DeleteUserByUserId (long userid, DateTime strTime, string dsName = "default")
		{
            VALRELIO.Runtime.NamedSql.Ibatis.ISqlStatementExecutor executor = NamedSqlUtils.GetExecutor (dsName, "VALRELIO.Org.UserSql.DeleteUserByUserId");
			IDictionary<string, object> parms = new Dictionary<string, object>();
		 	parms.Add("userid", userid);
		 	parms.Add("strTime", strTime);
			return executor.Delete(parms);
		}
		
	}
}
