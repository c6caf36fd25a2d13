/*
 * Abstract base for the post type business service, built on BaseEntityService with long keys and
 * the PostType entity. It declares the post type operations as protected abstract methods and
 * implements IPostTypeService explicitly by forwarding each interface call to the matching
 * abstract method. Subclasses therefore supply all the behavior, while outside callers reach it
 * only through the interface.
 */
using System;
using 	System.Xml.Serialization;
using VALRELIO.Runtime.Core.DefineAttribute;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
//这里定制需要的using
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Common;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    [Generated]
    [Version("1.0.0.0")]
    public abstract class AbstractPostTypeService : BaseEntityService<long, VALRELIO.Org.Entities.PostType>, IPostTypeService
    {

        /// <summary>
        /// Metadata name of the post type entity; it equals the name the parameterless
        /// PostTypeService constructor passes to the base.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.PostType";
        [Generated]
        protected abstract string DelDeptPostType(long postTypeId, bool flag);
        [Generated]
        protected abstract long CreatePostType(VALRELIO.Org.Entities.PostType postType);
        [Generated]
        protected abstract long UpdatePostType(VALRELIO.Org.Entities.PostType postType);
        [Generated]
        protected abstract string DelDeptPostTypes(long[] postTypeId);
        [Generated]
        protected abstract VALRELIO.Org.Entities.PostType[] GePostTypeList();
        [Generated]
        protected abstract VALRELIO.Org.Entities.PostType GetPostTypeById(long postId);
        [Generated]
        protected abstract VALRELIO.Org.Entities.PostType GetPostTypeByCode(string psotCode);
        /// <summary>
        /// Hands the entity name to BaseEntityService; the concrete subclass decides whether that
        /// is METADATA_NAME or a name of its own.
        /// </summary>
        protected AbstractPostTypeService(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// Each explicit interface member calls the protected abstract method of the same name with
        /// the same arguments and returns its result unchanged, so no logic lives at this level.
        /// </summary>
        [Generated]
        string IPostTypeService.DelDeptPostType(long postTypeId, bool flag)
        {
            string result = this.DelDeptPostType(postTypeId, flag);
            return result;
        }
        [Generated]
        long IPostTypeService.CreatePostType(VALRELIO.Org.Entities.PostType postType)
        {
            long result = this.CreatePostType(postType);
            return result;
        }
        [Generated]
        long IPostTypeService.UpdatePostType(VALRELIO.Org.Entities.PostType postType)
        {
            long result = this.UpdatePostType(postType);
            return result;
        }
        [Generated]
        string IPostTypeService.DelDeptPostTypes(long[] postTypeId)
        {
            string result = this.DelDeptPostTypes(postTypeId);
            return result;
        }
        [Generated]
        VALRELIO.Org.Entities.PostType[] IPostTypeService.GePostTypeList()
        {
            VALRELIO.Org.Entities.PostType[] result = this.GePostTypeList();
            return result;
        }
        [Generated]
        VALRELIO.Org.Entities.PostType IPostTypeService.GetPostTypeById(long postId)
        {
            VALRELIO.Org.Entities.PostType result = this.GetPostTypeById(postId);
            return result;
        }
        [Generated]
        VALRELIO.Org.Entities.PostType IPostTypeService.GetPostTypeByCode(string psotCode)
        {
            VALRELIO.Org.Entities.PostType result = this.GetPostTypeByCode(psotCode);
            return result;
        }
    }
}
