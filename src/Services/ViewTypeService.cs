/*
 * Manages view-type records: deletion with checks against department-group rows, creation and
 * update with uniqueness checks on Value and Code, and lookup by id or code. Outcomes come back as
 * status codes: delete gives strings "1" to "3", create and update give small numbers for rejected
 * input. DelViewTypes drives DelViewType with the in-use check off, and DelViewType relies on
 * IsExitsviewTypeId for that check.
 */
using System;
using System.Linq;

using VALRELIO.Org.Entities;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Filter;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.DataService;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Org.Services
{
    [Business("VALRELIO.Org.ViewType", MetadataRuntimeType.Service)]
    public class ViewTypeService:AbstractViewTypeService
    {
        /// <summary>
        /// Any id below 1000 returns "2" whatever delFlag is. With delFlag false, an id used by a
        /// dept-group row counted by IsExitsviewTypeId returns "3" and nothing changes. Otherwise,
        /// and always when delFlag is true, the referencing rows are moved to view type "1", the
        /// entity is deleted and "1" is returned.
        /// </summary>
        [Generated]
        protected override string DelViewType(long viewTypeId,bool delFlag)
        {
                if (!delFlag)
                {
                    if (viewTypeId < 1000)
                    {
                        return "2";
                    }
                    else
                    {
                        if (IsExitsviewTypeId(viewTypeId))
                        {
                            return "3";
                        }
                        else
                        { //groupType值为1的时候为其他
                            // This updates every row with this view type, not only the F_STATE '0'
                            // rows counted above. Because the count was zero to get here, any rows
                            // changed have other states.
                            string sql = string.Format(@"update T_ORG_DEPT_GROUP set 
                                 F_VIEW_TYPE_ID='{0}'
                                where F_VIEW_TYPE_ID='{1}'", "1", viewTypeId);
                            GSqlDataAccess.SelectScalar(DataSourceName, sql);
                        }
                    }
                }
                else
                {
                    if (viewTypeId < 1000)
                    {
                        return "2";
                    }
                    else
                    {
                        //groupType值为1的时候为其他
                        string sql = string.Format(@"update T_ORG_DEPT_GROUP set 
                                 F_VIEW_TYPE_ID='{0}'
                                where F_VIEW_TYPE_ID='{1}'", "1", viewTypeId);
                        GSqlDataAccess.SelectScalar(DataSourceName, sql);
                    }
                }
                
                DeleteEntity(viewTypeId);
                return "1";
        }
        /// <summary>
        /// Counts dept-group rows with F_STATE '0' that use the view type. A null scalar counts as
        /// none, so only a positive count marks the id as in use.
        /// </summary>
        private bool IsExitsviewTypeId(long viewTypeId)
        {
            string sql = string.Format(@"select count(0) from T_ORG_DEPT_GROUP
                      where F_STATE='0' and  F_VIEW_TYPE_ID='{0}'", viewTypeId);
            object count = GSqlDataAccess.SelectScalar(DataSourceName, sql);
            if (count==null)
            {
                return false;
            }
            return Convert.ToInt32(count)>0;
        }
        /// <summary>
        /// The first failing check decides the result: an empty Value gives 1, an existing Value
        /// gives 2, an empty Code gives 3, and an existing Code gives 4. Only then is the entity
        /// inserted and the insert result returned. The lookups get upper-cased text.
        /// </summary>
        [Generated]
        protected override long CreateViewType(ViewType vieyType)
        {
            if (!string.IsNullOrEmpty(vieyType.Value))
            {
                if (OrgSqlUtils.SelectIsExitsValue("T_ORG_VIEW_TYPE", vieyType.Value.ToUpper(), DataSourceName) > 0)
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }

            if (!string.IsNullOrEmpty(vieyType.Code))
            {
                if (OrgSqlUtils.SelectIsExitsCode("T_ORG_VIEW_TYPE", vieyType.Code.ToUpper(), DataSourceName) > 0)
                {
                    return 4;
                }
            }
            else
            {
                return 3;
            }
            return InsertEntity(vieyType);
        }
        /// <summary>
        /// Loads the stored record by the incoming Id and copies only Value and Code onto it, so
        /// other fields on the argument are not saved. Empty or duplicate fields give the same
        /// codes as CreateViewType, and a successful save gives 0.
        /// </summary>
        [Generated]
        protected override long UpdateViewType(ViewType vieyType)
        {
            ViewType storedViewType = GetEntity((long)vieyType.Id);
            if (!string.IsNullOrEmpty(vieyType.Value))
            {
                // This compare is case-sensitive, so changing only the letter case still runs the
                // duplicate lookup, which is given this record's Id.
                if (!vieyType.Value.Equals(storedViewType.Value))
                {
                    if (OrgSqlUtils.SelectIsExitsValueForEdit("T_ORG_VIEW_TYPE", vieyType.Value.ToUpper(), vieyType.Id, DataSourceName) > 0)
                    {
                        return 2;
                    }
                    storedViewType.Value = vieyType.Value;
                }
            }
            else
            {
                return 1;
            }

            if (!string.IsNullOrEmpty(vieyType.Code))
            {
                if (!vieyType.Code.Equals(storedViewType.Code))
                {
                    if (OrgSqlUtils.SelectIsExitsCodeForEdit("T_ORG_VIEW_TYPE", vieyType.Code.ToUpper(), vieyType.Id, DataSourceName) > 0)
                    {
                        return 4;
                    }
                    storedViewType.Code = vieyType.Code;
                }
            }
            else
            {
                return 3;
            }

            SaveChanges(storedViewType);
            return 0;
        }
        /// <summary>
        /// Deletes each id with delFlag true and keeps the first code other than "1": codes 1, 2, 1
        /// give "2". A failure does not stop later ids, and an empty array returns an empty string.
        /// </summary>
        [Generated]
        protected override string DelViewTypes(long[] viewTypeId)
        {
            string result = string.Empty;
            foreach (var id in viewTypeId)
            {
                string code = DelViewType(id,true);
                if (result == string.Empty || result == "1")
                {
                    result = code;
                }
            }
            return result;
        }
        protected override ViewType GetViewTypeById(long viewTypeId)
        {
            return GetEntity(viewTypeId);
        }
        /// <summary>
        /// Matches Code exactly as given, without the upper-casing used by the create and update
        /// checks.
        /// </summary>
        protected override ViewType GetViewTypeByICode(string viewTypeCode)
        {
            Condition condition = Condition.Equal("Code", viewTypeCode, null);
            IEntityQuery query=(IEntityQuery)QueryFactory.Create(METADATA_NAME, "default");
            query.AddCondition(condition);
            return EntityServiceUtils.SelectEntity<ViewType>(DataSourceName, query, null);
        }

        /// <summary>
        /// Binds the service to the same entity name as its Business attribute.
        /// </summary>
        protected ViewTypeService()
            : base("VALRELIO.Org.ViewType") { }

        protected ViewTypeService(string entityName)
            : base(entityName) { }
    }
}
