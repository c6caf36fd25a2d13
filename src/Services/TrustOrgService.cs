/*
 * Manages trust-org records that link a department to a platform: adding them after a duplicate
 * check over related departments, deleting them singly, in batches or by direct SQL, listing them
 * with key search and paging, and setting their trust state. Reads go through the TrustOrgQuery
 * query service obtained from ServiceFactory, while the duplicate check and one delete run SQL
 * directly on T_ORG_TRUST_ORG. PublishTrustData sends all trust-org records as a data-exchange
 * message and returns at once; the nested callback later writes the outcome into F_SYNC_STATE, so
 * the sync state is known only after the reply arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using VALRELIO.Runtime.Core.Metadata;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.Common.Logging;
using VALRELIO.Runtime.Messaging;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Utils;
using VALRELIO.Org.Tex.Utils;
using VALRELIO.Services.TrustManagement.Services;
using VALRELIO.Runtime.Messaging.Core;
namespace VALRELIO.Org.Services
{
    /// <summary>
    /// The business attribute registers the class under the same entity name that the parameterless
    /// constructor passes to the base class.
    /// </summary>
    [Business("VALRELIO.Org.TrustOrg", MetadataRuntimeType.Biz)]
    public class TrustOrgService : AbstractTrustOrgService
    {

        private static IGTPLog logger = VALRELIOLogManager.GetLogger<TrustOrgService>();
        /// <summary>
        /// Rejects a duplicate first, then inserts a new record with TrustState 0 and SyncState -1,
        /// and finally rereads it through the query service so the caller gets the query view
        /// rather than the inserted entity. SyncState -1 differs from both values the publish
        /// callback writes, 1 on fault and 0 on success.
        /// </summary>
        [Generated]
        protected override TrustOrgQuery AddTrustOrg(long deptId, long platformId)
        {
            //是否已存在
            checkTrustOrgExist(deptId, platformId);
            TrustOrg trustOrg = new TrustOrg() { Dept = new Dept() { DeptId = deptId }, PlatformId = platformId,TrustState=0,SyncState=-1 };
            // The lookup below is keyed on trustOrg.Id, so it depends on this insert having filled
            // in the new id.
            base.InsertEntity(trustOrg);
            #region call query Service
            TrustOrgQuery query = new TrustOrgQuery();
            // The query service is found by the type name of TrustOrgQuery; the as-cast yields
            // null if the returned entity is of some other type.
            IQueryEntityService queryService = (IQueryEntityService)VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService(query.GetTypeName());
            return queryService.GetEntity(trustOrg.Id) as TrustOrgQuery;
            #endregion

        }
        //检查是否已经存在互信部门
        private void checkTrustOrgExist(long deptId,long platformId) {
            // Counts records on this platform whose department is a child of deptId or a parent of
            // deptId, per T_ORG_DEPT_REL. Example: if department 5 has parent 2 and child 7, and
            // platform 3 already has a record for department 2 or 7, the count is at least 1 and
            // AddTrustOrg(5, 3) fails.
            string strsql = "select count(0) from T_ORG_TRUST_ORG where F_PLATFORM_ID="+platformId+" and F_DEPT_ID in(select  F_DEPT_ID from T_ORG_DEPT_REL where F_PARENT_ID="+deptId+" union select  F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID="+deptId+") ";
            int count=ObjectUtils.ToInteger(this.ExecuteScalarBySql(strsql));
            if (count > 0)
            {
                // Throwing here stops AddTrustOrg before anything is inserted.
                throw new OrgOptException(OrgOptException.EXIT_TRUST_DEPT_AND_PLATFORMID);
            }
        }

        /// <summary>
        /// Deletes through the entity service and always returns 0, whatever DeleteEntity does with
        /// the given id.
        /// </summary>
        [Generated]
        protected override int DelTrustOrg(long trustId)
        {
            this.DeleteEntity(trustId);
            return 0;
        }
        [Generated]
        protected override TrustOrgQuery[] GetTrustOrgList(string strKey)
        {
            IList<TrustOrgQuery> trustOrgs = null;
            // Only records in the normal state are listed; with a null or empty key this is the
            // whole filter.
            Filter filter = Filter.Equal("State", DeptState.Normal);
            if (!string.IsNullOrEmpty(strKey))
            {
                // The key is ORed across four columns: Name may contain it anywhere, while Code,
                // JianPin and PinYin must start with it. Example: key "AB" matches a name "XABY"
                // or a code "AB01", but not a code "XAB".
                filter = filter & (Filter.Like("Name", strKey, MatchMode.Anywhere) |
                                        Filter.Like("Code", strKey, MatchMode.Start) |
                                        Filter.Like("JianPin", strKey, MatchMode.Start) |
                                        Filter.Like("PinYin", strKey, MatchMode.Start));
            }
            // Results come back sorted by DeptId ascending.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("DeptId");

            IQueryEntityService query = (IQueryEntityService)VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.TrustOrgQuery");
            // The cast assumes the query service returns an IList<TrustOrgQuery>; ToArray copies
            // it into the array type the interface returns.
            trustOrgs = (IList<TrustOrgQuery>)query.GetEntityList(criteria);
            return trustOrgs.ToArray();
        }
        [Generated]
        protected override Runtime.Biz.Service.IPagedList GetTrustOrgListPage(string strKey, int pageIndex, int pageSize, bool isCount)
        {
            // Uses the same filter and sort as GetTrustOrgList, so each page is a slice of that
            // list.
            Filter filter = Filter.Equal("State", DeptState.Normal);
            if (!string.IsNullOrEmpty(strKey))
            {
                filter = filter & (Filter.Like("Name", strKey, MatchMode.Anywhere) |
                                        Filter.Like("Code", strKey, MatchMode.Start) |
                                        Filter.Like("JianPin", strKey, MatchMode.Start) |
                                        Filter.Like("PinYin", strKey, MatchMode.Start));
            }
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("DeptId");

            IQueryEntityService query = (IQueryEntityService)VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService("VALRELIO.Org.TrustOrgQuery");
            // The paged call takes pageSize before pageIndex, the reverse of this method's own
            // parameter order; isCount is passed through to the query service.
            return query.GetPagedEntityList(criteria, pageSize, pageIndex, isCount);
        }
        #region private
        private bool IsHaveTrustOrg(long platId, long orgId)
        {
            string strSql = "select count(0) from T_ORG_TRUST_ORG_DETAIL where F_TRUST_ORG_ID=" + orgId + " and F_PLATFORM_ID=" + platId;
            int count = ObjectUtils.ToInteger(this.ExecuteScalarBySql(strSql));
            return count > 0;
        }
        #endregion
        [Generated]
        protected override int DelTrustOrgByIds(long[] detailIds)
        {
            // Each id is deleted in its own DeleteEntity call; an empty array deletes nothing and
            // still returns 0, while a null array throws as soon as foreach starts.
            foreach (var id in detailIds)
            {
                    this.DeleteEntity(id);
            }
            return 0;

        }
        [Generated]
        protected override int DelTrustOrgByTrustId(long trustId)
        {
            // Removes the T_ORG_TRUST_ORG row with that F_ID by direct SQL rather than
            // DeleteEntity; 0 is returned whether or not a row matched.
            string strSql = "delete T_ORG_TRUST_ORG where F_ID=" + trustId;
            this.ExecuteNonQueryBySql(strSql);
            return 0;
        }
        #region 互信部门列表
        /// <summary>
        /// Passes an SQL condition on alias a to DeptSqlUtils, selecting departments that have a
        /// trust-org record on the given platform, and converts the result to an array.
        /// </summary>
        [Generated]
        protected override Dept[] GetDeptListByPlatFormId(long platformId)
        {
            //取出部门列表
            return DeptSqlUtils.SelectDeptListBySql("a.F_DEPT_ID in (select F_DEPT_ID from T_ORG_TRUST_ORG where F_PLATFORM_ID=" + platformId + ")", this.DataSourceName).ToArray();
        }
        #endregion
        [Generated]
        protected override TrustOrgQuery[] GetTrustOrgListByPlatformId(long plantfromId)
        {
            // Listing by platform is delegated entirely to TexOrgSqlUtils on this service's data
            // source.
            TrustOrgQuery[] trustOrgs = TexOrgSqlUtils.SelectListOfTrustOrgQuery(plantfromId,this.DataSourceName).ToArray();
            return trustOrgs;
        }
        [Generated]
        protected override int PublishTrustData()
        {
           
            // Publishing requires the current platform's registration from PlatformFactory;
            // without it nothing is read or sent.
            if (PlatformFactory.Current == null)
            {
                throw new OrgOptException( "没有获取到当前平台在互信中心注册的信息，同步数据失败！");
            }

            //取需要同步的互信数据
            TrustOrgQuery[] trustOrgs = TexOrgSqlUtils.SelectAllTrustOrgQuery(this.DataSourceName).ToArray();
            
            //调用DataExchangeSender服务，发送数据
            var dataSender = VALRELIO.Services.DataExchange.DataExchangeSenderFactory.CreateSender();
            // The message carries every trust-org record from SelectAllTrustOrgQuery under the
            // operation name PublishData.
            var message = new VALRELIO.Services.DataExchange.DataExchangeMessage();
            message.OpType = "PublishData";
            message.DataExchangeContent = trustOrgs;

            // Sending is asynchronous: the callback is bound to a new helper holding the data
            // source name, so the reply can update the database after this method has returned.
            dataSender.SendMessageAsync(message, new PublishTrustDataCallback(this.DataSourceName).Callback);

            // 0 here means only that the message was handed to the sender, not that delivery
            // succeeded.
            return 0;
        }

        /// <summary>
        /// Keeps the data source name so the reply handler can open its own data access,
        /// independent of the service instance that sent the message.
        /// </summary>
        private class PublishTrustDataCallback
        {
            string dsName;
            public PublishTrustDataCallback(string dsName) {
                this.dsName = dsName;
            }
            public void Callback(VALRELIO.Runtime.Messaging.Core.ReplyMessage m)
            {
                // On a fault the handler sets F_SYNC_STATE to 1 and returns early, so the success
                // update below never runs for the same reply.
                if (m.IsFault)
                {
                    Console.WriteLine("发送消息失败");
                    // The data access is disposed by the using block and opened only if found
                    // closed; the update has no WHERE clause, so it marks every row in
                    // T_ORG_TRUST_ORG, not just the records that were sent.
                    using (var dataAccess = Runtime.DataService.GSqlDataAccessFactory.GetDataAccess(dsName))
                    {
                        //数据源未打开
                        if (dataAccess.ConnState == System.Data.ConnectionState.Closed)
                        {
                            dataAccess.OpenDatabase();
                        }
                        //修改为未同步
                        dataAccess.ExecuteNonQuery("update T_ORG_TRUST_ORG set F_SYNC_STATE=1 ", new Runtime.DataService.DataParameter[0]);
                    }
                    return;
                }
                Console.WriteLine("发送消息成功");
                // On success the same pattern sets F_SYNC_STATE to 0 for every row in
                // T_ORG_TRUST_ORG.
                using (var dataAccess = Runtime.DataService.GSqlDataAccessFactory.GetDataAccess(dsName))
                {
                //数据源未打开
                if (dataAccess.ConnState == System.Data.ConnectionState.Closed)
                {
                dataAccess.OpenDatabase();
                }
                //修改为已同步                              
                    dataAccess.ExecuteNonQuery("update T_ORG_TRUST_ORG set F_SYNC_STATE=0 ", new Runtime.DataService.DataParameter[0]);
                    }
            }
        }

        [Generated]
        protected override int SetTrustDataStatus(long id, int status)
        {
            // Loads the record by id, overwrites only TrustState and returns the result of
            // SaveChanges; status is stored without any range check.
            TrustOrg trustOrg = this.GetEntity(id);
            trustOrg.TrustState = status;
            return this.SaveChanges(trustOrg);
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        protected TrustOrgService() : base("VALRELIO.Org.TrustOrg")
        {
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="entityName">实体名。</param>
        protected TrustOrgService(string entityName) : base(entityName)
        {
        }
    }
}
