/*
 * Concrete DeptGroup service that adds nothing to its abstract base beyond protected constructors
 * that pass the entity name.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Tex.Entities;

namespace VALRELIO.Org.Tex.Services
{
    [Business("VALRELIO.Org.Tex.DeptGroup", MetadataRuntimeType.Service)]
    public class DeptGroupService : AbstractDeptGroupService
    {
        protected DeptGroupService() : base("VALRELIO.Org.Tex.DeptGroup")
        { }

        protected DeptGroupService(string entityName) : base(entityName)
        { }
    }
}
