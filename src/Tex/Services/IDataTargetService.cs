/*
 * Declares the Tex DataTarget service contract. It publishes and deletes TrustOrgQuery data for a
 * plantformId and lists data targets between a source platform and a target platform. All three
 * custom members are marked TransactionType.Required.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Org.Tex.Entities;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Tex.Services {
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.Tex.DataTarget", MetadataRuntimeType.Service)]
    public interface IDataTargetService : IBaseEntityService<long, VALRELIO.Org.Tex.Entities.DataTarget>, IQueryService<long, VALRELIO.Org.Tex.Entities.DataTarget>, IGTPEntityService<long, VALRELIO.Org.Tex.Entities.DataTarget>, IStronglyTypedService, IService, IEntityServiceConfig {
        /// <summary>
        /// Publishes a whole array of TrustOrgQuery items in one call, whereas DeleteTrustData
        /// takes a single item with the same plantformId.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        int PublistTrustData(VALRELIO.Org.Entities.TrustOrgQuery[] dataArr, long plantformId);

        [Generated]
        [Transaction(TransactionType.Required)]
        int DeleteTrustData(VALRELIO.Org.Entities.TrustOrgQuery trustQuery, long plantformId);

        /// <summary>
        /// Unlike the lookups in the user services, this read is marked Required.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Tex.Entities.DataTarget[] GetDataTargetListByPlantId(long sourplantId, long targetPlatId);
    }
}
