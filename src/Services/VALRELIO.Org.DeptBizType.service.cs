/*
 * Manages department business-type records. The public interface members are explicit
 * implementations that forward unchanged to protected abstract methods, and DeptBizTypeService
 * supplies those methods using entity-service calls plus raw SQL on T_ORG_DEPT_BIZ_TYPE_REL.
 * Create and update check Value and Code for emptiness and uniqueness, and report failures as
 * small numeric codes instead of throwing. A delete either refuses while relation rows still use
 * the type, or first repoints those rows to 1; it then removes the entity and clears its role
 * attributes. Batch delete reuses the single delete with repointing on.
 */
using System;
using System.Linq;
using System.Data.Common;
using VALRELIO.Org.DataObject;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Parameter;
using VALRELIO.Runtime.Biz.Condition;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.Services
{
    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract class AbstractDeptBizTypeService : BaseEntityService<System.Int64, VALRELIO.Org.Entities.DeptBizType>, IDeptBizTypeService
    {
        /// <summary>
        /// GetBizTypeByCode passes this name to QueryFactory.Create; it equals the entity name the
        /// parameterless constructor gives the base.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.DeptBizType";

        [GeneratedAttribute()]
        protected abstract string DelDeptBizType(System.Int64 bizTypeId, System.Boolean delFlag);

        [GeneratedAttribute()]
        protected abstract System.Int64 CreateDeptBizType(VALRELIO.Org.Entities.DeptBizType bizType);

        [GeneratedAttribute()]
        protected abstract System.Int64 UpdateDeptBizType(VALRELIO.Org.Entities.DeptBizType bizType);

        [GeneratedAttribute()]
        protected abstract string DelDeptBizTypes(System.Int64[] bizTypeId);

        [GeneratedAttribute()]
        protected abstract VALRELIO.Org.Entities.DeptBizType GetBizTypeById(System.Int64 biztypeId);

        [GeneratedAttribute()]
        protected abstract VALRELIO.Org.Entities.DeptBizType GetBizTypeByCode(System.String biztypeCode);

        protected AbstractDeptBizTypeService(string entityName) : base(entityName) { }
        /// <summary>
        /// Each explicit interface member only calls the matching protected abstract method, so all
        /// behaviour lives in the override.
        /// </summary>
        [GeneratedAttribute()]
        System.String IDeptBizTypeService.DelDeptBizType(System.Int64 bizTypeId, System.Boolean delFlag)
        {
            System.String retValue = DelDeptBizType(bizTypeId, delFlag);
            return retValue;
        }

        [GeneratedAttribute()]
        System.Int64 IDeptBizTypeService.CreateDeptBizType(VALRELIO.Org.Entities.DeptBizType bizType)
        {
            System.Int64 retValue = CreateDeptBizType(bizType);
            return retValue;
        }

        [GeneratedAttribute()]
        System.Int64 IDeptBizTypeService.UpdateDeptBizType(VALRELIO.Org.Entities.DeptBizType bizType)
        {
            System.Int64 retValue = UpdateDeptBizType(bizType);
            return retValue;
        }

        [GeneratedAttribute()]
        System.String IDeptBizTypeService.DelDeptBizTypes(System.Int64[] bizTypeId)
        {
            System.String retValue = DelDeptBizTypes(bizTypeId);
            return retValue;
        }

        [GeneratedAttribute()]
        VALRELIO.Org.Entities.DeptBizType IDeptBizTypeService.GetBizTypeById(System.Int64 biztypeId)
        {
            VALRELIO.Org.Entities.DeptBizType retValue = GetBizTypeById(biztypeId);
            return retValue;
        }

        [GeneratedAttribute()]
        VALRELIO.Org.Entities.DeptBizType IDeptBizTypeService.GetBizTypeByCode(System.String biztypeCode)
        {
            VALRELIO.Org.Entities.DeptBizType retValue = GetBizTypeByCode(biztypeCode);
            return retValue;
        }
    }

    [BusinessAttribute("VALRELIO.Org.DeptBizType", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Abstract)]
    public class DeptBizTypeService : AbstractDeptBizTypeService
    {
        /// <summary>
        /// Ids below 1000 get "2" whatever delFlag is. Without delFlag, ids still referenced by
        /// relation rows get "3". Otherwise the entity is deleted and "1" is returned. For example,
        /// id 1500 with two linked rows gives "3" when delFlag is false but "1" when it is true.
        /// </summary>
        [GeneratedAttribute()]
        protected override string DelDeptBizType(long bizTypeId, bool delFlag)
        {
            if (!delFlag)
            {
                if (bizTypeId < 1000)
                {
                    return "2";
                }

                if (IsExitsBizTypeId(bizTypeId))
                {
                    return "3";
                }
            }
            else
            {
                if (bizTypeId < 1000)
                {
                    return "2";
                }

                //将所有bizType的值都改变成1（空值）
                string sql = string.Format("update T_ORG_DEPT_BIZ_TYPE_REL set  F_BIZ_TYPE_ID={0} where F_BIZ_TYPE_ID='{1}'", 1, bizTypeId);
                // The update text goes through SelectScalar and its result is ignored; it runs
                // before DeleteEntity so that no relation row keeps the deleted id.
                VALRELIO.Runtime.DataService.GSqlDataAccess.SelectScalar(DataSourceName, sql);
            }
            DeleteEntity(bizTypeId);
            //删除相关角色
            ObjectExtension.DelRoleAttrAndUpdateRoleCacheState(bizTypeId, "BizType");
            return "1";
        }

        /// <summary>
        /// A null scalar counts as no rows; any count above zero means the type is in use.
        /// </summary>
        private bool IsExitsBizTypeId(long bizTypeId)
        {
            string querySqlForBizType = string.Format("select count(0) from T_ORG_DEPT_BIZ_TYPE_REL where F_BIZ_TYPE_ID='{0}'", bizTypeId);
            object obj = VALRELIO.Runtime.DataService.GSqlDataAccess.SelectScalar(DataSourceName, querySqlForBizType);
            if (obj == null)
            {
                return false;
            }
            return Convert.ToInt32(obj) > 0;
        }

        /// <summary>
        /// Value is checked before Code, so a record with both empty gets 1. Both duplicate lookups
        /// use the uppercased text, and only a record that passes all four checks reaches
        /// InsertEntity.
        /// </summary>
        [GeneratedAttribute()]
        protected override long CreateDeptBizType(DeptBizType bizType)
        {
            if (!string.IsNullOrEmpty(bizType.Value))
            {
                if (OrgSqlUtils.SelectIsExitsValue("T_ORG_DEPT_BIZ_TYPE", bizType.Value.ToUpper(), this.DataSourceName) > 0)
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }
            if (!string.IsNullOrEmpty(bizType.Code))
            {
                if (OrgSqlUtils.SelectIsExitsCode("T_ORG_DEPT_BIZ_TYPE", bizType.Code.ToUpper(), this.DataSourceName) > 0)
                {
                    return 4;
                }
            }
            else
            {
                return 3;
            }
            return InsertEntity(bizType);
        }

        /// <summary>
        /// Loads the stored record by bizType.Id and copies only Value and Code onto it, so no
        /// other field of bizType is written. Returns 0 after saving, or the same 1–4 codes as
        /// create, using the ForEdit lookups that also receive the record's own id.
        /// </summary>
        [GeneratedAttribute()]
        protected override long UpdateDeptBizType(DeptBizType bizType)
        {
            DeptBizType storedBizType = GetEntity(bizType.Id);
            if (!string.IsNullOrEmpty(bizType.Value))
            {
                // An unchanged Value skips the lookup, but a change in letter case alone still
                // runs it.
                if (!bizType.Value.Equals(storedBizType.Value))
                {
                    if (OrgSqlUtils.SelectIsExitsValueForEdit("T_ORG_DEPT_BIZ_TYPE", bizType.Value.ToUpper(), bizType.Id, this.DataSourceName) > 0)
                    {
                        return 2;
                    }
                    storedBizType.Value = (bizType.Value);
                }
            }
            else
            {
                return 1;
            }

            if (!string.IsNullOrEmpty(bizType.Code))
            {
                if (!bizType.Code.Equals(storedBizType.Code))
                {
                    if (OrgSqlUtils.SelectIsExitsCodeForEdit("T_ORG_DEPT_BIZ_TYPE", bizType.Code.ToUpper(), bizType.Id, this.DataSourceName) > 0)
                    {
                        return 4;
                    }
                    storedBizType.Code = (bizType.Code);

                }
            }
            else
            {
                // Returning here, or with 4 above, skips SaveChanges, so a Value already copied
                // onto storedBizType is not saved.
                return 3;
            }
            SaveChanges(storedBizType);
            return 0;
        }
        /// <summary>
        /// Every id is deleted with delFlag true. The result keeps the first code other than "1",
        /// is "1" when all succeed, and is empty for an empty array. For ids 1500, 20, 1600 the
        /// result is "2", yet 1500 and 1600 are still deleted.
        /// </summary>
        [GeneratedAttribute()]
        protected override string DelDeptBizTypes(long[] bizTypeId)
        {
            string result = string.Empty;

            foreach (long id in bizTypeId)
            {
                string code = DelDeptBizType(id, true);
                if (result == string.Empty || result == "1")
                {
                    result = code;
                }
            }
            return result;
        }

        protected override DeptBizType GetBizTypeById(long biztypeId)
        {
            return GetEntity(biztypeId);

        }

        /// <summary>
        /// Code is matched exactly as given, without the uppercasing used by the create and update
        /// checks.
        /// </summary>
        protected override DeptBizType GetBizTypeByCode(string biztypeCode)
        {
            VALRELIO.Runtime.EntityService.Conditions.Condition condition = VALRELIO.Runtime.EntityService.Conditions.Condition.Equal("Code", biztypeCode);
            var query = VALRELIO.Runtime.EntityService.Query.QueryFactory.Create(METADATA_NAME) as VALRELIO.Runtime.EntityService.Query.IEntityQuery;
            query.AddCondition(condition);
            return VALRELIO.Runtime.EntityService.EntityServiceUtils.SelectEntity<VALRELIO.Org.Entities.DeptBizType>(DataSourceName, query);

        }

        protected DeptBizTypeService()
            : base("VALRELIO.Org.DeptBizType")
        {
        }

        protected DeptBizTypeService(string entityName)
            : base(entityName)
        {
        }
    }
}
