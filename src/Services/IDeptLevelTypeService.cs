/*
 * Declares the DeptLevelType service contract, registered as VALRELIO.Org.DeptLevelType over the
 * generic entity service with a long type argument. It covers create, update, delete, flag-driven
 * state changes and lookups by id or code. Writes and the full list read are marked RequiresNew,
 * while the two single lookups use Requires.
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
    [Business("VALRELIO.Org.DeptLevelType", MetadataRuntimeType.System)]
    [Version("1.0.0.0")] 
    
    [Generated]
    public interface IDeptLevelTypeService : IBaseEntityService<long, DeptLevelType>
    {

      
    	/// <summary>
    	/// Deleting by a single id returns a string rather than a count. The delFlag switch travels
    	/// with the id.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      string DelDelLevelType ( long levelTypeId,  bool delFlag);        
    	/// <summary>
    	/// Create and the update below both take the same DeptLevelType shape and both return a
    	/// long.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      long CreateDeptLevelType ( DeptLevelType leveType);        
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      long UpdateDeptLevelType ( DeptLevelType leveType);        
    	/// <summary>
    	/// Array counterpart of DelDelLevelType. It has no delFlag and also returns a string.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      string DelDelLevelTypes ( long[] levelTypeId);        
    	/// <summary>
    	/// Applies one stopeFlag to the whole levelIds array and reports the result as an int.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      int ChangeLevelState ( long[] levelIds,  bool stopeFlag);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptLevelType GetLevelTypeById ( long levelId);        
    	[Transaction(TransactionType.Requires)]

    	[Generated]
      DeptLevelType GetLevelTypeByCode ( string biztypeCode);        
    	/// <summary>
    	/// Reads every level but carries RequiresNew, like the writes in this interface rather than
    	/// the lookups.
    	/// </summary>
    	[Transaction(TransactionType.RequiresNew)]

    	[Generated]
      DeptLevelType[] GetAllLevels ();        
    }
}
