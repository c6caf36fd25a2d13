// Stand-in for the VALRELIO platform (VALRELIO.Runtime.NamedSql.Ibatis), written from the product's calls.
using System.Collections.Generic;

namespace VALRELIO.Runtime.NamedSql.Ibatis
{
    /// <summary>Runs one named statement with a parameter dictionary.</summary>
    public interface ISqlStatementExecutor
    {
        int Update(IDictionary<string, object> parameters);
        int Delete(IDictionary<string, object> parameters);
        IList<T> QueryForList<T>(IDictionary<string, object> parameters);
        T QueryForObject<T>(IDictionary<string, object> parameters);
    }
}
