using System;
using System.Data.Common;
using VALRELIO.Org.DataObject;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Parameter;
using VALRELIO.Runtime.Biz.Condition;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// Each IDeptRelService member is implemented explicitly and forwards to a protected abstract
    /// member that DeptRelService overrides.
    /// </summary>
    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract class AbstractDeptRelService : BaseEntityService<System.Int64, VALRELIO.Org.Entities.DeptRel>, IDeptRelService
    {
        protected const string METADATA_NAME = "VALRELIO.Org.DeptRel";

        [GeneratedAttribute()]
        protected abstract System.Int32 CreateDeptRels(System.String deptFullId);

        [GeneratedAttribute()]
        protected abstract System.Int32 DeleteDeptRelByDeptId(System.Int64 deptId);

        protected AbstractDeptRelService(string entityName) : base(entityName) { }
        [GeneratedAttribute()]
        System.Int32 IDeptRelService.CreateDeptRels(System.String deptFullId)
        {
            System.Int32 retValue = CreateDeptRels(deptFullId);
            return retValue;
        }

        [GeneratedAttribute()]
        System.Int32 IDeptRelService.DeleteDeptRelByDeptId(System.Int64 deptId)
        {
            System.Int32 retValue = DeleteDeptRelByDeptId(deptId);
            return retValue;
        }
    }

    [BusinessAttribute("VALRELIO.Org.DeptRel", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Abstract)]
    public class DeptRelService : AbstractDeptRelService
    {
        [GeneratedAttribute()]
        protected override int CreateDeptRels(string deptFullId)
        {
            DeptRel rel = null;
            using (var session = ObjectExtension.GetEntitySession(DataSourceName, true))
            {
                long deptId = 0;
                // deptFullId is a '/'-separated id path whose last element is the department
                // itself. For example, "10/25/37" gives deptId 37 and rows (37,10), (37,25),
                // (37,37). Split always returns at least one element, and an empty or non-numeric
                // element makes long.Parse throw.
                string[] arrId = deptFullId.Split('/');
                if (arrId.Length > 0)
                {
                    deptId = long.Parse(arrId[arrId.Length - 1]);
                }
                // Old rows are removed first so the path can be rebuilt without duplicates. The
                // delete goes through GSqlDataAccess, not through this session.
                DeleteDeptRelByDeptId(deptId);
                foreach (string id in arrId)
                {
                    rel = new DeptRel();
                    rel.DeptId = deptId;
                    rel.ParentId = long.Parse(id);
                    session.Insert(rel);
                }
                session.Flush();
            }
            return 0;
        }

        [GeneratedAttribute()]
        protected override int DeleteDeptRelByDeptId(long deptId)
        {
            // Returns the number of rows removed, which is 0 when the department had none.
            string delSql = "delete T_ORG_DEPT_REL where F_DEPT_ID= " + deptId;
            return VALRELIO.Runtime.DataService.GSqlDataAccess.ExecuteNonQuery(DataSourceName, delSql);
        }

        protected DeptRelService()
            : base("VALRELIO.Org.DeptRel")
        {
        }

        protected DeptRelService(string entityName)
            : base(entityName)
        {
        }
    }
}
