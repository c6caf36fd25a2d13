/*
 * Declares the contract side of the in-charge type service in the same way as the function type
 * service. Explicit IInChargeTypeService members forward to protected abstract create, delete and
 * update methods, and the casts on their arguments are identity casts.
 */
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Service;
using System;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Org.IServices;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.Core.Loaders;


namespace VALRELIO.Org.Services
{
[Version("1.0.0.0")]		
[Generated]
public  abstract class AbstractInChargeTypeService : BaseEntityService<long,InChargeType>, IInChargeTypeService
{ 
/// <summary>
/// The parameterless subclass constructor passes this to the base service as the entity name.
/// </summary>
protected const string METADATA_NAME = "VALRELIO.Org.InChargeType"; 

protected AbstractInChargeTypeService(string entityName):base(entityName){}

[Generated]
		long IInChargeTypeService.CreateChargeType(InChargeType chargeType)
{
		var result = this.CreateChargeType((InChargeType)chargeType);
		return result;
}
[Generated]
		int IInChargeTypeService.DeleteChargeType(long[] chargeTypeId)
{
		// The subclass result comes back unchanged, so interface callers see its status codes.
		var result = this.DeleteChargeType((long[])chargeTypeId);
		return result;
}
[Generated]
		int IInChargeTypeService.UpdateChargeType(InChargeType chargeType)
{
		var result = this.UpdateChargeType((InChargeType)chargeType);
		return result;
}
[Generated]
		protected abstract  long CreateChargeType(VALRELIO.Org.Entities.InChargeType chargeType);
[Generated]
		protected abstract  int DeleteChargeType(long[] chargeTypeId);
[Generated]
		protected abstract  int UpdateChargeType(VALRELIO.Org.Entities.InChargeType chargeType);

}


}
