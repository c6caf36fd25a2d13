// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Service), written from the product's calls.
namespace VALRELIO.Runtime.Biz.Service
{
    /// <summary>Base of non-entity business services.</summary>
    public abstract class VALRELIOService : IBusinessService
    {
        protected VALRELIOService() { }

        /// <summary>The service's metadata name.</summary>
        protected abstract string GetMetadataName();
    }
}
