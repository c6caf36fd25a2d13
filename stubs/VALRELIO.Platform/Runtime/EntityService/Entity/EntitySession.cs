// Stand-in for the VALRELIO platform (VALRELIO.Runtime.EntityService.Entity), written from the product's calls.
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;

namespace VALRELIO.Runtime.EntityService.Entity
{
    /// <summary>Unit of work for batched inserts: Insert queues, Flush writes, Dispose drops what was not flushed.</summary>
    public interface IEntitySession : IDisposable
    {
        void Insert(object entity);
        void Flush();
    }

    public interface IEntitySessionFactory
    {
        IEntitySession GetSession(bool batchUpdate);
        IEntitySession GetSession();
    }

    public static class EntitySessionFactory
    {
        public static IEntitySessionFactory GetSessionFactory(string dataSourceName, bool flag)
        {
            return new SessionFactory(dataSourceName);
        }
    }

    internal sealed class SessionFactory : IEntitySessionFactory
    {
        private readonly string dataSourceName;
        internal SessionFactory(string dataSourceName) { this.dataSourceName = dataSourceName; }
        public IEntitySession GetSession(bool batchUpdate) { return new EntitySession(dataSourceName); }
        public IEntitySession GetSession() { return new EntitySession(dataSourceName); }
    }

    internal sealed class EntitySession : IEntitySession
    {
        private readonly string dataSourceName;
        private readonly List<BaseEntity> pending = new List<BaseEntity>();

        internal EntitySession(string dataSourceName) { this.dataSourceName = dataSourceName; }

        public void Insert(object entity)
        {
            if (entity == null) throw new ArgumentNullException("entity");
            pending.Add((BaseEntity)entity);
        }

        public void Flush()
        {
            var batch = new List<BaseEntity>(pending);
            pending.Clear();
            foreach (var e in batch)
                EntityStore.Insert(dataSourceName, MetadataHelper.Instance.Entity(e.GetTypeName(), true), e);
        }

        public void Dispose() { pending.Clear(); }
    }
}
