/*
 * Two-stage import of an org tree from Excel. AddImportTast reads the dept and user sheets, keeps
 * the raw rows on an ImportTask, writes each row as a staging ImportDept or ImportUser tied to the
 * current user ID, and then CheckUserImportData links parents and marks errors. SaveImportOrg runs
 * the check again, creates the missing depts parents first, adds all users in one AddUserBatch
 * call and clears the staging rows. ExportOrg writes the same column layout, so an export can be
 * read back in. Every query and delete on staging data filters by the current user, giving each
 * user a separate set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.EntityService.Entity;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Org.Biz.Services;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 组织数据导入：Excel（sheet“部门数据”“用户数据”，首行列名，与ExportOrg导出的格式相同）先导入到当前用户的临时部门、临时用户，
    /// 校验、浏览、删除后，通过部门服务和用户服务保存到正式组织。
    /// ImportTask.ImportState 为导入标志（importFlag/intState），ImportDept.Config 为校验结果（0 正确）。
    /// </summary>
    [Business(METADATA_NAME, MetadataRuntimeType.Extend)]
    public class ImportTaskService : AbstractImportTaskService
    {
        /// <summary>
        /// Sheet names must match exactly. ReadSheet returns no rows for a missing sheet, so a
        /// workbook without these sheets stages nothing.
        /// </summary>
        private const string DeptSheet = "部门数据";
        private const string UserSheet = "用户数据";
        /// <summary>
        /// Separator inside full dept names: "HQ/Sales" is Sales under HQ.
        /// </summary>
        private const string SplitChar = "/";
        /// <summary>ImportDept.Config：编码或名称为空、编码重复、上级部门不存在</summary>
        private const int ErrEmpty = 1, ErrSameCode = 2, ErrNoParent = 3;

        /// <summary>列名 -> 属性名（导入、导出共用）</summary>
        private static readonly string[][] DeptColumns =
        {
            new[] { "部门编码", ImportDept.P_DeptCode }, new[] { "部门名称", ImportDept.P_DeptName },
            new[] { "部门全称", ImportDept.P_FullDeptName }, new[] { "节点类型", ImportDept.P_NodeType }
        };
        /// <summary>
        /// The column header text is matched against the first sheet row, and each header maps to
        /// an ImportUser property. ExportOrg drops the last entry (the password column) and writes
        /// the remaining columns in this order.
        /// </summary>
        private static readonly string[][] UserColumns =
        {
            new[] { "用户编码", ImportUser.P_UserCode }, new[] { "用户姓名", ImportUser.P_UserName }, new[] { "性别", ImportUser.P_UserSex },
            new[] { "所属部门", ImportUser.P_DeptName }, new[] { "手机号码", ImportUser.P_MobilePhone }, new[] { "证件类型", ImportUser.P_DocumentsType },
            new[] { "证件号码", ImportUser.P_IdNumber }, new[] { "电子邮件", ImportUser.P_Email }, new[] { "是否领导", ImportUser.P_IsLeader },
            new[] { "办公电话", ImportUser.P_WorkPhone }, new[] { "工作地点", ImportUser.P_WorkingLocation }, new[] { "密码", ImportUser.P_PassWord }
        };

        /// <summary>
        /// Uses the METADATA_NAME constant from the base class as the entity name.
        /// </summary>
        protected ImportTaskService() : base(METADATA_NAME) { }

        protected ImportTaskService(string entityName)
            : base(entityName) { }

        /// <summary>
        /// The staging dept service is resolved from ServiceFactory on every access.
        /// </summary>
        private static IImportDeptService ImportDeptStore { get { return ServiceFactory.GetService<IImportDeptService>(); } }

        /// <summary>
        /// 添加导入任务：读取Excel，保存任务（原始数据、导入标志），导入临时部门和用户并校验
        /// </summary>
        /// <returns>导入的部门和用户行数</returns>
        [Generated]
        protected override int AddImportTast(string fillPath, string expType, int importFlag)
        {
            IWorkbook book = OpenBook(fillPath, expType);
            List<List<string>> deptRows = ReadSheet(book, DeptSheet), userRows = ReadSheet(book, UserSheet);
            ImportTask task = new ImportTask();
            task.UserId = ObjectExtension.CurrentUserId;
            task.ImportDate = DateTime.Now;
            task.ExpType = expType;
            task.ImportState = importFlag;
            // The raw rows are kept as serialized UTF-8 text, so GetImportDeptData and
            // GetImportUserData can replay them even after staging rows are edited or deleted.
            task.DeptData = System.Text.Encoding.UTF8.GetBytes(ObjectExtension.Serialize(deptRows));
            task.UserData = System.Text.Encoding.UTF8.GetBytes(ObjectExtension.Serialize(userRows));
            InsertEntity(task);

            // The count adds one per staged row: for example, 3 dept rows and 10 user rows give
            // 13.
            int count = 0;
            // Depts are staged before users because CreateImportUser finds its dept by full name,
            // which works only for depts already staged.
            foreach (ImportDept dept in ToEntities<ImportDept>(deptRows, DeptColumns))
                count += CreateImportDept(dept);
            foreach (ImportUser user in ToEntities<ImportUser>(userRows, UserColumns))
                count += CreateImportUser(user);
            // The error text is dropped here. The Config marks it saves remain for browsing, and
            // SaveImportOrg runs the check again.
            CheckUserImportData();
            return count;
        }

        /// <summary>
        /// 校验导入数据是否存在错误：重新关联上级部门和用户所属部门，标记错误部门（Config）
        /// </summary>
        /// <returns>errMsg，无错误时为空</returns>
        [Generated]
        protected override string CheckUserImportData()
        {
            List<string> errors = new List<string>();
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            // The dictionary keeps the first dept for each full name, which is the lowest ID since
            // the list is sorted by ID. Children and users whose name matches a repeated full name
            // therefore link to that first dept.
            ImportDept[] depts = GetAllImportDepts();
            Dictionary<string, ImportDept> byFullName = new Dictionary<string, ImportDept>();
            foreach (ImportDept dept in depts)
                if (!string.IsNullOrEmpty(dept.FullDeptName) && !byFullName.ContainsKey(dept.FullDeptName)) byFullName[dept.FullDeptName] = dept;
            foreach (ImportDept dept in depts)
            {
                ImportDept parent;
                // ParentId is recomputed from ParentName on every check and is 0 when no staged
                // dept has that full name.
                dept.ParentId = dept.ParentName != null && byFullName.TryGetValue(dept.ParentName, out parent) ? parent.Id : 0;
                Dept liveDept = string.IsNullOrEmpty(dept.DeptCode) ? null : deptService.GetDeptByDeptCode(dept.DeptCode);
                // The first matching rule wins: empty code or name gives 1. A code repeated among
                // staged rows, or used by a live dept with another full name, gives 2. A parent
                // found neither staged nor live gives 3. Otherwise the result is 0. For example,
                // code D01 on two rows marks both rows 2, and a parent that exists only as a live
                // dept passes.
                if (string.IsNullOrEmpty(dept.DeptCode) || string.IsNullOrEmpty(dept.DeptName))
                    dept.Config = ErrEmpty;
                else if (depts.Count(d => d.DeptCode == dept.DeptCode) > 1 || (liveDept != null && liveDept.FullDeptName != dept.FullDeptName))
                    dept.Config = ErrSameCode;
                else if (dept.ParentId == 0 && !string.IsNullOrEmpty(dept.ParentName) && deptService.GetDeptByDeptFullName(dept.ParentName) == null)
                    dept.Config = ErrNoParent;
                else
                    dept.Config = 0;
                // Config is saved for every dept so the browse views can show it, and each error
                // code adds one message.
                ImportDeptStore.SaveChanges(dept);
                if (dept.Config == ErrEmpty) errors.Add(string.Format("部门[{0}]编码或名称为空", dept.FullDeptName));
                if (dept.Config == ErrSameCode) errors.Add(string.Format("部门[{0}]编码{1}重复", dept.FullDeptName, dept.DeptCode));
                if (dept.Config == ErrNoParent) errors.Add(string.Format("部门[{0}]的上级部门[{1}]不存在", dept.FullDeptName, dept.ParentName));
            }
            ImportUser[] users = GetAllImportUsers();
            foreach (ImportUser user in users)
            {
                ImportDept dept;
                // The ?? "" is needed because Dictionary.TryGetValue throws on a null key. When no
                // staged dept matches, dept stays null.
                byFullName.TryGetValue(user.DeptName ?? "", out dept);
                // The user's staged dept link is rewritten by SQL on every check. NULL clears a
                // link that no longer matches, so users are never left pointing at a removed dept.
                ExecuteNonQueryBySql(string.Format("UPDATE T_ORG_IMPORT_USER SET F_IMPORT_DEPT_ID = {0} WHERE F_ID = {1}", dept == null ? "NULL" : dept.Id.ToString(), user.Id));
                if (string.IsNullOrEmpty(user.UserCode) || string.IsNullOrEmpty(user.UserName))
                    errors.Add(string.Format("用户[{0}]编码或姓名为空", user.UserName ?? user.UserCode));
                else if (users.Count(u => u.UserCode == user.UserCode) > 1)
                    errors.Add(string.Format("用户[{0}]编码{1}重复", user.UserName, user.UserCode));
                // This test is independent of the code checks, so one user can add two messages.
                // Users get messages only and no Config mark.
                if (dept == null)
                    errors.Add(string.Format("用户[{0}]的所属部门[{1}]未导入", user.UserName ?? user.UserCode, user.DeptName));
            }
            // An empty string means no errors, and SaveImportOrg tests for exactly that.
            return string.Join("\n", errors);
        }

        /// <summary>
        /// 清除导入临时用户数据（当前用户的导入任务、临时部门和用户）
        /// </summary>
        [Generated]
        protected override int DelImportData()
        {
            // Users are deleted before depts. The result is the sum of rows deleted from the three
            // tables, including the user's task rows.
            return DelImportUser() + DelImportDept()
                + ExecuteNonQueryBySql("DELETE FROM T_ORG_IMPORT_TASK WHERE F_USER_ID = " + ObjectExtension.CurrentUserId);
        }

        [Generated]
        protected override ImportTaskData[] GetImportUserData(int importFlag)
        {
            // Uses the newest task with that flag; when there is none, the result is an empty
            // array.
            ImportTask task = GetLastTask(importFlag);
            return task == null ? new ImportTaskData[0] : ToTaskData(task.UserData);
        }

        [Generated]
        protected override ImportTaskData[] GetImportDeptData(int importFlag)
        {
            ImportTask task = GetLastTask(importFlag);
            return task == null ? new ImportTaskData[0] : ToTaskData(task.DeptData);
        }

        /// <summary>
        /// 更新导入数据状态（当前用户最近的导入任务）
        /// </summary>
        [Generated]
        protected override int UpdateIpmortDataState(int intState)
        {
            // Passing null takes the newest task whatever its state. With no task, nothing is
            // saved and 0 is returned.
            ImportTask task = GetLastTask(null);
            if (task == null) return 0;
            task.ImportState = intState;
            return SaveChanges(task);
        }

        /// <summary>
        /// 导入部门
        /// </summary>
        [Generated]
        protected override int CreateImportDept(ImportDept dept)
        {
            // A missing full name is built from the parent and the name: ParentName "HQ" and
            // DeptName "Sales" give "HQ/Sales", and no parent gives just "Sales".
            if (string.IsNullOrEmpty(dept.FullDeptName))
                dept.FullDeptName = string.IsNullOrEmpty(dept.ParentName) ? dept.DeptName : dept.ParentName + SplitChar + dept.DeptName;
            // The split is at the last separator. "HQ/East/Sales" with no name yields DeptName
            // "Sales" and ParentName "HQ/East", while "HQ" alone yields ParentName "".
            int split = dept.FullDeptName == null ? -1 : dept.FullDeptName.LastIndexOf(SplitChar, StringComparison.Ordinal);
            if (string.IsNullOrEmpty(dept.DeptName) && dept.FullDeptName != null)
                dept.DeptName = dept.FullDeptName.Substring(split + 1);
            if (dept.ParentName == null)
                dept.ParentName = split < 0 ? "" : dept.FullDeptName.Substring(0, split);
            // The parent is looked up only when ParentId is unset. A parent staged after its child
            // is not found here, and CheckUserImportData links it later.
            ImportDept parent = dept.ParentId == 0 && dept.ParentName.Length > 0 ? GetImportDeptByFullName(dept.ParentName) : null;
            if (parent != null) dept.ParentId = parent.Id;
            dept.SplitChar = SplitChar;
            dept.UserId = ObjectExtension.CurrentUserId;
            ImportDeptStore.InsertEntity(dept);
            return 1;
        }

        /// <summary>
        /// Stages an optional dept and an optional user together and returns 0, 1 or 2. When both
        /// are given, the user is tied to that dept by full name and by reference, so no lookup is
        /// needed.
        /// </summary>
        [Generated]
        protected override int CreateTempOrgData(ImportDept ImportDeptArr, ImportUser importUserArr)
        {
            int count = 0;
            if (ImportDeptArr != null)
                count += CreateImportDept(ImportDeptArr);
            if (importUserArr != null)
            {
                if (ImportDeptArr != null)
                {
                    importUserArr.DeptName = ImportDeptArr.FullDeptName;
                    importUserArr.ImportDept = ImportDeptArr;
                }
                count += CreateImportUser(importUserArr);
            }
            return count;
        }

        /// <summary>
        /// 导入用户
        /// </summary>
        [Generated]
        protected override int CreateImportUser(ImportUser user)
        {
            // The lookup runs only when no dept reference came with the user. A name that is not
            // found leaves ImportDept null, and the check reports it.
            if (user.ImportDept == null && !string.IsNullOrEmpty(user.DeptName))
                user.ImportDept = GetImportDeptByFullName(user.DeptName);
            user.UserId = ObjectExtension.CurrentUserId;
            // The user is inserted through a session on this service's data source and flushed
            // before the session is disposed.
            using (IEntitySession session = ObjectExtension.GetEntitySession(DataSourceName, true))
            {
                session.Insert(user);
                session.Flush();
            }
            return 1;
        }

        /// <summary>
        /// 获取导入系统的一级部门集合
        /// </summary>
        [Generated]
        protected override ImportDept[] GetRootImportDept()
        {
            // ParentId 0 also covers depts whose parent name matched no staged dept, so these show
            // as roots too.
            return GetImportDepts(Filter.Equal(ImportDept.P_ParentId, 0));
        }

        [Generated]
        protected override ImportDept[] GetAllImportDepts()
        {
            return GetImportDepts(null);
        }

        /// <summary>
        /// 获取导入系统下一级部门：deptid为临时部门ID，为0时按上级部门全称parentName
        /// </summary>
        [Generated]
        protected override ImportDept[] GetChildImportDept(string parentName, long deptid)
        {
            // A nonzero deptid filters by parent ID; otherwise the filter is the exact parent full
            // name, so "HQ" lists "HQ/Sales".
            return GetImportDepts(deptid != 0 ? Filter.Equal(ImportDept.P_ParentId, deptid) : Filter.Equal(ImportDept.P_ParentName, parentName));
        }

        [Generated]
        protected override ImportDept GetImportDeptByFullName(string fullName)
        {
            // When full names repeat, the lowest ID wins; null is returned when nothing matches.
            return GetImportDepts(Filter.Equal(ImportDept.P_FullDeptName, fullName)).FirstOrDefault();
        }

        /// <summary>
        /// 分页获取临时用户（ImportUserQuery），strKey按编码或姓名模糊查询
        /// </summary>
        [Generated]
        protected override IPagedList GetAllImportUserPage(string strKey, int pageSize, int pageIndex, bool isCount)
        {
            // Code or name containing strKey anywhere. An empty key applies only the current-user
            // filter.
            Filter filter = string.IsNullOrEmpty(strKey) ? null
                : Filter.Like(ImportUserQuery.P_UserCode, strKey, MatchMode.Anywhere) | Filter.Like(ImportUserQuery.P_UserName, strKey, MatchMode.Anywhere);
            return GetImportUserPage(filter, pageSize, pageIndex, isCount);
        }

        [Generated]
        protected override ImportUser[] GetAllImportUsers()
        {
            IEntityQuery query = QueryFactory.Create(ImportUser.METADATA_NAME) as IEntityQuery;
            // Sorting by ID returns the staged users in insertion order.
            query.AddCondition(Filter.Equal(ImportUser.P_UserId, ObjectExtension.CurrentUserId).ToCondition());
            ((IPlainQuery)query).AddSort(Sort.Asc(ImportUser.P_Id));
            return EntityServiceUtils.SelectEntityList<ImportUser>(DataSourceName, query).ToArray();
        }

        /// <summary>
        /// 分页获取所属部门全称为deptFullName的临时用户
        /// </summary>
        [Generated]
        protected override IPagedList GetImportUserByDeptFullNamePage(string deptFullName, int pageSize, int pageIndex, bool isCount)
        {
            return GetImportUserPage(Filter.Equal(ImportUserQuery.P_DeptName, deptFullName), pageSize, pageIndex, isCount);
        }

        /// <summary>
        /// 根据ID删除部门导入临时数据
        /// </summary>
        [Generated]
        protected override int DelImportDeptById(long id)
        {
            // The F_USER_ID condition limits the delete to the current user's rows, so another
            // user's ID deletes nothing and returns 0.
            return ExecuteNonQueryBySql(string.Format("DELETE FROM T_ORG_IMPORT_DEPT WHERE F_ID = {0} AND F_USER_ID = {1}", id, ObjectExtension.CurrentUserId));
        }

        /// <summary>
        /// 根据ID删除用户导入临时数据
        /// </summary>
        [Generated]
        protected override int DelImportUserById(long id)
        {
            return ExecuteNonQueryBySql(string.Format("DELETE FROM T_ORG_IMPORT_USER WHERE F_ID = {0} AND F_USER_ID = {1}", id, ObjectExtension.CurrentUserId));
        }

        /// <summary>
        /// 删除部门数据
        /// </summary>
        [Generated]
        protected override int DelImportDept()
        {
            return ExecuteNonQueryBySql("DELETE FROM T_ORG_IMPORT_DEPT WHERE F_USER_ID = " + ObjectExtension.CurrentUserId);
        }

        /// <summary>
        /// 删除用户数据
        /// </summary>
        [Generated]
        protected override int DelImportUser()
        {
            return ExecuteNonQueryBySql("DELETE FROM T_ORG_IMPORT_USER WHERE F_USER_ID = " + ObjectExtension.CurrentUserId);
        }

        /// <summary>
        /// 保存数据：校验无误后按层级新建部门（编码已存在的部门沿用），用户按userFlag（见IUserRelService.AddUserBatch）加入，然后清除临时数据
        /// </summary>
        /// <returns>错误信息，或AddUserBatch的结果</returns>
        [Generated]
        protected override string SaveImportOrg(int userFlag)
        {
            // Any check error stops the save, and the messages are returned before anything live
            // is created.
            string errMsg = CheckUserImportData();
            if (!string.IsNullOrEmpty(errMsg)) return errMsg;
            IDeptService deptService = ServiceFactory.GetService<IDeptService>();
            Dictionary<long, Dept> liveDepts = new Dictionary<long, Dept>();
            // Depts are ordered by path depth, so "HQ" (1 part) comes before "HQ/Sales" (2 parts).
            // liveDepts then already holds a staged parent when its child is reached.
            foreach (ImportDept importDept in GetAllImportDepts().OrderBy(d => d.FullDeptName.Split(SplitChar[0]).Length))
            {
                // A live dept with the same code is reused unchanged; the check has already
                // rejected a code whose live full name differs.
                Dept dept = deptService.GetDeptByDeptCode(importDept.DeptCode);
                if (dept == null)
                {
                    // A staged parent comes from liveDepts, otherwise the live dept named by
                    // ParentName is used. When neither exists, the dept becomes a new root with
                    // its own DeptGroup.
                    Dept parent = importDept.ParentId != 0 ? liveDepts[importDept.ParentId]
                        : !string.IsNullOrEmpty(importDept.ParentName) ? deptService.GetDeptByDeptFullName(importDept.ParentName) : null;
                    dept = new Dept { Name = importDept.DeptName, Code = importDept.DeptCode };
                    // Only the exact name of Position gives a position node; any other text, or
                    // none, gives a common node.
                    dept.NodeType = importDept.NodeType == DeptNodeType.Position.Name ? DeptNodeType.Position : DeptNodeType.Common;
                    if (parent == null)
                    {
                        dept.DeptGroup = new DeptGroup();
                        dept = deptService.CreateDeptRoot(dept);
                    }
                    else
                    {
                        dept.ParentNodeId = parent.DeptId;
                        dept = deptService.AddImportChildDept(dept, true);
                    }
                }
                // Maps the staged dept ID to its live dept, whether reused or created, for the
                // child and user lookups.
                liveDepts[importDept.Id] = dept;
            }
            List<UserRel> userRels = new List<UserRel>();
            foreach (ImportUser importUser in GetAllImportUsers())
            {
                // A user without a staged dept makes the check return an error, so by this point
                // each user's dept is in liveDepts.
                Dept dept = liveDepts[importUser.ImportDept.Id];
                User user = new User { Name = importUser.UserName, Code = importUser.UserCode, Dept = dept, PassWord = importUser.PassWord };
                // "女" or Female's name gives Female; anything else, including an empty cell, gives
                // Male.
                user.Sex = importUser.UserSex == "女" || importUser.UserSex == Gender.Female.Name ? Gender.Female : Gender.Male;
                user.MobilePhone = importUser.MobilePhone;
                user.DocumentsType = importUser.DocumentsType;
                user.IdNumber = importUser.IdNumber;
                user.Email = importUser.Email;
                user.WorkPhone = importUser.WorkPhone;
                user.WorkingLocation = importUser.WorkingLocation;
                // Each user is added as a main relation in its dept, with the leader flag read
                // through IsYes.
                userRels.Add(new UserRel { User = user, Dept = dept, IsMainRel = VALRELIOIsMainRel.Main, IsLeader = IsYes(importUser.IsLeader) });
            }
            // The staging depts and users are cleared after the batch call, but the task rows stay
            // until DelImportData.
            string msg = ServiceFactory.GetService<IUserRelService>().AddUserBatch(userRels.ToArray(), userFlag, true);
            DelImportUser();
            DelImportDept();
            return msg;
        }

        /// <summary>
        /// 导出deptId及其下级部门、岗位和主职用户到Excel（格式与导入相同）
        /// </summary>
        [Generated]
        protected override void ExportOrg(long deptId)
        {
            DataTable dtDept = NewTable(DeptColumns);
            foreach (Dept dept in ServiceFactory.GetService<IDeptService>().GetChildDepts(deptId, true, true, true))
                dtDept.Rows.Add(dept.Code, dept.Name, dept.FullDeptName, dept.NodeType == null ? "" : dept.NodeType.Name);
            // The user sheet drops the last UserColumns entry, the password.
            DataTable dtUser = NewTable(UserColumns.Take(UserColumns.Length - 1).ToArray());
            IPagedList users = ServiceFactory.GetService<IUserRelService>().GetQueryUserByDeptIdPage(deptId, 0, 0, false, (int)VALRELIOOrgUserType.ForMain, true);
            foreach (QueryUser user in users.Entities)
                dtUser.Rows.Add(user.UserCode, user.UserName, user.UserSex == null ? "" : user.UserSex.Name, user.FullDeptName, user.MobilePhone,
                    user.DocumentsType, user.IdNumber, user.Email, user.IsLeader ? "是" : "否", user.WorkPhone, user.WorkingLocation);
            new ExcelHelper().DataTableToExcel(dtUser, dtDept, 1, 1);
        }

        /// <summary>
        /// 导入用户扩展属性数据：第一个sheet，按“用户编码”找到用户，更新其余列（手机号码、电子邮件等）
        /// </summary>
        /// <returns>更新的用户，Propertys为导入的属性</returns>
        [Generated]
        protected override OrgUnit[] ImportUserExtraData(string fillPath, string expType)
        {
            IUserService userService = ServiceFactory.GetService<IUserService>();
            // Reads the first sheet whatever its name; its first row must hold UserColumns headers
            // such as "用户编码".
            List<List<string>> rows = ReadSheet(OpenBook(fillPath, expType), null);
            List<OrgUnit> units = new List<OrgUnit>();
            // Only these columns are applied, and each name is looked up by reflection on both
            // ImportUser and User. The name, dept and password columns are ignored here.
            string[] extra = { ImportUser.P_MobilePhone, ImportUser.P_DocumentsType, ImportUser.P_IdNumber, ImportUser.P_Email, ImportUser.P_WorkPhone, ImportUser.P_WorkingLocation };
            foreach (ImportUser row in ToEntities<ImportUser>(rows, UserColumns))
            {
                User user = string.IsNullOrEmpty(row.UserCode) ? null : userService.GetUserByCode(row.UserCode);
                // Rows with an empty or unknown code are skipped and do not appear in the result.
                if (user == null) continue;
                OrgUnit unit = new OrgUnit { Id = user.UserId, Code = user.Code, Name = user.Name, ObjType = (int)TreeObjType.User };
                foreach (string property in extra)
                {
                    string value = (string)typeof(ImportUser).GetProperty(property).GetValue(row, null);
                    // ToEntities leaves a property null for an empty cell or an absent column, so
                    // such cells keep the user's current value.
                    if (value == null) continue;
                    typeof(User).GetProperty(property).SetValue(user, value, null);
                    unit.Propertys.Add(new OrgProperty { Key = property, Value = value });
                }
                userService.SaveChanges(user);
                units.Add(unit);
            }
            return units.ToArray();
        }

        private ImportTask GetLastTask(int? importState)
        {
            Filter filter = Filter.Equal(ImportTask.P_UserId, ObjectExtension.CurrentUserId);
            // The state condition is ANDed on only when a flag is given.
            if (importState != null) filter &= Filter.Equal(ImportTask.P_ImportState, importState.Value);
            return GetEntityList(new Criteria().SetFilter(filter).AddSortsDesc(ImportTask.P_Id)).FirstOrDefault();
        }

        private static ImportTaskData[] ToTaskData(byte[] data)
        {
            List<ImportTaskData> result = new List<ImportTaskData>();
            // Reverses the serialization done in AddImportTast. Each row, the header included,
            // becomes one ImportTaskData with its cells in column order.
            var rows = (List<List<string>>)ObjectExtension.Deserialize(System.Text.Encoding.UTF8.GetString(data), typeof(List<List<string>>));
            foreach (List<string> row in rows)
            {
                ImportTaskData item = new ImportTaskData();
                foreach (string cell in row) item.ImportOrg.Add(cell);
                result.Add(item);
            }
            return result.ToArray();
        }

        private static ImportDept[] GetImportDepts(Filter filter)
        {
            // The current-user condition is always applied; GetAllImportDepts passes null when it
            // needs no further condition.
            filter = Filter.Equal(ImportDept.P_UserId, ObjectExtension.CurrentUserId) & filter;
            return ImportDeptStore.GetEntityList(new Criteria().SetFilter(filter).AddSortsAsc(ImportDept.P_Id)).ToArray();
        }

        private static IPagedList GetImportUserPage(Filter filter, int pageSize, int pageIndex, bool isCount)
        {
            filter = Filter.Equal(ImportUserQuery.P_UserId, ObjectExtension.CurrentUserId) & filter;
            IQueryEntityService queryService = ServiceFactory.GetService(ImportUserQuery.METADATA_NAME) as IQueryEntityService;
            return queryService.GetPagedEntityList(new Criteria().SetFilter(filter).AddSortsAsc(ImportUserQuery.P_Id), pageSize, pageIndex, isCount);
        }

        private static bool IsYes(string value)
        {
            // Accepts "是", "1" or "true" in any case; anything else, including null, counts as no.
            return value == "是" || value == "1" || string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>expType：文件类型 xls 或 xlsx（为空时取文件扩展名）</summary>
        private static IWorkbook OpenBook(string fillPath, string expType)
        {
            // The type comes from expType or else the file extension, with a leading dot removed.
            // "data.XLSX" opens with XSSF, and any other type, such as "xls", opens with HSSF.
            string type = (string.IsNullOrEmpty(expType) ? Path.GetExtension(fillPath) : expType).TrimStart('.');
            using (FileStream stream = new FileStream(fillPath, FileMode.Open, FileAccess.Read))
                return string.Equals(type, "xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook(stream) : new HSSFWorkbook(stream);
        }

        /// <summary>sheet的非空行（单元格按显示文本），sheetName为空时取第一个sheet</summary>
        private static List<List<string>> ReadSheet(IWorkbook book, string sheetName)
        {
            List<List<string>> rows = new List<List<string>>();
            ISheet sheet = sheetName != null ? book.GetSheet(sheetName) : book.GetSheetAt(0);
            if (sheet == null) return rows;
            DataFormatter formatter = new DataFormatter();
            // Rows that are absent from the sheet are skipped.
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null) continue;
                List<string> cells = new List<string>();
                // LastCellNum is one past the last cell index, so the loop covers every column.
                // Cells are read as their displayed text, trimmed.
                for (int c = 0; c < row.LastCellNum; c++)
                    cells.Add(formatter.FormatCellValue(row.GetCell(c)).Trim());
                // Rows that are blank after trimming are dropped, so the header is the first
                // non-blank row.
                if (cells.Any(s => s.Length > 0)) rows.Add(cells);
            }
            return rows;
        }

        /// <summary>首行为列名，其余行按列名填入实体的字符串属性</summary>
        private static List<T> ToEntities<T>(List<List<string>> rows, string[][] columns) where T : new()
        {
            List<T> result = new List<T>();
            // Row 0 is the header, and the data rows start at 1.
            for (int r = 1; r < rows.Count; r++)
            {
                T entity = new T();
                foreach (string[] column in columns)
                {
                    // Each header is found by exact text, and the first match is used. A column
                    // absent from the sheet leaves its property unset.
                    int c = rows[0].IndexOf(column[0]);
                    // A row may be shorter than the header, and an empty cell leaves the property
                    // null rather than "".
                    if (c >= 0 && c < rows[r].Count && rows[r][c].Length > 0)
                        typeof(T).GetProperty(column[1]).SetValue(entity, rows[r][c], null);
                }
                result.Add(entity);
            }
            return result;
        }

        private static DataTable NewTable(string[][] columns)
        {
            DataTable table = new DataTable();
            // Only column names are added, in the given order, which Rows.Add in ExportOrg
            // follows.
            foreach (string[] column in columns) table.Columns.Add(column[0]);
            return table;
        }
    }
}
