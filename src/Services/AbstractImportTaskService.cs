/*
 * Abstract service for ImportTask entities, keyed by long, that declares its import and export
 * operations as protected abstract methods and implements IImportTaskService with explicit
 * interface members. Each interface member passes its arguments unchanged to the matching abstract
 * method and returns that method's result, so a subclass supplies all of the behaviour. Because
 * explicit members cannot be called through the class type, callers reach these operations only
 * through an IImportTaskService reference. The signatures cover adding a task, checking, reading,
 * creating and deleting department and user rows, paged and tree-style department lookups, saving,
 * exporting a department, and reading extra user data from a file path.
 */
using System;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;

namespace VALRELIO.Org.Services
{
    [Generated]
    [Version("1.0.0.0")]
    public abstract class AbstractImportTaskService : BaseEntityService<long, ImportTask>, IImportTaskService
    {
        /// <summary>
        /// Passed as entityName by a subclass's parameterless constructor, the same pattern
        /// DeptUnitService and ImportDeptService follow with their own names.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.ImportTask";
        /// <summary>
        /// 添加导入任务
        /// </summary>
        [Generated]
        protected abstract int AddImportTast(string fillPath, string expType, int importFlag);
        /// <summary>
        /// 校验导入数据是否存在错误
        /// </summary>
        /// <returns>errMsg</returns>
        [Generated]
        protected abstract string CheckUserImportData();
        /// <summary>
        /// 清除导入临时用户数据
        /// </summary>
        [Generated]
        protected abstract int DelImportData();
        /// <summary>
        /// Returns user rows as ImportTaskData; importFlag reaches the subclass unchanged, and the
        /// subclass alone decides what it selects.
        /// </summary>
        [Generated]
        protected abstract ImportTaskData[] GetImportUserData(int importFlag);
        [Generated]
        protected abstract ImportTaskData[] GetImportDeptData(int importFlag);
        /// <summary>
        /// 更新导入数据状态
        /// </summary>
        [Generated]
        protected abstract int UpdateIpmortDataState(int intState);
        /// <summary>
        /// 导入部门
        /// </summary>
        [Generated]
        protected abstract int CreateImportDept(ImportDept ImportDeptArr);
        /// <summary>
        /// Takes one ImportDept and one ImportUser together and returns an int whose meaning the
        /// subclass decides.
        /// </summary>
        [Generated]
        protected abstract int CreateTempOrgData(ImportDept ImportDeptArr, ImportUser importUserArr);
        /// <summary>
        /// 导入用户
        /// </summary>
        [Generated]
        protected abstract int CreateImportUser(ImportUser importUserArr);
        /// <summary>
        /// 获取导入系统的一级部门集合
        /// </summary>
        [Generated]
        protected abstract ImportDept[] GetRootImportDept();
        /// <summary>
        /// Takes no filter, unlike GetRootImportDept and GetChildImportDept, so the subclass
        /// decides which department rows come back.
        /// </summary>
        [Generated]
        protected abstract ImportDept[] GetAllImportDepts();
        /// <summary>
        /// 获取导入系统下一级部门
        /// </summary>
        [Generated]
        protected abstract ImportDept[] GetChildImportDept(string parentName, long deptid);
        /// <summary>
        /// Finds one department by a full-name string; whether a miss yields null depends on the
        /// subclass.
        /// </summary>
        [Generated]
        protected abstract ImportDept GetImportDeptByFullName(string fullName);

        /// <summary>
        /// pageSize and pageIndex pick the page and strKey narrows the users, and the IPagedList
        /// result carries them; isCount reaches the subclass unchanged.
        /// </summary>
        [Generated]
        protected abstract IPagedList GetAllImportUserPage(string strKey, int pageSize, int pageIndex, bool isCount);

        [Generated]
        protected abstract ImportUser[] GetAllImportUsers();

        /// <summary>
        /// Same paging arguments as GetAllImportUserPage, but the users are selected by a
        /// department full name.
        /// </summary>
        [Generated]
        protected abstract IPagedList GetImportUserByDeptFullNamePage(string deptFullName, int pageSize, int pageIndex, bool isCount);

        /// <summary>
        /// 根据ID删除部门导入临时数据
        /// </summary>
        [Generated]
        protected abstract int DelImportDeptById(long id);

        /// <summary>
        /// 根据ID删除用户导入临时数据
        /// </summary>
        [Generated]
        protected abstract int DelImportUserById(long id);
        /// <summary>
        /// 删除部门数据
        /// </summary>
        [Generated]
        protected abstract int DelImportDept();
        /// <summary>
        /// 删除用户数据
        /// </summary>
        [Generated]
        protected abstract int DelImportUser();
        /// <summary>
        /// 保存数据
        /// </summary>
        [Generated]
        protected abstract string SaveImportOrg(int userFlag);

        /// <summary>
        /// Has no return value, so its wrapper below only calls it and passes back nothing.
        /// </summary>
        [Generated]
        protected abstract void ExportOrg(long deptId);
        /// <summary>
        /// 导入用户扩展属性数据
        /// </summary>
        [Generated]
        protected abstract OrgUnit[] ImportUserExtraData(string fillPath, string expType);

        /// <summary>
        /// entityName goes straight to BaseEntityService; since there is no parameterless
        /// constructor here, every subclass has to supply a name.
        /// </summary>
        protected AbstractImportTaskService(string entityName) : base(entityName) { }

        /// <summary>
        /// Passes fillPath, expType and importFlag straight through; the int comes from the
        /// subclass unchanged.
        /// </summary>
        [Generated]
        int IImportTaskService.AddImportTast(string fillPath, string expType, int importFlag)
        {
            int _returnVal = this.AddImportTast(fillPath, expType, importFlag);

            return _returnVal;
        }
        [Generated]
        string IImportTaskService.CheckUserImportData()
        {
            string _returnVal = this.CheckUserImportData();

            return _returnVal;
        }
        [Generated]
        int IImportTaskService.DelImportData()
        {
            int _returnVal = this.DelImportData();

            return _returnVal;
        }
        [Generated]
        ImportTaskData[] IImportTaskService.GetImportUserData(int importFlag)
        {
            ImportTaskData[] _returnVal = this.GetImportUserData(importFlag);

            return _returnVal;
        }
        [Generated]
        ImportTaskData[] IImportTaskService.GetImportDeptData(int importFlag)
        {
            ImportTaskData[] _returnVal = this.GetImportDeptData(importFlag);

            return _returnVal;
        }
        [Generated]
        int IImportTaskService.UpdateIpmortDataState(int intState)
        {
            int _returnVal = this.UpdateIpmortDataState(intState);

            return _returnVal;
        }
        [Generated]
        int IImportTaskService.CreateImportDept(ImportDept ImportDeptArr)
        {
            int _returnVal = this.CreateImportDept(ImportDeptArr);

            return _returnVal;
        }
        [Generated]
        int IImportTaskService.CreateTempOrgData(ImportDept ImportDeptArr, ImportUser importUserArr)
        {
            int _returnVal = this.CreateTempOrgData(ImportDeptArr, importUserArr);

            return _returnVal;
        }
        [Generated]
        int IImportTaskService.CreateImportUser(ImportUser importUserArr)
        {
            int _returnVal = this.CreateImportUser(importUserArr);

            return _returnVal;
        }
        [Generated]
        ImportDept[] IImportTaskService.GetRootImportDept()
        {
            ImportDept[] _returnVal = this.GetRootImportDept();

            return _returnVal;
        }
        [Generated]
        ImportDept[] IImportTaskService.GetAllImportDepts()
        {
            ImportDept[] _returnVal = this.GetAllImportDepts();

            return _returnVal;
        }
        /// <summary>
        /// parentName and deptid are forwarded in the order the interface declares them, so a
        /// subclass must keep that order.
        /// </summary>
        [Generated]
        ImportDept[] IImportTaskService.GetChildImportDept(string parentName,long deptid)
        {
            ImportDept[] _returnVal = this.GetChildImportDept(parentName,deptid);

            return _returnVal;
        }
        [Generated]
        ImportDept IImportTaskService.GetImportDeptByFullName(string fullName)
        {
            ImportDept _returnVal = this.GetImportDeptByFullName(fullName);

            return _returnVal;
        }
        [Generated]
        IPagedList IImportTaskService.GetAllImportUserPage(string strKey, int pageSize, int pageIndex, bool isCount)
        {
            IPagedList _returnVal = this.GetAllImportUserPage(strKey, pageSize, pageIndex, isCount);

            return _returnVal;
        }
       
        [Generated]
        ImportUser[] IImportTaskService.GetAllImportUsers()
        {
            ImportUser[] _returnVal = this.GetAllImportUsers();

            return _returnVal;
        }
        [Generated]
        IPagedList IImportTaskService.GetImportUserByDeptFullNamePage(string deptFullName, int pageSize, int pageIndex, bool isCount)
        {
            IPagedList _returnVal = this.GetImportUserByDeptFullNamePage(deptFullName, pageSize, pageIndex, isCount);

            return _returnVal;
        }
        [Generated]
        int IImportTaskService.DelImportDeptById(long id)
        {
            int _returnVal = this.DelImportDeptById(id);

            return _returnVal;
        }
        [Generated]
        int IImportTaskService.DelImportUserById(long id)
        {
            int _returnVal = this.DelImportUserById(id);

            return _returnVal;
        }
        [Generated]
        int IImportTaskService.DelImportDept()
        {
            int _returnVal = this.DelImportDept();

            return _returnVal;
        }
        [Generated]
        int IImportTaskService.DelImportUser()
        {
            int _returnVal = this.DelImportUser();

            return _returnVal;
        }
        [Generated]
        string IImportTaskService.SaveImportOrg(int userFlag)
        {
            string _returnVal = this.SaveImportOrg(userFlag);

            return _returnVal;
        }
        /// <summary>
        /// The only void member of the interface: it forwards deptId and returns nothing to the
        /// caller.
        /// </summary>
        [Generated]
        void IImportTaskService.ExportOrg(long deptId)
        {
            this.ExportOrg(deptId);
        }
        /// <summary>
        /// Hands back the subclass's OrgUnit array as is, so a null or empty result reaches the
        /// caller without any check.
        /// </summary>
        [Generated]
        OrgUnit[] IImportTaskService.ImportUserExtraData(string fillPath, string expType)
        {
            OrgUnit[] _returnVal = this.ImportUserExtraData(fillPath, expType);

            return _returnVal;
        }
	}
}
