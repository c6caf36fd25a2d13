/*
 * Stores function types through the generic entity base. Create and update check Value and then
 * Code before writing, and delete also detaches users and role data. Problems come back as status
 * codes rather than exceptions: 1 means Value is empty, 2 means Value is a duplicate, 3 means Code
 * is empty and 4 means Code is a duplicate. The uniqueness queries against T_ORG_FUNCTION_TYPE
 * receive the candidate in upper case.
 */
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.IServices;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.DataService;
using System.Linq;
using VALRELIO.Org.Utils;

namespace VALRELIO.Org.Services
{
[Business("VALRELIO.Org.FunctionType", MetadataRuntimeType.FullStack)]
 public class FunctionTypeService:AbstractFunctionTypeService 
{
		
		protected override FunctionType[] GetFunctionTypeList()
		{
			// An empty Criteria applies no filter, so every stored function type is returned.
			return GetEntityList(new Criteria()).ToArray();
		}

		[Generated]
		protected override  long CreateFunctionType(VALRELIO.Org.Entities.FunctionType FunctionType)
        {
            // Value is checked first, so an entity with both fields empty returns 1, not 3.
            if (!string.IsNullOrEmpty(FunctionType.Value))
            {
                if (OrgSqlUtils.SelectIsExitsValue("T_ORG_FUNCTION_TYPE", FunctionType.Value.ToUpper(), DataSourceName) > 0)
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }
            if (!string.IsNullOrEmpty(FunctionType.Code))
            {
                if (OrgSqlUtils.SelectIsExitsCode("T_ORG_FUNCTION_TYPE", FunctionType.Code.ToUpper(), DataSourceName) > 0)
                {
                    return 4;
                }
            }
            else
            {
                return 3;
            }
            // Reached only when both checks pass, and the insert result is returned as is.
            return InsertEntity(FunctionType);
        }

		[Generated]
		protected override  long UpdateFunctionType(VALRELIO.Org.Entities.FunctionType functionType)
        {
            FunctionType storedFunctionType = GetEntity(functionType.Id);
            if (!string.IsNullOrEmpty(functionType.Value))
            {
                // Equals is ordinal and case-sensitive, so a change of letter case alone still
                // runs the duplicate query, which excludes this Id.
                if (!functionType.Value.Equals(storedFunctionType.Value))
                {
                    if (OrgSqlUtils.SelectIsExitsValueForEdit("T_ORG_FUNCTION_TYPE", functionType.Value.ToUpper(), functionType.Id, DataSourceName) > 0)
                    {
                        return 2;
                    }
                    storedFunctionType.Value = functionType.Value;
                }
            }
            else
            {
                return 1;
            }
            // If the Code check below returns early, a Value already copied onto the stored entity
            // is not saved.
            if (!string.IsNullOrEmpty(functionType.Code))
            {
                if (!functionType.Code.Equals(storedFunctionType.Code))
                {
                    if (OrgSqlUtils.SelectIsExitsCodeForEdit("T_ORG_FUNCTION_TYPE", functionType.Code.ToUpper(), functionType.Id, DataSourceName) > 0)
                    {
                        return 4;
                    }
                    storedFunctionType.Code = functionType.Code;
                }
            }
            else
            {
                return 3;
            }
            // Only the loaded entity, with the checked Value and Code, is saved, and other fields
            // of the argument are ignored. 0 reports success.
            SaveChanges(storedFunctionType);
            return 0;
        
        }

		[Generated]
		protected override  int DelFunctionTypes(long[] functionTypeId)
        {
			// Users are cleared before the row is deleted and role attributes after it. The result
			// is 1 for any array, an empty one included.
			foreach (long id in functionTypeId)
            {
                UpdateUserFunctionType(id);//更新相应的用户的职务类型为空
                DeleteEntity(id);
				ObjectExtension.DelRoleAttrAndUpdateRoleCacheState(id,"FunctionType");
            }
            return 1;
        }

        private void UpdateUserFunctionType(long functionTypeId)
        {
            string sql = string.Format("update T_ORG_USER  set F_FUNCTION_TYPE_ID =NULL where F_FUNCTION_TYPE_ID={0} ", functionTypeId);
            GSqlDataAccess.ExecuteNonQuery(this.DataSourceName, sql);
        }
		#region 构造函数
		
		protected FunctionTypeService() : base(METADATA_NAME) { } 
		protected FunctionTypeService(string entityName) : base(entityName) { }
		#endregion

	}
	
}
