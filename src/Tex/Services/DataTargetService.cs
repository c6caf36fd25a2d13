/*
 * Keeps track of which departments a source platform publishes to which target platforms.
 * Publishing replaces the source platform's whole set: a SQL delete runs first, then an entity is
 * inserted for each published entry. Withdrawal removes one matching row, found through an
 * in-memory lookup of every target. The query returns the targets for one source and target pair.
 * All writes go through the base entity service except the bulk delete, which runs against
 * DataSourceName.
 */
using System.Collections;
using System.Collections.Generic;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Tex.Entities;
using System.Linq;
using VALRELIO.Runtime.DataService;

namespace VALRELIO.Org.Tex.Services
{
    [Business("VALRELIO.Org.Tex.DataTarget", MetadataRuntimeType.Service)]
    public class DataTargetService : AbstractDataTargetService
    {
        //批量写入上层公开发布的数据给集团
        [Generated]
        protected override int PublistTrustData(TrustOrgQuery[] dataArr, long plantformId)
        {
            //先把之前的数据先删除掉
            DataTarget dataTarget=null;
            // Deleting first makes publishing a full replacement: rows for this source platform
            // that are absent from dataArr disappear, and an empty array leaves none.
            deleteDataTargetByPlatId(plantformId);
            foreach (TrustOrgQuery trustOrg in dataArr)
            {
                // Only entries with TrustState 0 become targets; entries in any other state are
                // skipped, so they end up removed by the delete above.
                if (trustOrg.TrustState == 0)
                {
                    dataTarget = new DataTarget();
                    dataTarget.DeptId = trustOrg.DeptId;
                    dataTarget.SourcePlatformId = plantformId;
                    dataTarget.TargetPlatformId = trustOrg.PlatformId;
                    InsertEntity(dataTarget);
                }
            }
            // Always returns 0, whatever was deleted or inserted.
            return 0;
        }
        private int deleteDataTargetByPlatId(long platId)
        {
            // Removes every target row whose source platform matches, regardless of department or
            // target platform.
            string sql = "delete T_ORG_TEX_DATA_TARGET where F_SOURCE_PLATFORM_ID=" + platId;
            return GSqlDataAccess.ExecuteNonQuery(DataSourceName, sql, new DataParameter[0]);
        }
        private Dictionary<string, DataTarget> getDataTargetDic()
        {
            Dictionary<string, DataTarget> returnValue = new Dictionary<string, DataTarget>();
            // Each key joins DeptId, the source platform and the target platform with '@'; for
            // example, 12, 3 and 7 give "12@3@7". When two rows share a key, the first one in the
            // list is kept.
            IList<DataTarget> dataTargetList = GetEntityList(null);
            foreach (DataTarget target in dataTargetList)
            {
                if (!returnValue.ContainsKey(target.DeptId+"@"+target.SourcePlatformId+"@"+target.TargetPlatformId))
                {
                    returnValue.Add(target.DeptId +"@"+ target.SourcePlatformId+"@"+target.TargetPlatformId, target);
                }
            }
            return returnValue;
        }
        //批量删除上层取消发布的数据给集团
        [Generated]
        protected override int DeleteTrustData(TrustOrgQuery trustQuery, long platformId)
        {

            Dictionary<string, DataTarget> targetsByKey=getDataTargetDic();
            // The key puts the passed platformId in the source slot and the query's PlatformId in
            // the target slot, the same way PublistTrustData fills those fields. At most one row
            // is deleted, even if duplicates exist.
            if (targetsByKey.ContainsKey(trustQuery.DeptId + "@" + platformId + "@" + trustQuery.PlatformId))
            {
                DataTarget target = targetsByKey[trustQuery.DeptId + "@" + platformId + "@" + trustQuery.PlatformId];
                DeleteEntity(target.Id);
            }
            return 0;
        }
        // 通过platId查找dataTargetList
        protected override DataTarget[] GetDataTargetListByPlantId(long sourcePlatId, long targetPlatId)
        {
            
            // Both conditions must hold, so only rows with exactly this source and target are
            // returned, in the order GetEntityList yields them.
            Filter filter = Filter.Equal(DataTarget.P_TargetPlatformId, targetPlatId) & Filter.Equal(DataTarget.P_SourcePlatformId, sourcePlatId);
            Criteria criteria = new Criteria().SetFilter(filter);
            var list = GetEntityList(criteria);
            return list.ToArray();


        }

        /// <summary>
        /// The constructors are protected, so code outside the class hierarchy cannot use new on
        /// this class; the parameterless one fixes the DataTarget entity name.
        /// </summary>
        protected DataTargetService() : base("VALRELIO.Org.Tex.DataTarget")
        { }

        protected DataTargetService(string entityName) : base(entityName)
        { }
    }
}
