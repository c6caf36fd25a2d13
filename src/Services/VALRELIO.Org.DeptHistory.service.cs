/*
 * Answers dated queries on the department history: it selects DeptHistory records whose validity
 * period covers a given instant, either at the top level or under one parent. GerHistoryChildNodes
 * also builds tree nodes for lazy loading. It can put users from IUserRelHistoryService ahead of
 * the child departments and flattens both into CommonOrgObject. Interface members forward to the
 * protected abstract methods that DeptHistoryService overrides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using VALRELIO.Org.DataObject;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz;
using VALRELIO.Runtime.Biz.Parameter;
using VALRELIO.Runtime.Biz.Condition;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;

namespace VALRELIO.Org.Services
{
    [VersionAttribute("1.0.0.0")]
    [GeneratedAttribute()]
    public abstract class AbstractDeptHistoryService : BaseEntityService<System.Int64, VALRELIO.Org.Entities.DeptHistory>, IDeptHistoryService
    {
        protected const string METADATA_NAME = "VALRELIO.Org.DeptHistory";

        [GeneratedAttribute()]
        protected abstract VALRELIO.Org.Entities.DeptHistory[] GetRootNodesByTime(System.String dateStr);

        [GeneratedAttribute()]
        protected abstract VALRELIO.Org.Entities.DeptHistory[] GetChildNodesByTime(System.Int64 parentId, System.String dateStr);

        [GeneratedAttribute()]
        protected abstract VALRELIO.Org.Entities.CommonOrgObject[] GerHistoryChildNodes(System.String objId, System.String deptId, System.String strDate, System.Boolean IfLoadUser);

        protected AbstractDeptHistoryService(string entityName) : base(entityName) { }
        [GeneratedAttribute()]
        VALRELIO.Org.Entities.DeptHistory[] IDeptHistoryService.GetRootNodesByTime(System.String dateStr)
        {
            VALRELIO.Org.Entities.DeptHistory[] retValue = GetRootNodesByTime(dateStr);
            return retValue;
        }

        [GeneratedAttribute()]
        VALRELIO.Org.Entities.DeptHistory[] IDeptHistoryService.GetChildNodesByTime(System.Int64 parentId, System.String dateStr)
        {
            VALRELIO.Org.Entities.DeptHistory[] retValue = GetChildNodesByTime(parentId, dateStr);
            return retValue;
        }

        [GeneratedAttribute()]
        VALRELIO.Org.Entities.CommonOrgObject[] IDeptHistoryService.GerHistoryChildNodes(System.String objId, System.String deptId, System.String strDate, System.Boolean IfLoadUser)
        {
            VALRELIO.Org.Entities.CommonOrgObject[] retValue = GerHistoryChildNodes(objId, deptId, strDate, IfLoadUser);
            return retValue;
        }
    }

    [BusinessAttribute("VALRELIO.Org.DeptHistory", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Abstract)]
    public class DeptHistoryService : AbstractDeptHistoryService
    {
        /// <summary>
        /// Returns records with no ParentDeptId that were active at dateStr; DateTime.Parse throws
        /// when the string is null or not a date.
        /// </summary>
        [GeneratedAttribute()]
        protected override DeptHistory[] GetRootNodesByTime(string dateStr)
        {
            IList<DeptHistory> list = null;
            DateTime date = DateTime.Parse(dateStr);
            // StartTime must be strictly before the date, while EndTime may equal it or be null. A
            // record starting exactly at that instant is therefore left out, and one ending
            // exactly then is kept.
            Filter filter = Filter.IsNull("ParentDeptId") & Filter.LessThan("StartTime", date) & (Filter.GreatEqual("EndTime", date) | Filter.IsNull("EndTime"));
            Criteria criteria = new Criteria().SetFilter(filter);
            list = this.GetEntityList(criteria);
            return list.ToArray();
        }

        /// <summary>
        /// Same time window as GetRootNodesByTime, limited to records whose ParentDeptId equals
        /// parentId.
        /// </summary>
        [GeneratedAttribute()]
        protected override DeptHistory[] GetChildNodesByTime(long parentId, string dateStr)
        {
            IList<DeptHistory> list = null;
            DateTime date = DateTime.Parse(dateStr);
            Filter filter = Filter.Equal("ParentDeptId", parentId) & Filter.LessThan("StartTime", date) & (Filter.GreatEqual("EndTime", date) | Filter.IsNull("EndTime"));
            Criteria criteria = new Criteria().SetFilter(filter);
            list = this.GetEntityList(criteria);
            return list.ToArray();
        }

        /// <summary>
        /// An empty objId loads the top level and ignores deptId. Otherwise deptId selects the
        /// children and, with IfLoadUser, that department's users come first in the result. Users
        /// get objtype 1 and are always leaves; departments get objtype 0 and their own IsLeaf.
        /// </summary>
        protected override CommonOrgObject[] GerHistoryChildNodes(string objId, string deptId, string strDate, bool IfLoadUser)
        {
            List<CommonOrgObject> list = new List<CommonOrgObject>();
            if (!string.IsNullOrEmpty(objId))
            {
                if (IfLoadUser)//加载岗位下的人员
                {
                    IUserRelHistoryService userService = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<IUserRelHistoryService>();
                    // deptId must parse as a long here, because long.Parse throws on null or
                    // non-numeric text. The date is passed on as the raw string.
                    UserHistoryQuery[] userList = userService.GetUserByDeptId(long.Parse(deptId), strDate);
                    foreach (var user in userList)
                    {
                        // UserSex here and NodeType below are read through .Value, so each must be
                        // set before a node can be built.
                        string sex = user.UserSex.Value;
                        CommonOrgObject node = new CommonOrgObject();
                        node.id = user.UserId;
                        node.name = user.UserName;
                        node.code = user.UserCode;
                        node.objtype = 1;

                        node.subtype = sex;
                        node.leaf = true;
                        node.rid = user.UserRelId;
                        list.Add(node);
                    }
                }
            }


            IList<DeptHistory> treeNodeList = null;
            DateTime date = DateTime.Parse(strDate);
            Filter filter = null;
            if (string.IsNullOrEmpty(objId))//第一次加载根节点
            {
                // These filters use ParentNodeId, whereas the two methods above filter on
                // ParentDeptId; the time window is the same.
                filter = Filter.IsNull("ParentNodeId") & Filter.LessThan("StartTime", date) & (Filter.GreatEqual("EndTime", date) | Filter.IsNull("EndTime"));
            }
            else//加载该节点下子节点
            {
                filter = Filter.Equal("ParentNodeId", deptId) & Filter.LessThan("StartTime", date) & (Filter.GreatEqual("EndTime", date) | Filter.IsNull("EndTime"));
            }
            // Sorting by OrderNum ascending fixes the order of sibling departments in the tree.
            Criteria criteria = new Criteria().SetFilter(filter).AddSortsAsc("OrderNum");
            treeNodeList = this.GetEntityList(criteria);
            foreach (DeptHistory dept in treeNodeList)
            {
                string nodeType = dept.NodeType.Value;
                CommonOrgObject node = new CommonOrgObject();
                node.id = dept.DeptHstrId;
                node.name = dept.Name;
                node.code = dept.Code;
                node.objtype = 0;
                node.subtype = nodeType;
                node.leaf = dept.IsLeaf;
                // hid holds the id of the underlying department, while id holds the history
                // record's DeptHstrId.
                node.hid = dept.Dept.DeptId;
                list.Add(node);
            }
            return list.ToArray();
        }

        protected DeptHistoryService()
            : base("VALRELIO.Org.DeptHistory")
        {
        }

        protected DeptHistoryService(string entityName)
            : base(entityName)
        {
        }
    }
}
