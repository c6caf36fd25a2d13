/*
 * Concrete RoleAttrIsMainRel entity service registered under METADATA_NAME as an EntityService. It
 * adds no members, so all operations come from BaseEntityService through
 * AbstractRoleAttrIsMainRelService.
 */
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.DataAccess.Parameters;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.DataAccess.Parameters;
using VALRELIO.Runtime.Biz.Query;

using VALRELIO.Org.Entities;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.DataService;

namespace VALRELIO.Org.Services {
    [Business(METADATA_NAME, MetadataRuntimeType.EntityService)]
    public class RoleAttrIsMainRelService : AbstractRoleAttrIsMainRelService {
        
        /// <summary>
        /// Binds the service to the RoleAttrIsMainRel metadata name.
        /// </summary>
        protected RoleAttrIsMainRelService() : base(METADATA_NAME) { }
        protected RoleAttrIsMainRelService(string entityName) : base(entityName) { }
    }
}
