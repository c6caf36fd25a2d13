/*
 * Declares the DeptRel service contract, registered as VALRELIO.Org.DeptRel. It has two
 * operations, one to create relations and one to delete them. Each returns an int and runs under
 * TransactionType.RequiresNew.
 */
#region

using System;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Core;
using VALRELIO.Runtime.Biz.DataAccess;
using VALRELIO.Runtime.Biz.Event;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Validation;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Common.IoC;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Messaging;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Auth.Permission.Caching;

#endregion

namespace VALRELIO.Org.Services
{
    [Business("VALRELIO.Org.DeptRel", MetadataRuntimeType.System)]
    [Version("1.0.0.0")] 
    
    [Generated]
    public interface IDeptRelService : IBaseEntityService<long, DeptRel>
    {

      
    	/// <summary>
    	/// The department arrives as a single full-id string rather than a long id.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      int CreateDeptRels ( string deptFullId);        
    	/// <summary>
    	/// Deletes relations selected by one long department id.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      int DeleteDeptRelByDeptId ( long deptId);        
    }
}
