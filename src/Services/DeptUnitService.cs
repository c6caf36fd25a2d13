/*
 * Concrete DeptUnit service registered with Business under METADATA_NAME as an Extend type; its
 * protected constructors pass that name, or a given one, to the base.
 */
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Service.Log;

namespace VALRELIO.Org.Services {
    [Business(METADATA_NAME, MetadataRuntimeType.Extend)]
    public class DeptUnitService : AbstractDeptUnitService {
        protected DeptUnitService() : base(METADATA_NAME) { }

        protected DeptUnitService(string entityName)
            : base(entityName) { }
    }
}
