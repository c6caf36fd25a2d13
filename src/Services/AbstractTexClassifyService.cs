/*
 * Base service for the TexClassify entity. Each ITexClassifyService member is implemented
 * explicitly and forwards to a protected abstract method of the same name, so a subclass supplies
 * the create, update, delete and lookup logic while callers reach it only through the interface.
 * The entity name given to the constructor is passed on to BaseEntityService.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    [Generated]
    [Version("1.0.0.0")]
    public abstract class AbstractTexClassifyService : BaseEntityService<long, VALRELIO.Org.Entities.TexClassify>, ITexClassifyService
    {
        /// <summary>
        /// Metadata name of the TexClassify entity, available to subclasses.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.TexClassify";
        [Generated]
        protected abstract long CreateTexClassify(VALRELIO.Org.Entities.TexClassify texClassify);
        [Generated]
        protected abstract long UpdateTexClassify(VALRELIO.Org.Entities.TexClassify texClassify);
        /// <summary>
        /// Takes an array of IDs; the meaning of the int result is whatever the subclass returns.
        /// </summary>
        [Generated]
        protected abstract int DelTexClassifys(long[] classifyId);
        [Generated]
        protected abstract VALRELIO.Org.Entities.TexClassify GetTexClassifyById(long Id);
        /// <summary>
        /// Lookup by code beside lookup by ID. What a missing code yields is decided by the
        /// subclass.
        /// </summary>
        [Generated]
        protected abstract VALRELIO.Org.Entities.TexClassify GetTexClassifyByCode(string Code);
        [Generated]
        protected abstract VALRELIO.Org.Entities.TexClassify[] GetTexClassifyList();
        protected AbstractTexClassifyService(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// Explicit implementations keep these members off the class's own public surface. A caller
        /// must go through ITexClassifyService, and the call then reaches the subclass override via
        /// the abstract method, with the result returned unchanged.
        /// </summary>
        [Generated]
        long ITexClassifyService.CreateTexClassify(VALRELIO.Org.Entities.TexClassify texClassify)
        {
            long result = this.CreateTexClassify(texClassify);
            return result;
        }
        [Generated]
        long ITexClassifyService.UpdateTexClassify(VALRELIO.Org.Entities.TexClassify texClassify)
        {
            long result = this.UpdateTexClassify(texClassify);
            return result;
        }
        [Generated]
        int ITexClassifyService.DelTexClassifys(long[] classifyId)
        {
            int result = this.DelTexClassifys(classifyId);
            return result;
        }
        [Generated]
        VALRELIO.Org.Entities.TexClassify ITexClassifyService.GetTexClassifyById(long Id)
        {
            VALRELIO.Org.Entities.TexClassify result = this.GetTexClassifyById(Id);
            return result;
        }
        [Generated]
        VALRELIO.Org.Entities.TexClassify ITexClassifyService.GetTexClassifyByCode(string Code)
        {
            VALRELIO.Org.Entities.TexClassify result = this.GetTexClassifyByCode(Code);
            return result;
        }
        [Generated]
        VALRELIO.Org.Entities.TexClassify[] ITexClassifyService.GetTexClassifyList()
        {
            VALRELIO.Org.Entities.TexClassify[] result = this.GetTexClassifyList();
            return result;
        }
    }
}
