/*
 * Declares the ViewType service contract, adding create, update, single and bulk delete, and
 * lookups by id or code to the inherited generic entity and query services. Create and update
 * return a long and the deletes return a string. Every member that changes data is marked
 * TransactionType.Required, while the two lookups are Supported.
 */
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services {
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.ViewType", MetadataRuntimeType.Service)]
    public interface IViewTypeService : IBaseEntityService<long, ViewType>, IQueryService<long, ViewType>, IGTPEntityService<long, ViewType>, IStronglyTypedService, IService, IEntityServiceConfig {
        /// <summary>
        /// 修改视图
        /// </summary>
        /// <param name="viewTypeId"></param>
        /// <param name="delFlag"></param>
        /// <returns></returns>
        [Generated]
        [Transaction(TransactionType.Required)]
        string DelViewType(long viewTypeId, bool delFlag);

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="vieyType"></param>
        /// <returns></returns>
        [Generated]
        [Transaction(TransactionType.Required)]
        long CreateViewType(ViewType vieyType);

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="vieyType"></param>
        /// <returns></returns>
        [Generated]
        [Transaction(TransactionType.Required)]
        long UpdateViewType(ViewType vieyType);

        /// <summary>
        /// Bulk counterpart of DelViewType: it takes an array of ids but no delFlag and, like the
        /// single delete, returns a string.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        string DelViewTypes(long[] viewTypeId);

        [Generated]
        [Transaction(TransactionType.Supported)]
        ViewType GetViewTypeById(long viewTypeId);

        /// <summary>
        /// String-keyed counterpart of GetViewTypeById, looking a view type up by its code.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Supported)]
        ViewType GetViewTypeByICode(string viewTypeCode);
    }
}
