using System;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Entity;
using VALRELIO.Runtime.Core.Persistence;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Runtime.Core.Loaders;
using System.Runtime.Remoting.Contexts;
using VALRELIO.Runtime.EntityService.Facade;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Org.DataService;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 表功能服务接口。 
    /// </summary>
    [Business("VALRELIO.Org.InChargeType", MetadataRuntimeType.CSharp)]
    [Generated, Version("1.0.0.0")]
    public interface IInChargeTypeService : IBaseEntityService<long, InChargeType>, IQueryService<long, InChargeType>, IGTPEntityService<long, InChargeType>, IStronglyTypedService, IService, IEntityServiceConfig
    {
        /// <summary>
        /// CreateChargeType
        /// </summary>
        /// <param name="chargeType">chargeType</param>
        [Generated, Transaction(TransactionType.Required)]
        long CreateChargeType(InChargeType chargeType);

        /// <summary>
        /// DeleteChargeType
        /// </summary>
        /// <param name="chargeTypeId">chargeTypeId</param>
        [Generated, Transaction(TransactionType.Required)]
        int DeleteChargeType(long[] chargeTypeId);

        /// <summary>
        /// UpdateChargeType
        /// </summary>
        /// <param name="chargeType">chargeType</param>
        [Generated, Transaction(TransactionType.Required)]
        int UpdateChargeType(InChargeType chargeType);
    }
}
