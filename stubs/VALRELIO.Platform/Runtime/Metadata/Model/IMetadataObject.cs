// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Metadata.Model), written from the product's calls.
namespace VALRELIO.Runtime.Metadata.Model
{
    /// <summary>Common view of a metadata object; Alias is its display name (ToString()).</summary>
    public interface IMetadataObject
    {
        object Alias { get; }
    }
}
