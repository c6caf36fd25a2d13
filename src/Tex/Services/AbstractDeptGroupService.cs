/*
 * Binds the DeptGroup entity to the long-keyed entity service and to IDeptGroupService, and
 * declares no operations of its own.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Tex.Entities;

namespace VALRELIO.Org.Tex.Services
{
    [Version("1.0.0.0")]
    [Generated]
    public abstract class AbstractDeptGroupService : BaseEntityService<long, DeptGroup>, IDeptGroupService
    {
        
        protected const string METADATA_NAME = "VALRELIO.Org.Tex.DeptGroup";
        protected AbstractDeptGroupService(string entityName) : base(entityName)
    { }
    }
}
