// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Query), written from the product's calls.
namespace VALRELIO.Runtime.Biz.Query
{
    /// <summary>How Filter.Like pads its value with '%'.</summary>
    public enum MatchMode
    {
        /// <summary>No padding: the caller writes the wildcards.</summary>
        Exact = 0,
        /// <summary>value%</summary>
        Start = 1,
        /// <summary>value%</summary>
        Begin = 2,
        /// <summary>value%</summary>
        Prefix = 3,
        /// <summary>%value</summary>
        End = 4,
        /// <summary>%value</summary>
        Right = 5,
        /// <summary>%value%</summary>
        Anywhere = 6,
    }
}
