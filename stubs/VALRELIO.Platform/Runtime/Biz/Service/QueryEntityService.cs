// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Service), written from the product's calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.EntityService;

namespace VALRELIO.Runtime.Biz.Service
{
    internal interface IQueryEntityServiceInit
    {
        void Init(string metadataName);
    }

    /// <summary>The service ServiceFactory.GetService hands out for a query entity: reads it through its FROM clause.</summary>
    internal sealed class QueryEntityService<T> : IQueryEntityService, IQueryEntityService<T>, IQueryService, IQueryEntityServiceInit
    {
        private string metadataName;

        public void Init(string name) { metadataName = name; }

        private static string Ds { get { return Db.DefaultDataSource; } }

        private SqlScope Scope() { return new SqlScope(MetadataHelper.Instance.Query(metadataName), true); }

        public IList<T> GetEntityList(Criteria criteria)
        {
            InScope(criteria);
            return EntityStore.Select(Ds, Scope(), typeof(T), BaseEntityService<long, T>.Where(criteria), BaseEntityService<long, T>.Sorts(criteria)).Cast<T>().ToList();
        }

        public object GetEntity(long id)
        {
            return EntityStore.Select(Ds, Scope(), typeof(T), new Compare(MetadataHelper.Instance.Query(metadataName).Key, "=", id), null, 1).FirstOrDefault();
        }

        public IPagedList GetPagedEntityList(Criteria criteria, int pageSize, int pageIndex, bool isCount)
        {
            InScope(criteria);
            Pred where = BaseEntityService<long, T>.Where(criteria);
            var rows = EntityStore.Select(Ds, Scope(), typeof(T), where, BaseEntityService<long, T>.Sorts(criteria),
                pageSize > 0 ? pageSize : -1, pageSize > 0 ? pageSize * System.Math.Max(0, pageIndex) : 0).Cast<T>().ToList();
            return new PagedList<T>(rows, isCount ? EntityStore.Count(Ds, Scope(), where) : 0, pageSize, pageIndex);
        }

        /// <summary>Inside an AuthCodeScope the read permission of the current auth item applies (the host's PermissionUtils.ReadPermissionFilter).</summary>
        private void InScope(Criteria criteria)
        {
            if (VALRELIO.Auth.Permission.AuthCodeScope.Current != null) VALRELIO.Auth.Permission.PermissionUtils.AppendPermissionConditionForRead(metadataName, criteria);
        }

        dynamic IQueryEntityService.GetEntityList(Criteria criteria) { return GetEntityList(criteria); }

        IList IQueryService.GetEntityList(Criteria criteria) { return (IList)GetEntityList(criteria); }
    }
}
