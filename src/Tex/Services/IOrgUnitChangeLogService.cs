/*
 * Declares the service contract for OrgUnitChangeLog entities keyed by long. The Business
 * attribute binds it to that metadata name, and all of its operations come from the inherited
 * entity and query service interfaces.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;

namespace VALRELIO.Org.Tex.Services {
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.Tex.OrgUnitChangeLog", MetadataRuntimeType.Service)]
    public interface IOrgUnitChangeLogService : IBaseEntityService<long, VALRELIO.Org.Tex.Entities.OrgUnitChangeLog>, IQueryService<long, VALRELIO.Org.Tex.Entities.OrgUnitChangeLog>, IGTPEntityService<long, VALRELIO.Org.Tex.Entities.OrgUnitChangeLog>, IStronglyTypedService, IService, IEntityServiceConfig {
    }
}
