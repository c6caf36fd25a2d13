/*
 * Declares the FunctionType service contract, registered as VALRELIO.Org.FunctionType over the
 * generic entity service with a long type argument. All four of its methods, including the list
 * read, are marked TransactionType.RequiresNew.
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
    [Business("VALRELIO.Org.FunctionType", MetadataRuntimeType.System)]
    [Version("1.0.0.0")] 
    
    [Generated]
    public interface IFunctionTypeService : IBaseEntityService<long, FunctionType>
    {

      
    	/// <summary>
    	/// Create and update both return a long. The create parameter is named FunctionType, the
    	/// same as its type.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      long CreateFunctionType ( FunctionType FunctionType);        
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      long UpdateFunctionType ( FunctionType functionType);        
    	/// <summary>
    	/// Deletes by an array of ids and returns an int, whereas the DeptLevelType deletes return
    	/// a string.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      int DelFunctionTypes ( long[] functionTypeId);        
    	/// <summary>
    	/// Takes no arguments and returns the whole FunctionType array.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      FunctionType[] GetFunctionTypeList ();        
    }
}
