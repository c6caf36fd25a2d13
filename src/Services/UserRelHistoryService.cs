/*
 * Concrete history service that lists the users who held a department membership on a given day.
 * Both methods parse the date string, build the same active-on-date filter and run it against the
 * UserHistoryQuery query service. GetUserByDeptId also restricts the results to one department.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Generate;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    [Business("VALRELIO.Org.UserRelHistory")]
    public class UserRelHistoryService : AbstractUserRelHistoryService
    {
        [Generated()]
        protected override UserHistoryQuery[] GetUserByDeptId(long deptId, string strdate)
        {
            IDeptService service = ServiceFactory.GetService<IDeptService>();
            Dept dept = service.GetEntity(deptId);
            // DateTime.Parse throws on a null or unparseable string, so bad input fails before any
            // query runs.
            DateTime date=DateTime.Parse(strdate);

            // A row counts as active when it started strictly before the date and either has not
            // ended or ends on or after it. For example, with a date of 10 March, a row starting
            // on 1 March with no end time is included, and one starting on 10 March is not.
            Filter filter = Filter.GreatThan("UserId", 0)&Filter.LessThan("StartTime",date)
                & (Filter.GreatEqual("EndTime", date) | Filter.IsNull("EndTime"));
            // Narrows the active rows to the requested department.
            filter &= Filter.Equal("DeptId", deptId);
            Criteria criteria = new Criteria().SetFilter(filter);
            IQueryEntityService historyQueryService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.UserHistoryQuery");
            IList<UserHistoryQuery> histories = null;

            histories = (IList<UserHistoryQuery>)historyQueryService.GetEntityList(criteria);

            return histories.ToArray();
        }
        [Generated()]
        protected override UserHistoryQuery[] GetUsersByDate(string strDate)
        {
            // Same active-on-date rule as GetUserByDeptId, but across all departments.
            DateTime date = DateTime.Parse(strDate);
            Filter filter = Filter.GreatThan("UserId", 0) & Filter.LessThan("StartTime", date)
                   & (Filter.GreatEqual("EndTime", date) | Filter.IsNull("EndTime"));

            Criteria criteria = new Criteria().SetFilter(filter);
            IQueryEntityService historyQueryService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.UserHistoryQuery");
            IList<UserHistoryQuery> histories = null;

            histories = (IList<UserHistoryQuery>)historyQueryService.GetEntityList(criteria);

            return histories.ToArray();
        }

        /// <summary>
        /// The parameterless constructor binds the service to the entity named by METADATA_NAME.
        /// </summary>
        protected UserRelHistoryService() : base(METADATA_NAME)
        {
        }

        protected UserRelHistoryService(string entityName) : base(entityName)
        {
        }
    }
}
