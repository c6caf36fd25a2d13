/*
 * Registers the entity service for the relation rows that link departments to level types, keyed
 * by Int64 and exposed through IDeptLevelTypeRelService. The concrete class defines no operations
 * beyond those of BaseEntityService, only constructors that pass the entity name.
 */
using System;
using System.Data.Common;
using VALRELIO.Org.DataObject;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Parameter;
using VALRELIO.Runtime.Biz.Condition;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.Services
{
    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract class AbstractDeptLevelTypeRelService : BaseEntityService<System.Int64, VALRELIO.Org.Entities.DeptLevelTypeRel>, IDeptLevelTypeRelService
    {
        protected const string METADATA_NAME = "VALRELIO.Org.DeptLevelTypeRel";

        protected AbstractDeptLevelTypeRelService(string entityName) : base(entityName) { }
    }

    [BusinessAttribute("VALRELIO.Org.DeptLevelTypeRel", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Abstract)]
    public class DeptLevelTypeRelService : AbstractDeptLevelTypeRelService
    {
        /// <summary>
        /// Passes the same entity name that METADATA_NAME holds, so the base service works on the
        /// relation entity.
        /// </summary>
        protected DeptLevelTypeRelService()
            : base("VALRELIO.Org.DeptLevelTypeRel")
        {
        }

        protected DeptLevelTypeRelService(string entityName)
            : base(entityName)
        {
        }
    }
}
