using System;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Entity;
using VALRELIO.Runtime.Core.Persistence;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Runtime.Core.Loaders;
using System.Runtime.Remoting.Contexts;
using VALRELIO.Runtime.EntityService.Facade;
using VALRELIO.Runtime.EntityService;
using System.Security.Cryptography;
using VALRELIO.Runtime.DataService;
using VALRELIO.Org.Services;
using VALRELIO.Org.DataService;
using VALRELIO.Org.Entities;
using VALRELIO.Auth.Permission;
using VALRELIO.Auth.Service;
using VALRELIO.Services.Preference;
using VALRELIO.Services.Preference.Interface;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 表功能服务接口。 
    /// </summary>
    [Business("VALRELIO.Org.ImportTask", MetadataRuntimeType.CSharp)]
    [Generated, Version("1.0.0.0")]
    public interface IImportTaskService : IBaseEntityService<long, ImportTask>, IQueryService<long, ImportTask>, IGTPEntityService<long, ImportTask>, IStronglyTypedService, IService, IEntityServiceConfig
    {
        /// <summary>
        /// AddImportTast
        /// </summary>
        /// <param name="fillPath">fillPath</param>
        /// <param name="expType">expType</param>
        /// <param name="importFlag">importFlag</param>
        [Generated, Transaction(TransactionType.Required)]
        int AddImportTast(string fillPath, string expType, int importFlag);

        /// <summary>
        /// CheckUserImportData
        /// </summary>
        [Generated, Transaction(TransactionType.Supports)]
        string CheckUserImportData();

        /// <summary>
        /// DelImportData
        /// </summary>
        [Generated, Transaction(TransactionType.Required)]
        int DelImportData();

        /// <summary>
        /// GetImportUserData
        /// </summary>
        /// <param name="importFlag">importFlag</param>
        [Generated, Transaction(TransactionType.Supports)]
        ImportTaskData[] GetImportUserData(int importFlag);

        /// <summary>
        /// GetImportDeptData
        /// </summary>
        /// <param name="importFlag">importFlag</param>
        [Generated, Transaction(TransactionType.Supports)]
        ImportTaskData[] GetImportDeptData(int importFlag);

        /// <summary>
        /// UpdateIpmortDataState
        /// </summary>
        /// <param name="intState">intState</param>
        [Generated, Transaction(TransactionType.Required)]
        int UpdateIpmortDataState(int intState);

        /// <summary>
        /// CreateImportDept
        /// </summary>
        /// <param name="ImportDeptArr">ImportDeptArr</param>
        [Generated, Transaction(TransactionType.Supports)]
        int CreateImportDept(ImportDept ImportDeptArr);

        /// <summary>
        /// CreateTempOrgData
        /// </summary>
        /// <param name="ImportDeptArr">ImportDeptArr</param>
        /// <param name="importUserArr">importUserArr</param>
        [Generated, Transaction(TransactionType.Supports)]
        int CreateTempOrgData(ImportDept ImportDeptArr, ImportUser importUserArr);

        /// <summary>
        /// CreateImportUser
        /// </summary>
        /// <param name="importUserArr">importUserArr</param>
        [Generated, Transaction(TransactionType.Supports)]
        int CreateImportUser(ImportUser importUserArr);

        /// <summary>
        /// GetRootImportDept
        /// </summary>
        [Generated, Transaction(TransactionType.Supports)]
        ImportDept[] GetRootImportDept();

        /// <summary>
        /// GetAllImportDepts
        /// </summary>
        [Generated, Transaction(TransactionType.Required)]
        ImportDept[] GetAllImportDepts();

        /// <summary>
        /// GetChildImportDept
        /// </summary>
        /// <param name="parentName">parentName</param>
        /// <param name="deptid">deptid</param>
        [Generated, Transaction(TransactionType.Supports)]
        ImportDept[] GetChildImportDept(string parentName, long deptid);

        /// <summary>
        /// GetImportDeptByFullName
        /// </summary>
        /// <param name="fullName">fullName</param>
        [Generated, Transaction(TransactionType.Supports)]
        ImportDept GetImportDeptByFullName(string fullName);

        /// <summary>
        /// GetAllImportUserPage
        /// </summary>
        /// <param name="strKey">strKey</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="pageIndex">pageIndex</param>
        /// <param name="isCount">isCount</param>
        [Generated, Transaction(TransactionType.Supports)]
        IPagedList GetAllImportUserPage(string strKey, int pageSize, int pageIndex, bool isCount);

        /// <summary>
        /// GetAllImportUsers
        /// </summary>
        [Generated, Transaction(TransactionType.Required)]
        ImportUser[] GetAllImportUsers();

        /// <summary>
        /// GetImportUserByDeptFullNamePage
        /// </summary>
        /// <param name="deptFullName">deptFullName</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="pageIndex">pageIndex</param>
        /// <param name="isCount">isCount</param>
        [Generated, Transaction(TransactionType.Supports)]
        IPagedList GetImportUserByDeptFullNamePage(string deptFullName, int pageSize, int pageIndex, bool isCount);

        /// <summary>
        /// DelImportDeptById
        /// </summary>
        /// <param name="id">id</param>
        [Generated, Transaction(TransactionType.Required)]
        int DelImportDeptById(long id);

        /// <summary>
        /// DelImportUserById
        /// </summary>
        /// <param name="id">id</param>
        [Generated, Transaction(TransactionType.Required)]
        int DelImportUserById(long id);

        /// <summary>
        /// DelImportDept
        /// </summary>
        [Generated, Transaction(TransactionType.Required)]
        int DelImportDept();

        /// <summary>
        /// DelImportUser
        /// </summary>
        [Generated, Transaction(TransactionType.Required)]
        int DelImportUser();

        /// <summary>
        /// SaveImportOrg
        /// </summary>
        /// <param name="userFlag">userFlag</param>
        [Generated, Transaction(TransactionType.RequiresNew)]
        string SaveImportOrg(int userFlag);

        /// <summary>
        /// ExportOrg
        /// </summary>
        /// <param name="deptId">deptId</param>
        [Generated, Transaction(TransactionType.Supports)]
        void ExportOrg(long deptId);

        /// <summary>
        /// ImportUserExtraData
        /// </summary>
        /// <param name="fillPath">fillPath</param>
        /// <param name="expType">expType</param>
        [Generated, Transaction(TransactionType.Required)]
        OrgUnit[] ImportUserExtraData(string fillPath, string expType);
    }
}
