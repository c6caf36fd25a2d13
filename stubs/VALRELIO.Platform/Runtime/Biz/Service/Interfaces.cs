// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Service), written from the product's calls.
using System.Collections;
using System.Collections.Generic;
using VALRELIO.Runtime.Biz.Query;

namespace VALRELIO.Runtime.Biz.Service
{
    /// <summary>Marker of every service interface.</summary>
    public interface IService { }

    /// <summary>Marker of non-entity business services.</summary>
    public interface IBusinessService : IService { }

    /// <summary>Marker of generated, strongly typed services.</summary>
    public interface IStronglyTypedService { }

    /// <summary>The data source an entity service reads and writes.</summary>
    public interface IEntityServiceConfig
    {
        string DataSourceName { get; }
    }

    /// <summary>Untyped view of an entity service.</summary>
    public interface IBaseEntityService
    {
        int SaveChanges(object entity);
    }

    /// <summary>CRUD of an entity service for entity T with key K.</summary>
    public interface IBaseEntityService<K, T> : IBaseEntityService, IEntityServiceConfig
    {
        T GetEntity(K id);
        IList<T> GetEntityList(Criteria criteria);
        K InsertEntity(T entity);
        int SaveChanges(T entity);
    }

    /// <summary>Query side of a generated entity service (marker).</summary>
    public interface IQueryService<K, T> { }

    /// <summary>Companion marker of generated entity services.</summary>
    public interface IGTPEntityService<K, T> { }

    /// <summary>Untyped query service obtained by metadata name.</summary>
    public interface IQueryService
    {
        object GetEntity(long id);
        IList GetEntityList(Criteria criteria);
    }

    /// <summary>Untyped query-entity service; GetEntityList returns the typed list (IList&lt;TQuery&gt;) as dynamic.</summary>
    public interface IQueryEntityService
    {
        object GetEntity(long id);
        dynamic GetEntityList(Criteria criteria);
        IPagedList GetPagedEntityList(Criteria criteria, int pageSize, int pageIndex, bool isCount);
    }

    /// <summary>Typed query-entity service.</summary>
    public interface IQueryEntityService<T>
    {
        IList<T> GetEntityList(Criteria criteria);
        IPagedList GetPagedEntityList(Criteria criteria, int pageSize, int pageIndex, bool isCount);
    }
}
