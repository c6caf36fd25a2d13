/*
 * Declares a second organisation business-service contract whose members look up users by
 * department or role, post types and post holders, and in-charge types and holders, and build
 * org-unit trees. As with the API contract, only signatures and Transaction attributes are fixed
 * here; implementations supply behaviour, and no state or call order is imposed. Several members
 * take an array of CommonOrgObject or OrgUnit and return an array of the same type.
 */
namespace VALRELIO.Org.Services
{
    using System;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.Metadata.Common;

    /// <summary>
    /// Carries its own Business name string, distinct from the one on IOrgAPIService.
    /// </summary>
    [Generated]
    [Version("1.0.0.0")]
    [Business("VALRELIO.Org.OrgObject", MetadataRuntimeType.BusinessService)]
    public interface IOrgObjectService : IBusinessService
    {
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.QueryUser[] GetUserListByDeptId(long deptId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.User[] GetUserListByRoleId(long roleId);
        
        /// <summary>
        /// StrKey is capitalised, unlike the strKey parameters elsewhere; callers that use named
        /// arguments must match this spelling, and the same applies to PostTypeId below.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.PostType[] GetPostTypelist(string StrKey);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.PostType GetPostById(long postTypeId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.PostType GetPostByCode(string code);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.PostUserQuery[] GetPostUserByDeptAndPostId(long deptId, long PostTypeId);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.PostUserQuery[] GetPostUserByDeptCodeAndPostCode(string deptCode, string postTypeCode);
        
        /// <summary>
        /// The code variant is marked Required and the id variant Supported; both end with the
        /// includeChildPost switch.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.DeptQuery[] GetPostsByDeptCodeAndPostTypeCode(string deptCode, string postTypeCode, bool includeChildPost);
        
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.DeptQuery[] GetPostsByDeptIdAndPostTypeId(long deptId, long postTypeId, bool includeChildPost);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.InChargeType[] GetInChargeTypeList();
        
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.UserInChargeQuery[] GetUserByInChargeTypeIdAndDeptId(long inChargeTypeId, long deptId);
        
        [Generated]
        [Transaction(TransactionType.Supported)]
        VALRELIO.Org.Entities.UserInChargeQuery[] GetUserByInChargeTypeCodeAndDeptCode(string inChargeCode, string deptCode);
        
        /// <summary>
        /// Returns bare long ids rather than entities for the given department id.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        long[] GetCurrentDept(long deptId);
        
        /// <summary>
        /// Each of these three batch members maps an input array to an output array of the same
        /// type; the contract does not tie output length or order to the input, so results should
        /// not be matched to inputs by position.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.CommonOrgObject[] GetCommonOrgById(VALRELIO.Org.Entities.CommonOrgObject[] commonOrg);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.CommonOrgObject[] GetCommonOrgObjByComArr(VALRELIO.Org.Entities.CommonOrgObject[] commonOrg);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.OrgUnit[] GetOrgUnitListByOrgUnit(VALRELIO.Org.Entities.OrgUnit[] commonOrg);
        
        /// <summary>
        /// objId is a string and objtype an int, so one call shape can address different kinds of
        /// node. The four tree members differ in their trailing options: viewModel, authValidOnly
        /// and authCode appear only in the list forms, and includeMapOrg appears in
        /// GetChildOrgUnitNodes and GetOrgUnitChildList.
        /// </summary>
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.OrgUnit[] GetOrgUnitChildNodes(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost, bool onlyDeptUser);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.OrgUnit[] GetChildOrgUnitNodes(string objId, int objtype, bool IfLoadUser, bool includeDummyDept, bool includePost, bool onlyDeptUser, bool includeMapOrg);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.OrgUnit[] GetChildOrgUnitList(string objId, int objtype, string viewModel, bool includeDummyDept, bool includePost, bool onlyDeptUser, bool authValidOnly, string authCode);
        
        [Generated]
        [Transaction(TransactionType.Required)]
        VALRELIO.Org.Entities.OrgUnit[] GetOrgUnitChildList(string objId, int objtype, string viewModel, bool includeDummyDept, bool includePost, bool onlyDeptUser, bool authValidOnly, bool includeMapOrg, string authCode);
    }
}
