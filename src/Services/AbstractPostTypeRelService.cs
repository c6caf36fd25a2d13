/*
 * Abstract base for the post type relation service: it binds BaseEntityService with long keys and
 * the PostTypeRel entity to IPostTypeRelService, and only hands the entity name to the base
 * constructor.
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
    public abstract class AbstractPostTypeRelService : BaseEntityService<long, VALRELIO.Org.Entities.PostTypeRel>, IPostTypeRelService
    {

        protected const string METADATA_NAME = "VALRELIO.Org.PostTypeRel";
        protected AbstractPostTypeRelService(string entityName) : base(entityName)
        {
        }

    }
}
