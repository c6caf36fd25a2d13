// Stand-in for the VALRELIO platform (VALRELIO.Runtime.EntityService.Query), written from the product's calls.
using System.Collections.Generic;
using VALRELIO.Runtime.EntityService.Conditions;

namespace VALRELIO.Runtime.EntityService.Query
{
    /// <summary>Creates queries over a metadata name (a persistent entity or a query entity).</summary>
    public static class QueryFactory
    {
        public static IQuery Create(string metadataName, string queryName)
        {
            return new EntityQuery(metadataName);
        }

        public static IQuery Create(string metadataName)
        {
            return new EntityQuery(metadataName);
        }
    }

    /// <summary>The one query class: usable as IEntityQuery and as IPlainQuery.</summary>
    internal sealed class EntityQuery : IEntityQuery, IPlainQuery
    {
        internal readonly string MetadataName;
        internal readonly List<SortTerm> Sorts = new List<SortTerm>();
        private readonly SqlScope shape;
        private readonly List<string[]> joins = new List<string[]>();
        private readonly List<Condition> conditions = new List<Condition>();

        internal EntityQuery(string metadataName)
        {
            MetadataName = metadataName;
            shape = EntityStore.Scope(metadataName, false);
        }

        public string Alias { get { return shape.RootAlias; } }

        public Condition Condition
        {
            set { conditions.Clear(); if (value != null) conditions.Add(value); }
        }

        public void AddCondition(Condition condition) { if (condition != null) conditions.Add(condition); }

        public void AddSort(Sort sort) { Sorts.Add(sort.Term); }

        public void AddJoin(string path, JoinType joinType, string parentAlias, string alias)
        {
            AddJoin(path, joinType, parentAlias, alias, false);
        }

        public void AddJoin(string path, JoinType joinType, string parentAlias, string alias, bool flag)
        {
            shape.Join(path, joinType == JoinType.Inner, parentAlias, alias); // checks the path now
            joins.Add(new[] { path, joinType == JoinType.Inner ? "1" : "0", parentAlias, alias });
        }

        /// <summary>A fresh scope (bound parameters) with this query's joins.</summary>
        internal SqlScope NewScope()
        {
            var scope = EntityStore.Scope(MetadataName, true);
            foreach (var j in joins) scope.Join(j[0], j[1] == "1", j[2], j[3]);
            return scope;
        }

        internal Pred Where()
        {
            Pred p = null;
            foreach (var c in conditions) p = Pred.And(p, c.Pred);
            return p;
        }
    }
}
