/*
 * Abstract base that ties the ImportDept entity, keyed by long, to BaseEntityService and
 * IImportDeptService, and holds the metadata name that subclasses pass in.
 */
using System;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{    
    [Generated]
    [Version("1.0.0.0")]
    public abstract class AbstractImportDeptService : BaseEntityService<long, ImportDept>, IImportDeptService
	{
		protected const string METADATA_NAME = "VALRELIO.Org.ImportDept";
		protected AbstractImportDeptService(string entityName): base(entityName)
		{}
    }
}
