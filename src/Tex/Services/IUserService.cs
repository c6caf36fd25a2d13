/*
 * Declares the Tex user service contract, adding to the inherited entity and query services one
 * lookup of a single User by code within a plantfromId.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Org.Tex.Entities;

namespace VALRELIO.Org.Tex.Services {
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.Tex.User", MetadataRuntimeType.Service)]
    public interface IUserService : IBaseEntityService<long, User>, IQueryService<long, User>, IGTPEntityService<long, User>, IStronglyTypedService, IService, IEntityServiceConfig {
        /// <summary>
        /// Uses the same code-plus-plantfromId keying as the Tex department lookup
        /// GetTexDeptByCode.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supported)]
        User GetTexUserByUserCode(string code, long plantfromId);
    }
}
