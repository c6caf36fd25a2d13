// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Service), written from the product's calls.
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.EntityService;

namespace VALRELIO.Runtime.Biz.Service
{
    /// <summary>Base of every generated entity service: CRUD of the entity named in the constructor, in its table.</summary>
    public abstract class BaseEntityService<K, T> : IBaseEntityService<K, T>, IEntityServiceConfig, IQueryService<K, T>, IGTPEntityService<K, T>, IStronglyTypedService, IService
    {
        private readonly string entityName;

        protected BaseEntityService(string entityName)
        {
            this.entityName = entityName;
        }

        public string DataSourceName { get { return Db.DefaultDataSource; } }

        protected string EntityRepo { get { return entityName; } }

        protected string EntitySpaceId { get { return "default"; } }

        private PersistentEntityInfo Info { get { return MetadataHelper.Instance.Entity(entityName, true); } }

        private SqlScope Scope() { return new SqlScope(Info, null, true); }

        public virtual T GetEntity(K id)
        {
            return (T)(object)EntityStore.Load(DataSourceName, Info, typeof(T), id);
        }

        public virtual IList<T> GetEntityList()
        {
            return GetEntityList(null);
        }

        public virtual IList<T> GetEntityList(Criteria criteria)
        {
            return EntityStore.Select(DataSourceName, Scope(), typeof(T), Where(criteria), Sorts(criteria)).Cast<T>().ToList();
        }

        protected virtual int GetEntityListCount(Criteria criteria)
        {
            return EntityStore.Count(DataSourceName, Scope(), Where(criteria));
        }

        protected virtual IPagedList<T> GetPagedEntityList(Criteria criteria, int pageSize, int pageIndex, bool isCount)
        {
            var rows = EntityStore.Select(DataSourceName, Scope(), typeof(T), Where(criteria), Sorts(criteria),
                pageSize > 0 ? pageSize : -1, pageSize > 0 ? pageSize * System.Math.Max(0, pageIndex) : 0).Cast<T>().ToList();
            return new PagedList<T>(rows, isCount ? GetEntityListCount(criteria) : 0, pageSize, pageIndex);
        }

        public virtual K InsertEntity(T entity)
        {
            long key = EntityStore.Insert(DataSourceName, Info, (BaseEntity)(object)entity);
            return (K)EntityMapper.Convert(key, typeof(K));
        }

        public virtual int SaveChanges(T entity)
        {
            return EntityStore.Save(DataSourceName, Info, (BaseEntity)(object)entity);
        }

        int IBaseEntityService.SaveChanges(object entity)
        {
            return SaveChanges((T)entity);
        }

        protected virtual void DeleteEntity(K id)
        {
            EntityStore.Delete(DataSourceName, Info, id);
        }

        protected int ExecuteNonQueryBySql(string sql)
        {
            return GSqlDataAccess.ExecuteNonQuery(DataSourceName, sql);
        }

        protected object ExecuteScalarBySql(string sql)
        {
            return GSqlDataAccess.SelectScalar(DataSourceName, sql);
        }

        internal static Pred Where(Criteria criteria)
        {
            return criteria != null && criteria.Filter != null ? criteria.Filter.Pred : null;
        }

        internal static IList<SortTerm> Sorts(Criteria criteria)
        {
            return criteria != null ? criteria.Sorts : null;
        }
    }
}
