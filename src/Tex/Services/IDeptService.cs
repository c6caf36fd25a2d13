/*
 * Declares the Tex department service contract, and every custom member takes a plantfromId. It
 * offers a single lookup by code, list lookups by ids or by DeptQuery records, and batch update
 * and batch add of department and user OrgUnitUpdateInfo arrays. All five custom members, lookups
 * included, are marked TransactionType.Required.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Org.Tex.Entities;
using VALRELIO.Org.ObjectUpdateInterface;

namespace VALRELIO.Org.Tex.Services {
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.Tex.Dept", MetadataRuntimeType.Service)]
    public interface IDeptService : IBaseEntityService<long, Dept>, IQueryService<long, Dept>, IGTPEntityService<long, Dept>, IStronglyTypedService, IService, IEntityServiceConfig {
        /// <summary>
        /// 通过部门编码获取部门信息
        /// </summary>
        /// <param name="code"></param>
        /// <param name="plantfromId"></param>
        /// <returns></returns>
        [Generated]
        [Transaction(TransactionType.Required)]
        Dept GetTexDeptByCode(string code, long plantfromId);

        /// <summary>
        /// Both list lookups return DeptQuery records; this one takes plain ids, while the next
        /// takes DeptQuery records as its input.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        DeptQuery[] GetTexDeptListByDeptId(long[] deptIds, long plantfromId);

        [Generated]
        [Transaction(TransactionType.Required)]
        DeptQuery[] GetTexDeptListByFullDeptId(DeptQuery[] deptIds, long plantfromId);

        /// <summary>
        /// Department changes and user changes are passed together in one call, so both arrays fall
        /// under a single Required transaction; the call returns a bool.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        bool BatchUpdateOrgUnits(OrgUnitUpdateInfo[] deptArr, OrgUnitUpdateInfo[] userArr, long plantfromId);

        /// <summary>
        /// Same parameter shape as BatchUpdateOrgUnits, used to add units instead of updating them.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        bool BatchAddOrgUnits(OrgUnitUpdateInfo[] deptArr, OrgUnitUpdateInfo[] userArr, long plantfromId);
    }
}
