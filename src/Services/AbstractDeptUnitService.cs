/*
 * Abstract base that ties the DeptUnit entity, keyed by long, to BaseEntityService and
 * IDeptUnitService, and holds the metadata name that subclasses pass in.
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
    public abstract class AbstractDeptUnitService : BaseEntityService<long, DeptUnit>, IDeptUnitService
	{
		protected const string METADATA_NAME = "VALRELIO.Org.DeptUnit";
		protected AbstractDeptUnitService(string entityName): base(entityName)
		{}
    }
}
