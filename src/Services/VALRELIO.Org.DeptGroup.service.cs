/*
 * Registers the department-group entity service with the runtime, keyed by Int64 and exposed
 * through IDeptGroupService. The concrete class adds no operations of its own, only constructors
 * that pass the entity name to BaseEntityService.
 */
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
    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract class AbstractDeptGroupService : BaseEntityService<System.Int64, VALRELIO.Org.Entities.DeptGroup>, IDeptGroupService
    {
        protected const string METADATA_NAME = "VALRELIO.Org.DeptGroup";

        protected AbstractDeptGroupService(string entityName) : base(entityName) { }
    }

    [BusinessAttribute("VALRELIO.Org.DeptGroup", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Abstract)]
    public class DeptGroupService : AbstractDeptGroupService
    {
        /// <summary>
        /// Passes the same entity name that METADATA_NAME holds.
        /// </summary>
        protected DeptGroupService()
            : base("VALRELIO.Org.DeptGroup")
        {
        }

        protected DeptGroupService(string entityName)
            : base(entityName)
        {
        }
    }
}
