/*
 * Declares an abstract entity service base for RoleAttrLevelType records keyed by long. It takes
 * its behavior from BaseEntityService and exposes it through IRoleAttrLevelTypeService, and
 * concrete subclasses pass an entity name into the base constructor.
 */
using System;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.DataAccess.Parameters;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.DataAccess.Parameters;
using VALRELIO.Runtime.Biz.Query;

using VALRELIO.Org.Utils;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services {
    [Generated]
    [Version("1.0.0.0")]
    public abstract class AbstractRoleAttrLevelTypeService : BaseEntityService<long, RoleAttrLevelType>, IRoleAttrLevelTypeService {
        
        /// <summary>
        /// Metadata key that the concrete subclass reuses in its Business attribute and in its
        /// parameterless constructor.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.RoleAttrLevelType";

        protected AbstractRoleAttrLevelTypeService(String entityName) : base(entityName) { }
    }
}
