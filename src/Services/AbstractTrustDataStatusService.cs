/*
 * Base service for TrustDataStatus. Its four ITrustDataStatusService members are explicit
 * implementations that forward to protected abstract methods, so subclasses hold the logic for
 * listing trusted platforms and syncing their org data.
 */
namespace VALRELIO.Org.Services
{
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Org.Entities;

    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract class AbstractTrustDataStatusService : BaseEntityService<long, TrustDataStatus>, ITrustDataStatusService
    {
        #region ----成员变量----
        protected const string METADATA_NAME = "VALRELIO.Org.TrustDataStatus";
        /// <summary>
        /// Each interface member is paired with an abstract method, and it returns the subclass's
        /// int or array unchanged.
        /// </summary>
        [GeneratedAttribute()]
        int ITrustDataStatusService.SysTrustPlantformInfo()
        {
            var result = this.SysTrustPlantformInfo();
            return result;
        }
        [GeneratedAttribute()]
        protected abstract int SysTrustPlantformInfo();
        [GeneratedAttribute()]
        TrustDataStatusQuery[] ITrustDataStatusService.GetTrustPlantformList()
        {
            var result = this.GetTrustPlantformList();
            return result;
        }
        [GeneratedAttribute()]
        protected abstract TrustDataStatusQuery[] GetTrustPlantformList();
        [GeneratedAttribute()]
        int ITrustDataStatusService.SysTrustOrgData(TrustDataStatusQuery[] trustQuery)
        {
            var result = this.SysTrustOrgData(trustQuery);
            return result;
        }
        [GeneratedAttribute()]
        protected abstract int SysTrustOrgData(TrustDataStatusQuery[] trustQuery);
        [GeneratedAttribute()]
        int ITrustDataStatusService.AutoSysTrustOrgData()
        {
            var result = this.AutoSysTrustOrgData();
            return result;
        }
        [GeneratedAttribute()]
        protected abstract int AutoSysTrustOrgData();
        #endregion
        /// <summary>
        /// entityName goes to BaseEntityService; the class keeps no state of its own.
        /// </summary>
        protected AbstractTrustDataStatusService(string entityName) : base(entityName) {}
    }
}
