/*
 * Provides the department service contract as five protected abstract operations. They look up
 * departments by code, by id list or by full id, and add or update department and user org units
 * in batches. IDeptService is implemented explicitly, with each member forwarding its arguments to
 * the abstract method of the same name and returning its result, so a concrete subclass only
 * writes the overrides. Every operation takes the platform id as its last argument.
 */
using System;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Org.Tex.Entities;
using VALRELIO.Org.ObjectUpdateInterface;

namespace VALRELIO.Org.Tex.Services
{
    [Version("1.0.0.0")]
    [Generated]
    public abstract class AbstractDeptService : BaseEntityService<long, Dept>, IDeptService
    {
        //根据编码获取部门对象
        [Generated]
        protected abstract Dept GetTexDeptByCode(string code, long plantfromId);

        //根据ID获取相应的数据
        [Generated]
        protected abstract DeptQuery[] GetTexDeptListByDeptId(long[] deptIds, long plantfromId);

        //根据全名称ID获取相应的数据
        [Generated]
        protected abstract DeptQuery[] GetTexDeptListByFullDeptId(DeptQuery[] deptIds, long plantfromId);

        //批量更新组织架构数据
        [Generated]
        protected abstract bool BatchUpdateOrgUnits(OrgUnitUpdateInfo[] deptArr, OrgUnitUpdateInfo[] userArr, long plantfromId);

        //批量新增组织架构数据
        [Generated]
        protected abstract bool BatchAddOrgUnits(OrgUnitUpdateInfo[] deptArr, OrgUnitUpdateInfo[] userArr, long plantfromId);
                
        /// <summary>
        /// Metadata name of the Dept entity, available to subclasses.
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.Tex.Dept";
        protected AbstractDeptService(string entityName) : base(entityName)
    { }
        /// <summary>
        /// Interface callers cannot reach the protected method directly, so these explicit members
        /// are their only path to the subclass overrides.
        /// </summary>
        [Generated]
        Dept IDeptService.GetTexDeptByCode(string code, long plantfromId)
        {
            Dept returnValue = GetTexDeptByCode(code, plantfromId);
            return returnValue;
        }
        [Generated]
        DeptQuery[] IDeptService.GetTexDeptListByDeptId(long[] deptIds, long plantfromId)
        {
            DeptQuery[] returnValue = GetTexDeptListByDeptId(deptIds, plantfromId);
            return returnValue;
        }
        [Generated]
        DeptQuery[] IDeptService.GetTexDeptListByFullDeptId(DeptQuery[] deptIds, long plantfromId)
        {
            DeptQuery[] returnValue = GetTexDeptListByFullDeptId(deptIds, plantfromId);
            return returnValue;
        }
        /// <summary>
        /// The department array comes first and the user array second; both have the same type, so
        /// swapping them at a call site still compiles but mixes the two kinds.
        /// </summary>
        [Generated]
        bool IDeptService.BatchUpdateOrgUnits(OrgUnitUpdateInfo[] deptArr, OrgUnitUpdateInfo[] userArr, long plantfromId)
        {
            bool returnValue = BatchUpdateOrgUnits(deptArr, userArr, plantfromId);
            return returnValue;
        }
        [Generated]
        bool IDeptService.BatchAddOrgUnits(OrgUnitUpdateInfo[] deptArr, OrgUnitUpdateInfo[] userArr, long plantfromId)
        {
            bool returnValue = BatchAddOrgUnits(deptArr, userArr, plantfromId);
            return returnValue;
        }
    }
}
