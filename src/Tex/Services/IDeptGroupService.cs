/*
 * Declares the service contract for DeptGroup entities keyed by long. It adds no members, so every
 * operation comes from the inherited base entity, query and GTP entity service interfaces.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;

namespace VALRELIO.Org.Tex.Services {
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.Tex.DeptGroup", MetadataRuntimeType.Service)]
    public interface IDeptGroupService : IBaseEntityService<long, VALRELIO.Org.Tex.Entities.DeptGroup>, IQueryService<long, VALRELIO.Org.Tex.Entities.DeptGroup>, IGTPEntityService<long, VALRELIO.Org.Tex.Entities.DeptGroup>, IStronglyTypedService, IService, IEntityServiceConfig {
    }
}
