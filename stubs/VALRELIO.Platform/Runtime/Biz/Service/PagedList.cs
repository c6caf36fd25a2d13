// Stand-in for the VALRELIO platform (VALRELIO.Runtime.Biz.Service), written from the product's calls.
using System.Collections;
using System.Collections.Generic;

namespace VALRELIO.Runtime.Biz.Service
{
    /// <summary>
    /// One page of results. PageCount is the number of rows that match in all pages (the product fills it
    /// with a row count, RoleCacheUserService, and passes it on, DeptService); 0 when not counted.
    /// </summary>
    public interface IPagedList
    {
        IList Entities { get; }
        int PageCount { get; }
    }

    public interface IPagedList<T> : IPagedList
    {
        new IList<T> Entities { get; }
    }

    public class PagedList<T> : IPagedList<T>
    {
        public PagedList(IList<T> entities, int pageCount, int pageSize, int pageIndex)
        {
            Entities = entities ?? new List<T>();
            PageCount = pageCount;
        }

        public IList<T> Entities { get; private set; }

        public int PageCount { get; private set; }

        IList IPagedList.Entities
        {
            get { return Entities as IList ?? new List<T>(Entities); }
        }
    }
}
