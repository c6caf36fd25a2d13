/*
 * Declares the Tex user-relation service contract, whose only custom member finds a UserRel by
 * user code and department code within a plantfromId.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Org.Tex.Entities;

namespace VALRELIO.Org.Tex.Services {
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.Tex.UserRel", MetadataRuntimeType.Service)]
    public interface IUserRelService : IBaseEntityService<long, UserRel>, IQueryService<long, UserRel>, IGTPEntityService<long, UserRel>, IStronglyTypedService, IService, IEntityServiceConfig {
        /// <summary>
        /// Needs both codes and the plantfromId together and returns a single UserRel, not an
        /// array.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supported)]
        UserRel GetTexUserRelByUserCodeAndDeptCode(string userCode, string deptCode, long plantfromId);
    }
}
