/*
 * Declares an abstract service base for TrustOrg entities. Each ITrustOrgService member is
 * implemented explicitly and passes its arguments straight to a protected abstract method of the
 * same name, returning that method's result unchanged. A concrete subclass supplies all the
 * behaviour by overriding those protected methods, while callers reach it only through an
 * ITrustOrgService reference. Construction hands an entity name down to BaseEntityService, which
 * is parameterised with a long key type and the TrustOrg entity.
 */
namespace VALRELIO.Org.Services
{
    using VALRELIO.Runtime.Core;
    using VALRELIO.Runtime.Common;
    using VALRELIO.Runtime.Common.Logging;
    using VALRELIO.Runtime.DataObject.Entity;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.DataObject;
    using VALRELIO.Runtime.Entity;
    using VALRELIO.Runtime.EntityService;
    using VALRELIO.Org.Entities;

    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract class AbstractTrustOrgService : BaseEntityService<long, TrustOrg>, ITrustOrgService
    {
        #region ----成员变量----
        /// <summary>
        /// Protected constant with the entity's metadata name, available to subclasses alongside
        /// the entity name passed to the constructor.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.TrustOrg";
        /// <summary>
        /// Explicit implementation, so it is callable only through the interface. It hands both ids
        /// to the protected override and returns whatever TrustOrgQuery that override produces.
        /// Every other interface member below follows the same forwarding pattern.
        /// </summary>
        [GeneratedAttribute()]
        TrustOrgQuery ITrustOrgService.AddTrustOrg(long deptId, long platformId)
        {
            var result = this.AddTrustOrg(deptId, platformId);
            return result;
        }
        /// <summary>
        /// Must be overridden by the concrete service; within this class the interface member above
        /// is its only caller.
        /// </summary>
        [GeneratedAttribute()]
        protected abstract TrustOrgQuery AddTrustOrg(long deptId, long platformId);
        [GeneratedAttribute()]
        int ITrustOrgService.DelTrustOrg(long trustId)
        {
            var result = this.DelTrustOrg(trustId);
            return result;
        }
        [GeneratedAttribute()]
        protected abstract int DelTrustOrg(long trustId);
        [GeneratedAttribute()]
        TrustOrgQuery[] ITrustOrgService.GetTrustOrgList(string strKey)
        {
            var result = this.GetTrustOrgList(strKey);
            return result;
        }
        [GeneratedAttribute()]
        protected abstract TrustOrgQuery[] GetTrustOrgList(string strKey);
        /// <summary>
        /// The paging arguments and isCount are passed through untouched, so the override alone
        /// decides the base of pageIndex and whether isCount adds a total count.
        /// </summary>
        [GeneratedAttribute()]
        IPagedList ITrustOrgService.GetTrustOrgListPage(string strKey,int pageIndex,int pageSize,bool isCount)
        {
            var result = this.GetTrustOrgListPage(strKey,pageIndex,pageSize,isCount);
            return result;
        }
        [GeneratedAttribute()]
        protected abstract IPagedList GetTrustOrgListPage(string strKey,int pageIndex,int pageSize,bool isCount);
        [GeneratedAttribute()]
        int ITrustOrgService.DelTrustOrgByIds(long[] detailIds)
        {
            var result = this.DelTrustOrgByIds(detailIds);
            return result;
        }
        [GeneratedAttribute()]
        protected abstract int DelTrustOrgByIds(long[] detailIds);
        [GeneratedAttribute()]
        int ITrustOrgService.DelTrustOrgByTrustId(long trustId)
        {
            var result = this.DelTrustOrgByTrustId(trustId);
            return result;
        }
        [GeneratedAttribute()]
        protected abstract int DelTrustOrgByTrustId(long trustId);
        [GeneratedAttribute()]
        TrustOrgQuery[] ITrustOrgService.GetTrustOrgListByPlatformId(long trustOrgId)
        {
            var result = this.GetTrustOrgListByPlatformId(trustOrgId);
            return result;
        }
        [GeneratedAttribute()]
        protected abstract TrustOrgQuery[] GetTrustOrgListByPlatformId(long trustOrgId);
        [GeneratedAttribute()]
        int ITrustOrgService.PublishTrustData()
        {
            var result = this.PublishTrustData();
            return result;
        }
        [GeneratedAttribute()]
        protected abstract int PublishTrustData();
        [GeneratedAttribute()]
        int ITrustOrgService.SetTrustDataStatus(long id,int status)
        {
            var result = this.SetTrustDataStatus(id,status);
            return result;
        }
        [GeneratedAttribute()]
        protected abstract int SetTrustDataStatus(long id,int status);
        [GeneratedAttribute()]
        Dept[] ITrustOrgService.GetDeptListByPlatFormId(long platformId)
        {
            var result = this.GetDeptListByPlatFormId(platformId);
            return result;
        }
        [GeneratedAttribute()]
        protected abstract Dept[] GetDeptListByPlatFormId(long platformId);
        #endregion
        /// <summary>
        /// Protected, so only subclasses can construct the service, each supplying the entity name
        /// that BaseEntityService is built with.
        /// </summary>
        protected AbstractTrustOrgService(string entityName) : base(entityName) {}
    }
}
