/*
 * Concrete in-charge service that stores, deletes and lists user-in-charge records. New records go
 * through a duplicate check run as a raw SQL count before InsertEntity is called. Both listing
 * methods build a Filter, wrap it in Criteria and run it against the UserInChargeQuery query
 * service, so their results come from that query view rather than from this entity.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Generate;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Context;

namespace VALRELIO.Org.Services
{
    [Business("VALRELIO.Org.UserInCharge")]
    public class UserInChargeService : AbstractUserInChargeService
    {
        [Generated()]
        protected override int CreateUserInCharge(long deptId, long userId, long typeId)
        {
            // The related objects carry only their ids, which is enough to set the foreign keys on
            // insert.
            UserInCharge entity = new UserInCharge();
            entity.Dept = new Dept() { DeptId = deptId };
            entity.User = new User() { UserId = userId };
            // A typeId of zero or less leaves the type unset, so the record is stored with no
            // in-charge type.
            if (typeId > 0)
            {
                entity.InChargeType = new InChargeType() { Id = typeId };
            }
            // Returns -1 for an existing match without inserting, and 0 after a successful insert.
            if (IsExitsUserInCharge(deptId, userId, typeId))
            {
                return -1;
            }
            InsertEntity(entity);
            return 0;
        }

        [Generated()]
        protected override UserInChargeQuery[] GetUserChargeList(long deptid, long userId, long typeId)
        {
            // Only departments and users in the Normal state are returned, whatever the other
            // arguments are.
            Filter filter = Filter.Equal("DeptState", DeptState.Normal)
                            & Filter.Equal("OrgUserState", UserState.Normal);
            // A negative value skips that condition, while zero is still matched, so passing -1
            // for all three ids lists every active assignment.
            if (deptid >= 0)
            {
                filter &= Filter.Equal("DeptDeptId", deptid);
            }
            if (userId >= 0)
            {
                filter &= Filter.Equal("UserId", userId);
            }
            if (typeId >= 0)
            {
                filter &= Filter.Equal("InChargeTypeId", typeId);
            }
            Criteria criteria = new Criteria().SetFilter(filter);
            IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.UserInChargeQuery");
            IList<UserInChargeQuery> charges = (IList<UserInChargeQuery>)service.GetEntityList(criteria);
            return charges.ToArray();
        }

        [Generated()]
        protected override int DelUserCharge(long[] ids)
        {
            // Rows are deleted one at a time, and the method returns 0 whatever the array holds.
            foreach (long id in ids)
            {
                DeleteEntity(id);
            }
            return 0;
        }
        protected override UserInChargeQuery[] GetUserChargeListByCode(string deptCode, string userCode, string typeCode)
        {
            // Empty or null codes add no condition, so each supplied code narrows the search, and
            // calling with no codes asks for an unfiltered list.
            Filter filter = null;
            if (!string.IsNullOrEmpty(deptCode))
            {
                filter &= Filter.Equal("DeptCode", deptCode);
            }
            if (!string.IsNullOrEmpty(userCode))
            {
                filter &= Filter.Equal("UserCode", userCode);
            }
            if (!string.IsNullOrEmpty(typeCode))
            {
                filter &= Filter.Equal("InChargeTypeCode", typeCode);
            }
            Criteria criteria = new Criteria().SetFilter(filter);
            IQueryEntityService service = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.UserInChargeQuery");
            IList<UserInChargeQuery> charges = (IList<UserInChargeQuery>)service.GetEntityList(criteria);
            return charges.ToArray();
        }


        private bool IsExitsUserInCharge(long deptId, long UserId, long typeId)
        {
            // The type condition matches CreateUserInCharge's rule: typeId 3 gives
            // "F_INCHARGE_TYPE_ID =3", while typeId 0 gives "F_INCHARGE_TYPE_ID is null", so
            // untyped records are also kept from duplicating.
            var sql = string.Format("select count(0) from T_ORG_USER_INCHARGE where F_DEPT_ID={0} and F_USER_ID={1} and F_INCHARGE_TYPE_ID {2}", deptId, UserId, typeId > 0 ? "=" + typeId : "is null");
            var count = GSqlDataAccess.SelectScalar(this.DataSourceName, sql).ToInteger();
            return count > 0;
        }

        /// <summary>
        /// The parameterless constructor binds the service to the entity named by METADATA_NAME.
        /// </summary>
        protected UserInChargeService() : base(METADATA_NAME)
        {
        }

        protected UserInChargeService(string entityName) : base(entityName)
        {
        }
    }
}
