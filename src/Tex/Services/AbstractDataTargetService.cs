/*
 * Declares the data-target operations as three protected abstract methods and fulfils
 * IDataTargetService through explicit interface members. Each member forwards its arguments
 * unchanged and returns the result, so callers holding the interface reach whatever override a
 * subclass supplies.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Tex.Entities;

namespace VALRELIO.Org.Tex.Services
{
    [Version("1.0.0.0")]
    [Generated]
    public abstract class AbstractDataTargetService : BaseEntityService<long, DataTarget>, IDataTargetService
    {
        //批量写入上层公开发布的数据给集团
        [Generated]
        protected abstract int PublistTrustData(TrustOrgQuery[] dataArr, long plantformId);

        //批量删除上层取消发布的数据给集团
        [Generated]
        protected abstract int DeleteTrustData(TrustOrgQuery trustQuery, long plantformId);
        
        // 通过platId查找dataTargetList
        [Generated]
        protected abstract DataTarget[] GetDataTargetListByPlantId(long sourplantId, long targetPlatId);

        /// <summary>
        /// Metadata name of the DataTarget entity, available to subclasses.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.Tex.DataTarget";
        protected AbstractDataTargetService(string entityName) : base(entityName)
    { }
        /// <summary>
        /// These explicit members are the only route from an IDataTargetService reference to the
        /// protected overrides, because protected methods cannot be called from outside the class
        /// hierarchy.
        /// </summary>
        [Generated]
        int IDataTargetService.PublistTrustData(TrustOrgQuery[] dataArr, long plantformId)
        {
            int returnValue = PublistTrustData(dataArr, plantformId);
            return returnValue;
        }
        [Generated]
        int IDataTargetService.DeleteTrustData(TrustOrgQuery trustQuery, long plantformId)
        {
            int returnValue = DeleteTrustData(trustQuery, plantformId);
            return returnValue;
        }
        
        [Generated]
        DataTarget[] IDataTargetService.GetDataTargetListByPlantId(long sourplantId, long targetPlatId)
        {
            DataTarget[] returnValue = GetDataTargetListByPlantId(sourplantId, targetPlatId);
            return returnValue;
        }
    }
}
