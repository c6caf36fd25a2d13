/*
 * Drives the org import service through its staging flow. NPOI-written workbooks are staged into
 * temporary dept and user rows by AddImportTast, checked by CheckUserImportData, then browsed,
 * deleted or committed into the live tree by SaveImportOrg. ExportOrg writes a live subtree back
 * to a workbook. The constructor calls DelImportData, so each test starts with nothing staged
 * while live depts accumulate in the class's database. Codes and names carry Run to keep tests
 * apart.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using VALRELIO.Org.Entities;
using VALRELIO.Org.Services;
using VALRELIO.Runtime.Biz.Service;
using XlsLib;
using Xunit;

namespace VALRELIO.Org.Tests
{
    public class ImportTests : OrgTestBase
    {
        IImportTaskService Import => ServiceFactory.GetService<IImportTaskService>();
        IUserService Users => ServiceFactory.GetService<IUserService>();

        /// <summary>
        /// The base constructor points the service at this class's database before the staged rows
        /// are cleared.
        /// </summary>
        public ImportTests(OrgDatabase db) : base(db) { Import.DelImportData(); }

        /// <summary>
        /// Prepended as row 0 of each sheet. The raw rows stored for a task include this header, as
        /// the next test shows.
        /// </summary>
        static readonly string[] DeptHead = { "部门编码", "部门全称" };
        static readonly string[] UserHead = { "用户编码", "用户姓名", "所属部门", "手机号码", "是否领导" };

        /// <summary>An .xls file with the given sheets; a cell that parses as a long is written as a number.</summary>
        static string Xls(params (string Name, IEnumerable<string[]> Rows)[] sheets)
        {
            var book = new HSSFWorkbook();
            foreach (var (name, rows) in sheets)
            {
                ISheet sheet = book.CreateSheet(name);
                int r = 0;
                foreach (var row in rows)
                {
                    IRow x = sheet.CreateRow(r++);
                    for (int c = 0; c < row.Length; c++)
                        if (long.TryParse(row[c], out long n)) x.CreateCell(c).SetCellValue(n); else x.CreateCell(c).SetCellValue(row[c]);
                }
            }
            // Each call writes a new temp file named by a GUID. The files are not deleted.
            string path = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".xls");
            using (var fs = File.Create(path)) book.Write(fs);
            return path;
        }

        /// <summary>The two sheets the import reads.</summary>
        static string Xls(string[][] depts, string[][] users) => Xls(("部门数据", new[] { DeptHead }.Concat(depts)), ("用户数据", new[] { UserHead }.Concat(users)));

        /// <summary>Two levels under a new root, a user in each lower dept.</summary>
        string GoodFile() => Xls(
            new[] { new[] { Run + "HQ", "总部" + Run }, new[] { Run + "RD", "总部" + Run + "/研发" }, new[] { Run + "QA", "总部" + Run + "/研发/测试" } },
            new[] { new[] { Run + "u1", "张三", "总部" + Run + "/研发", "13800000001", "是" }, new[] { Run + "u2", "李四", "总部" + Run + "/研发/测试", "13800000002", "否" } });

        [Fact]
        public void StageReadsSheetIntoTempDeptsAndUsers()
        {
            // Returns 5, the three dept rows plus the two user rows, not counting headers. The raw
            // rows are kept under the import flag 7.
            Assert.Equal(5, Import.AddImportTast(GoodFile(), "xls", 7));
            // An empty string means the check found no errors.
            Assert.Equal("", Import.CheckUserImportData());
            // Staged depts are keyed by full name, the slash-joined path from the root.
            ImportDept hq = Import.GetImportDeptByFullName("总部" + Run), rd = Import.GetImportDeptByFullName("总部" + Run + "/研发");
            Assert.Equal(new[] { Run + "HQ" }, Import.GetRootImportDept().Select(d => d.DeptCode));
            // The parent link and the short DeptName are derived from the full-name path.
            Assert.Equal(hq.Id, rd.ParentId);
            Assert.Equal("研发", rd.DeptName);
            ImportUser u1 = Import.GetAllImportUsers().Single(u => u.UserCode == Run + "u1");
            // The user's dept column is matched to a staged dept's full name.
            Assert.Equal(rd.Id, u1.ImportDept.Id);
            Assert.Equal("13800000001", u1.MobilePhone);
            // the raw rows are kept on the task under its import flag
            Assert.Equal(UserHead, Import.GetImportUserData(7)[0].ImportOrg);
            // Four raw rows: the header plus three depts.
            Assert.Equal(4, Import.GetImportDeptData(7).Length);
            // Moves the task's raw rows to flag 8 and returns 1. After that, flag 7 shows nothing
            // and flag 8 holds the header plus two users.
            Assert.Equal(1, Import.UpdateIpmortDataState(8));
            Assert.Empty(Import.GetImportUserData(7));
            Assert.Equal(3, Import.GetImportUserData(8).Length);
        }

        [Fact]
        public void CheckMarksBadRowsAndSaveRefusesThem()
        {
            // A live root whose code is reused by a staged row below.
            AddRoot("现有" + Run, code: Run + "OLD");
            Import.AddImportTast(Xls(
                new[] { new[] { Run + "A", "甲" + Run }, new[] { Run + "A", "乙" + Run }, new[] { Run + "C", "无此部门" + Run + "/丙" },
                        new[] { Run + "OLD", "另一个" + Run }, new[] { Run + "D", "现有" + Run + "/丁" } },
                new[] { new[] { Run + "u1", "张三", "未导入" + Run, "1", "否" }, new[] { Run + "u2", "李四", "甲" + Run, "1", "否" }, new[] { Run + "u2", "王五", "甲" + Run, "1", "否" } }),
                "xls", 0);
            string err = Import.CheckUserImportData();
            var marks = Import.GetAllImportDepts().ToDictionary(d => d.FullDeptName, d => d.Config);
            Assert.Equal(2, marks["甲" + Run]);               // same code twice in the sheet
            Assert.Equal(2, marks["另一个" + Run]);           // code of another live dept
            Assert.Equal(3, marks["无此部门" + Run + "/丙"]);  // parent neither staged nor live
            Assert.Equal(0, marks["现有" + Run + "/丁"]);      // parent is a live dept
            Assert.Contains("未导入" + Run, err);             // user in a dept that is not staged
            Assert.Contains("编码" + Run + "u2重复", err);
            Assert.Null(Import.GetAllImportUsers().Single(u => u.UserCode == Run + "u1").ImportDept);
            // Save runs the same check and refuses the whole batch, returning the check's message.
            // So even D, marked 0 above, is not created.
            Assert.Equal(err, Import.SaveImportOrg(1));
            Assert.Null(Depts.GetDeptByDeptCode(Run + "D"));
        }

        [Fact]
        public void BrowseStagedTreeAndUsers()
        {
            // Staging also accepts a null format name here.
            Import.AddImportTast(GoodFile(), null, 0);
            ImportDept rd = Import.GetImportDeptByFullName("总部" + Run + "/研发");
            // Children can be found by parent id, or by parent full name with id 0.
            Assert.Equal(new[] { Run + "QA" }, Import.GetChildImportDept(null, rd.Id).Select(d => d.DeptCode));
            Assert.Equal(new[] { Run + "RD" }, Import.GetChildImportDept("总部" + Run, 0).Select(d => d.DeptCode));
            Assert.Equal(3, Import.GetAllImportDepts().Length);
            // With a keyword and a page size of 1, the single matching staged user fills one page.
            IPagedList page = Import.GetAllImportUserPage("李", 1, 0, true);
            Assert.Equal(1, page.PageCount);
            Assert.Equal("总部" + Run + "/研发/测试", ((ImportUserQuery)page.Entities[0]).ImportDeptFullDeptName);
            // With no keyword and a page size of 1, the two staged users take two pages.
            Assert.Equal(2, Import.GetAllImportUserPage(null, 1, 1, true).PageCount);
            // Users are matched by exact dept full name. u2 in the child dept is not included.
            Assert.Equal(Run + "u1", ((ImportUserQuery)Import.GetImportUserByDeptFullNamePage("总部" + Run + "/研发", 10, 0, false).Entities.Cast<object>().Single()).UserCode);
        }

        [Fact]
        public void DiscardStagedRows()
        {
            var dept = new ImportDept { DeptCode = Run + "T", FullDeptName = "临时" + Run };
            // Stages one dept and one user tied to it, and returns 2.
            Assert.Equal(2, Import.CreateTempOrgData(dept, new ImportUser { UserCode = Run + "t1", UserName = "赵六" }));
            // A user whose DeptName equals a staged full name is linked to that dept.
            Import.CreateImportUser(new ImportUser { UserCode = Run + "t2", UserName = "钱七", DeptName = "临时" + Run });
            Assert.Equal(dept.Id, Import.GetAllImportUsers().Single(u => u.UserCode == Run + "t2").ImportDept.Id);
            Assert.Equal(1, Import.DelImportUserById(Import.GetAllImportUsers()[0].Id));
            Assert.Single(Import.GetAllImportUsers());
            Assert.Equal(1, Import.DelImportDeptById(dept.Id));
            Assert.Empty(Import.GetAllImportDepts());
            // The remaining staged user's dept has been deleted, so the check names that dept.
            Assert.Contains("临时" + Run, Import.CheckUserImportData());
            // The full name is built from ParentName and DeptName joined by a slash.
            Import.CreateImportDept(new ImportDept { DeptCode = Run + "T2", DeptName = "二", ParentName = "临时" + Run });
            Assert.Equal("临时" + Run + "/二", Import.GetAllImportDepts().Single().FullDeptName);
            Assert.Equal(1, Import.DelImportUser());
            Assert.Equal(1, Import.DelImportDept());
            Import.AddImportTast(GoodFile(), "xls", 0);
            // Clears the staged rows and the task's raw rows together; the test expects a count of
            // 6.
            Assert.Equal(6, Import.DelImportData());
            Assert.Empty(Import.GetImportUserData(0));
        }

        [Fact]
        public void SaveCommitsIntoLiveTreeThenExportWritesIt()
        {
            Import.AddImportTast(GoodFile(), "xls", 0);
            // "OK" means the batch was committed.
            Assert.Equal("OK", Import.SaveImportOrg(1));
            Dept hq = Depts.GetDeptByDeptCode(Run + "HQ"), qa = Depts.GetDeptByDeptCode(Run + "QA");
            Assert.Equal("总部" + Run + "/研发/测试", qa.FullDeptName);
            // The staged parent link is resolved to the live dept's id.
            Assert.Equal(Depts.GetDeptByDeptCode(Run + "RD").DeptId, qa.ParentNodeId);
            User u2 = Users.GetUserByCode(Run + "u2");
            Assert.Equal(qa.DeptId, u2.Dept.DeptId);
            Assert.Equal("13800000002", u2.MobilePhone);
            // After a successful save, nothing is left staged.
            Assert.Empty(Import.GetAllImportDepts());

            string dir = Path.Combine(Path.GetTempPath(), "export-" + Run);
            Directory.CreateDirectory(dir);
            // ExportOrg writes to this directory under a fixed file name, so each run gets its own
            // directory.
            XlsDocument.OutputDirectory = dir;
            Import.ExportOrg(hq.DeptId);
            IWorkbook book;
            using (var fs = File.OpenRead(Path.Combine(dir, "组织数据.xls"))) book = new HSSFWorkbook(fs);
            ISheet users = book.GetSheet("用户数据"), depts = book.GetSheet("部门数据");
            Assert.Equal("用户编码", users.GetRow(0).GetCell(0).StringCellValue);
            // LastRowNum is zero-based, so 2 means the header plus two users, and 3 on the dept
            // sheet means the header plus three depts.
            Assert.Equal(2, users.LastRowNum);
            // u1's leader flag comes back in column 8 as the same value the import sheet gave it.
            Assert.Contains(Enumerable.Range(1, 2), r => users.GetRow(r).GetCell(0).StringCellValue == Run + "u1" && users.GetRow(r).GetCell(8).StringCellValue == "是");
            Assert.Equal(3, depts.LastRowNum);
            // the exported file stages again: same codes with the same full names are the live depts, not duplicates
            Import.AddImportTast(Path.Combine(dir, "组织数据.xls"), "xls", 0);
            Assert.Equal("", Import.CheckUserImportData());
        }

        [Fact]
        public void ExtraDataUpdatesLiveUsersByCode()
        {
            // Stages and saves a dept and a user, so that a live user with this code exists.
            Import.CreateTempOrgData(new ImportDept { DeptCode = Run + "X", FullDeptName = "扩展" + Run }, new ImportUser { UserCode = Run + "x1", UserName = "孙八" });
            Assert.Equal("OK", Import.SaveImportOrg(1));
            string path = Xls(("任意", new[] { new[] { "用户编码", "电子邮件", "工作地点" }, new[] { Run + "x1", "x1@example.com", "" }, new[] { Run + "none", "n@example.com", "" } }));
            // Only the row whose code matches a live user is returned. The unknown code is
            // skipped.
            OrgUnit unit = Import.ImportUserExtraData(path, "xls").Single();
            Assert.Equal(Run + "x1", unit.Code);
            // The empty work-location cell adds no property, so Email is the only one.
            Assert.Equal("Email", unit.Propertys.Single().Key);
            Assert.Equal("x1@example.com", Users.GetUserByCode(Run + "x1").Email);
        }
    }
}
