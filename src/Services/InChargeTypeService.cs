/*
 * Stores in-charge types with the same Value-then-Code rules and status codes as the function type
 * service: 1 means Value is empty, 2 means Value is a duplicate, 3 means Code is empty, 4 means
 * Code is a duplicate, and 0 means an update was saved. The uniqueness queries against
 * T_ORG_INCHARGE_TYPE receive Value and Code exactly as given, not upper-cased.
 */
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.IServices;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Org.Utils;

namespace VALRELIO.Org.Services
{
[Business("VALRELIO.Org.InChargeType", MetadataRuntimeType.FullStack)]
 public class InChargeTypeService:AbstractInChargeTypeService 
{
		
		protected override long CreateChargeType(VALRELIO.Org.Entities.InChargeType chargeType)
        {
            if (!string.IsNullOrEmpty(chargeType.Value))
            {
                if (OrgSqlUtils.SelectIsExitsValue("T_ORG_INCHARGE_TYPE", chargeType.Value, DataSourceName) > 0)
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }
            if (!string.IsNullOrEmpty(chargeType.Code))
            {
                if (OrgSqlUtils.SelectIsExitsCode("T_ORG_INCHARGE_TYPE", chargeType.Code, DataSourceName) > 0)
                {
                    return 4;
                }
            }
            else
            {
                return 3;
            }
            // Reached only when Value and Code are both present and unused, and the insert's
            // return value passes straight through.
            return InsertEntity(chargeType);
        }
		
		protected override int DeleteChargeType(long[] chargeTypeId)
        {
            // Each row is deleted by Id without touching other tables, and 1 is returned for any
            // array, an empty one included.
            foreach (long id in chargeTypeId)
            {
                DeleteEntity(id);

            }
            return 1;
        }
		
		protected override int UpdateChargeType(VALRELIO.Org.Entities.InChargeType chargeType)
        {
            InChargeType storedChargeType = GetEntity(chargeType.Id);
            if (!string.IsNullOrEmpty(chargeType.Value))
            {
                // The ordinal comparison skips the duplicate query when Value is unchanged. A
                // changed Value is checked against the other rows, excluding this Id.
                if (!chargeType.Value.Equals(storedChargeType.Value))
                {
                    if (OrgSqlUtils.SelectIsExitsValueForEdit("T_ORG_INCHARGE_TYPE", chargeType.Value, chargeType.Id, DataSourceName) > 0)
                    {
                        return 2;
                    }
                    storedChargeType.Value = chargeType.Value;
                }
            }
            else
            {
                return 1;
            }
            if (!string.IsNullOrEmpty(chargeType.Code))
            {
                if (!chargeType.Code.Equals(storedChargeType.Code))
                {
                    if (OrgSqlUtils.SelectIsExitsCodeForEdit("T_ORG_INCHARGE_TYPE", chargeType.Code, chargeType.Id, DataSourceName) > 0)
                    {
                        return 4;
                    }
                    storedChargeType.Code = chargeType.Code;
                }
            }
            else
            {
                return 3;
            }
            // Nothing is saved when any check fails, although the earlier assignments have already
            // changed the loaded entity in memory.
            SaveChanges(storedChargeType);
            return 0;
        }
		#region 构造函数
		
		protected InChargeTypeService() : base(METADATA_NAME) { } 
		protected InChargeTypeService(string entityName) : base(entityName) { }
		#endregion

	}
	
}
