// Stand-in for the VALRELIO platform (VALRELIO.Runtime.DataService), written from the product's calls.
namespace VALRELIO.Runtime.DataService
{
    /// <summary>A bound SQL parameter; the product only passes empty arrays, so none is ever bound.</summary>
    public class DataParameter
    {
    }
}
