// Stand-in for the VALRELIO platform (VALRELIO.Runtime.EntityService.Query), written from the product's calls.
using VALRELIO.Runtime.EntityService.Conditions;

namespace VALRELIO.Runtime.EntityService.Query
{
    /// <summary>A query made by QueryFactory.Create.</summary>
    public interface IQuery
    {
        void AddCondition(Condition condition);
    }

    /// <summary>Query over a persistent entity, with joins along its references and child lists.</summary>
    public interface IEntityQuery : IQuery
    {
        string Alias { get; }
        void AddJoin(string path, JoinType joinType, string parentAlias, string alias);
        void AddJoin(string path, JoinType joinType, string parentAlias, string alias, bool flag);
    }

    /// <summary>Query over a query entity (or an entity): the whole condition and the sorts.</summary>
    public interface IPlainQuery : IQuery
    {
        Condition Condition { set; }
        void AddSort(Sort sort);
    }

    public enum JoinType
    {
        Inner = 0,
        LeftJoin = 1,
    }
}
