// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Metadata.Model.BizComponent), written from the product's calls.
namespace VALRELIO.Runtime.Metadata.Model.BizComponent
{
    /// <summary>Metadata of an authorization item of a business component; the product only passes it on.</summary>
    public interface IBizAuthItemInfo
    {
    }
}
