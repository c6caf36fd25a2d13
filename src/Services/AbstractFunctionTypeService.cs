/*
 * Declares the contract side of the function type service. Each IFunctionTypeService member is
 * implemented explicitly and only forwards its argument and result to a protected abstract method
 * of the same name, so interface callers reach whatever a subclass supplies. The base service
 * holds the entity name given to the constructor, and the entity key is long.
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
public abstract class AbstractFunctionTypeService : BaseEntityService<long,FunctionType>, IFunctionTypeService 
{ 
/// <summary>
/// Subclasses pass this to the constructor when they have no entity name of their own.
/// </summary>
protected const string METADATA_NAME = "VALRELIO.Org.FunctionType"; 

protected AbstractFunctionTypeService(string entityName):base(entityName){}


	[Generated]	long IFunctionTypeService.CreateFunctionType(FunctionType FunctionType)
{
		long result = this.CreateFunctionType((FunctionType)FunctionType);
		return result;
}
	[Generated]	long IFunctionTypeService.UpdateFunctionType(FunctionType functionType)
{
		long result = this.UpdateFunctionType((FunctionType)functionType);
		return result;
}
	[Generated]	int IFunctionTypeService.DelFunctionTypes(long[] functionTypeId)
{
		int result = this.DelFunctionTypes(functionTypeId);
		return result;
}
	[Generated]	FunctionType[] IFunctionTypeService.GetFunctionTypeList()
{
		FunctionType[] result = this.GetFunctionTypeList();
		return result;
}
[Generated]
		protected abstract  long CreateFunctionType(VALRELIO.Org.Entities.FunctionType FunctionType);
[Generated]
		protected abstract  long UpdateFunctionType(VALRELIO.Org.Entities.FunctionType functionType);
[Generated]
		protected abstract  int DelFunctionTypes(long[] functionTypeId);
[Generated]
		protected abstract  VALRELIO.Org.Entities.FunctionType[] GetFunctionTypeList();

}


}
