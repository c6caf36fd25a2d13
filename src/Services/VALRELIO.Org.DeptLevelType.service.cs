/*
 * Maintains department level types with the same pattern as the business types: interface members
 * forward to protected abstract methods that DeptLevelTypeService implements using entity-service
 * calls and raw SQL on T_ORG_DEPT_LEVEL_TYPE_REL. Create and update check Value and Code and
 * return numeric codes. Delete blocks on, or repoints, relation rows before removing the entity
 * and its role attributes. Level types also carry a State: creation sets Normal, ChangeLevelState
 * switches listed ids between Stop and Normal, and GetAllLevels lists only the Normal ones.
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
    public abstract class AbstractDeptLevelTypeService : BaseEntityService<System.Int64, VALRELIO.Org.Entities.DeptLevelType>, IDeptLevelTypeService
    {
        /// <summary>
        /// GetLevelTypeByCode passes this name to QueryFactory.Create to build its query.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.DeptLevelType";

        [GeneratedAttribute()]
        protected abstract string DelDelLevelType(System.Int64 levelTypeId, System.Boolean delFlag);

        [GeneratedAttribute()]
        protected abstract System.Int64 CreateDeptLevelType(VALRELIO.Org.Entities.DeptLevelType leveType);

        [GeneratedAttribute()]
        protected abstract System.Int64 UpdateDeptLevelType(VALRELIO.Org.Entities.DeptLevelType leveType);

        [GeneratedAttribute()]
        protected abstract string DelDelLevelTypes(System.Int64[] levelTypeId);

        [GeneratedAttribute()]
        protected abstract System.Int32 ChangeLevelState(System.Int64[] levelIds, System.Boolean stopeFlag);

        [GeneratedAttribute()]
        protected abstract VALRELIO.Org.Entities.DeptLevelType GetLevelTypeById(System.Int64 levelId);

        [GeneratedAttribute()]
        protected abstract VALRELIO.Org.Entities.DeptLevelType GetLevelTypeByCode(System.String biztypeCode);

        [GeneratedAttribute()]
        protected abstract VALRELIO.Org.Entities.DeptLevelType[] GetAllLevels();

        protected AbstractDeptLevelTypeService(string entityName) : base(entityName) { }
        /// <summary>
        /// Each explicit interface member only calls the matching protected abstract method and
        /// returns its value.
        /// </summary>
        [GeneratedAttribute()]
        System.String IDeptLevelTypeService.DelDelLevelType(System.Int64 levelTypeId, System.Boolean delFlag)
        {
            System.String retValue = DelDelLevelType(levelTypeId, delFlag);
            return retValue;
        }

        [GeneratedAttribute()]
        System.Int64 IDeptLevelTypeService.CreateDeptLevelType(VALRELIO.Org.Entities.DeptLevelType leveType)
        {
            System.Int64 retValue = CreateDeptLevelType(leveType);
            return retValue;
        }

        [GeneratedAttribute()]
        System.Int64 IDeptLevelTypeService.UpdateDeptLevelType(VALRELIO.Org.Entities.DeptLevelType leveType)
        {
            System.Int64 retValue = UpdateDeptLevelType(leveType);
            return retValue;
        }

        [GeneratedAttribute()]
        System.String IDeptLevelTypeService.DelDelLevelTypes(System.Int64[] levelTypeId)
        {
            System.String retValue = DelDelLevelTypes(levelTypeId);
            return retValue;
        }

        [GeneratedAttribute()]
        System.Int32 IDeptLevelTypeService.ChangeLevelState(System.Int64[] levelIds, System.Boolean stopeFlag)
        {
            System.Int32 retValue = ChangeLevelState(levelIds, stopeFlag);
            return retValue;
        }

        [GeneratedAttribute()]
        VALRELIO.Org.Entities.DeptLevelType IDeptLevelTypeService.GetLevelTypeById(System.Int64 levelId)
        {
            VALRELIO.Org.Entities.DeptLevelType retValue = GetLevelTypeById(levelId);
            return retValue;
        }

        [GeneratedAttribute()]
        VALRELIO.Org.Entities.DeptLevelType IDeptLevelTypeService.GetLevelTypeByCode(System.String biztypeCode)
        {
            VALRELIO.Org.Entities.DeptLevelType retValue = GetLevelTypeByCode(biztypeCode);
            return retValue;
        }

        [GeneratedAttribute()]
        VALRELIO.Org.Entities.DeptLevelType[] IDeptLevelTypeService.GetAllLevels()
        {
            VALRELIO.Org.Entities.DeptLevelType[] retValue = GetAllLevels();
            return retValue;
        }
    }

    [BusinessAttribute("VALRELIO.Org.DeptLevelType", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Abstract)]
    public class DeptLevelTypeService : AbstractDeptLevelTypeService
    {
        /// <summary>
        /// Ids below 1000 get "2" in both modes. Without delFlag, an id still referenced in
        /// T_ORG_DEPT_LEVEL_TYPE_REL gets "3". Otherwise the entity is removed, its "LevelType"
        /// role attributes are cleared, and "1" is returned.
        /// </summary>
        [GeneratedAttribute()]
        protected override string DelDelLevelType(long levelTypeId, bool delFlag)
        {
            if (!delFlag)
            {
                if (levelTypeId < 1000)
                {
                    return "2";
                }
                if (IsExitsLevelTypeId(levelTypeId))
                {
                    return "3";
                }
            }
            else
            {
                if (levelTypeId < 1000)
                {
                    return "2";
                }
                // Linked rows are repointed to level type 1 before the delete, so none keeps the
                // removed id; the SelectScalar result is ignored.
                string sql = string.Format("update T_ORG_DEPT_LEVEL_TYPE_REL set  F_LEVEL_TYPE_ID={0} where F_LEVEL_TYPE_ID='{1}'", 1, levelTypeId);
                VALRELIO.Runtime.DataService.GSqlDataAccess.SelectScalar(DataSourceName, sql);
            }

            DeleteEntity(levelTypeId);
            //删除相关角色
            ObjectExtension.DelRoleAttrAndUpdateRoleCacheState(levelTypeId, "LevelType");
            return "1";
        }

        /// <summary>
        /// A null scalar is read as no linked rows; any positive count blocks a delete made without
        /// delFlag.
        /// </summary>
        private bool IsExitsLevelTypeId(long levelTypeId)
        {
            string sql = string.Format("select count(0) from T_ORG_DEPT_LEVEL_TYPE_REL where F_LEVEL_TYPE_ID='{0}'", levelTypeId);
            object obj = VALRELIO.Runtime.DataService.GSqlDataAccess.SelectScalar(DataSourceName, sql);
            if (obj == null)
            {
                return false;
            }
            return Convert.ToInt32(obj) > 0;
        }

        /// <summary>
        /// Empty Value gives 1 and empty Code gives 3, with Value checked first; duplicates,
        /// compared in upper case, give 2 and 4. Any State the caller set is overwritten with
        /// Normal before InsertEntity.
        /// </summary>
        [GeneratedAttribute()]
        protected override long CreateDeptLevelType(DeptLevelType leveType)
        {
            try
            {
                if (!string.IsNullOrEmpty(leveType.Value)
                    )
                {
                    if (OrgSqlUtils.SelectIsExitsValue("T_ORG_DEPT_LEVEL_TYPE", leveType.Value.ToUpper(), this.DataSourceName) > 0)
                    {
                        return 2;//类型值已存在
                    }
                }
                else
                    return 1;
                if (!string.IsNullOrEmpty(leveType.Code)
                    )
                {
                    if (OrgSqlUtils.SelectIsExitsCode("T_ORG_DEPT_LEVEL_TYPE", leveType.Code.ToUpper(), this.DataSourceName) > 0)
                    {
                        return 4;//类型编码已存在
                    }
                }
                else
                    return 3;//编码为空
                leveType.State = LevelState.Normal;
                return this.InsertEntity(leveType);

            }
            catch (Exception ex)
            {
                // The catch adds nothing: every exception from the checks or the insert still
                // reaches the caller.
                throw ex;
            }

        }

        /// <summary>
        /// Only Value and Code are copied onto the stored record, so State and other fields sent by
        /// the caller are ignored. Returns 0 after SaveChanges, or the same 1–4 codes as create.
        /// </summary>
        [GeneratedAttribute()]
        protected override long UpdateDeptLevelType(DeptLevelType leveType)
        {
            try
            {
                DeptLevelType storedLevelType = GetEntity(leveType.Id);
                if (!string.IsNullOrEmpty(leveType.Value))
                {
                    // A change in letter case alone counts as a change and runs the uppercased
                    // lookup, which excludes this record's own id.
                    if (!leveType.Value.Equals(storedLevelType.Value))//值已改变
                    {
                        if (OrgSqlUtils.SelectIsExitsValueForEdit("T_ORG_DEPT_LEVEL_TYPE", leveType.Value.ToUpper(), leveType.Id, this.DataSourceName) > 0)
                        {
                            return 2;//类型值已存在
                        }
                        storedLevelType.Value = (leveType.Value);
                    }
                }
                else
                {
                    return 1;
                }

                if (!string.IsNullOrEmpty(leveType.Code))
                {
                    if (!leveType.Code.Equals(storedLevelType.Code))
                    {
                        if (OrgSqlUtils.SelectIsExitsCodeForEdit("T_ORG_DEPT_LEVEL_TYPE", leveType.Code.ToUpper(), leveType.Id, this.DataSourceName) > 0)
                        {
                            return 4;//类型编码已存在
                        }
                        storedLevelType.Code = (leveType.Code);

                    }
                }
                else
                {
                    // An early return here, or with 4 above, leaves any Value already copied onto
                    // storedLevelType unsaved.
                    return 3;//类型编码为空
                }
                SaveChanges(storedLevelType);
                return 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Deletes each id with delFlag true and returns the first code other than "1", or "1" if
        /// all succeed. An empty array yields an empty string. For ids 2000, 5 the result is "2",
        /// and id 2000 is still deleted.
        /// </summary>
        protected override string DelDelLevelTypes(long[] levelTypeId)
        {
            string result = string.Empty;

            foreach (long id in levelTypeId)
            {
                string code = DelDelLevelType(id, true);
                if (result == string.Empty || result == "1")
                {
                    result = code;
                }
            }
            return result;
        }
        /// <summary>
        /// Each id is loaded and saved on its own; stopeFlag true sets Stop and false sets Normal.
        /// The method returns 0 whatever happens in the loop.
        /// </summary>
        [GeneratedAttribute()]
        protected override int ChangeLevelState(long[] levelIds, bool stopeFlag)
        {
            DeptLevelType levelType = null;
            foreach (long id in levelIds)
            {
                levelType = GetEntity(id);
                if (stopeFlag)
                {
                    levelType.State = LevelState.Stop;
                }
                else
                {
                    levelType.State = LevelState.Normal;
                }
                SaveChanges(levelType);
            }
            return 0;
        }

        protected override DeptLevelType GetLevelTypeById(long levelId)
        {
            return GetEntity(levelId);

        }

        /// <summary>
        /// The parameter is compared exactly with Code, without the uppercasing used by the create
        /// and update checks.
        /// </summary>
        protected override DeptLevelType GetLevelTypeByCode(string biztypeCode)
        {
            VALRELIO.Runtime.EntityService.Conditions.Condition condition = VALRELIO.Runtime.EntityService.Conditions.Condition.Equal("Code", biztypeCode);
            var query = VALRELIO.Runtime.EntityService.Query.QueryFactory.Create(METADATA_NAME) as VALRELIO.Runtime.EntityService.Query.IEntityQuery;
            query.AddCondition(condition);
            return VALRELIO.Runtime.EntityService.EntityServiceUtils.SelectEntity<VALRELIO.Org.Entities.DeptLevelType>(DataSourceName, query);

        }

        /// <summary>
        /// Stopped levels are left out, so changing a level through ChangeLevelState removes it
        /// from, or restores it to, this list.
        /// </summary>
        protected override DeptLevelType[] GetAllLevels()
        {
            Filter filter = Filter.Equal("State", LevelState.Normal);
            Criteria criteria = new Criteria().SetFilter(filter).AddSort("Id", false);
            return this.GetEntityList(criteria).ToArray();
        }


        /// <summary>
        /// Binds the service to the VALRELIO.Org.DeptLevelType entity name.
        /// </summary>
        protected DeptLevelTypeService()
            : base("VALRELIO.Org.DeptLevelType")
        {
        }

        protected DeptLevelTypeService(string entityName)
            : base(entityName)
        {
        }
    }
}
