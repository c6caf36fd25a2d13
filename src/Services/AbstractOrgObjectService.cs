/*
 * Declares an abstract organisation service that meets IOrgObjectService by explicit interface
 * members, each forwarding to a protected abstract method of the same name and parameters. A
 * caller holding the interface reaches the explicit member, which passes every argument through
 * unchanged and returns the subclass's result as is, with no checks, caching or conversion. A
 * concrete subclass must override every abstract lookup: users by department or role, post types,
 * posts and post holders, in-charge types, and org-unit trees. The class also reports a fixed
 * metadata name to the base service through GetMetadataName.
 */
namespace VALRELIO.Org.Services
{
	using System;
	using VALRELIO.Runtime.Biz.Service;
	using VALRELIO.Runtime.DataObject;
    using VALRELIO.Runtime.Core.Loaders;
	using VALRELIO.Org.Entities;

	/// <summary>
	///  The abstract class for the OrgObjectService service.
	/// </summary>
	[Generated]
	[VersionAttribute("1.0.0.0")]
	public abstract class AbstractOrgObjectService : VALRELIOService, IOrgObjectService
	{
		/// <summary>
		/// Fixed metadata name handed to the base service; it is a const, so its value is compiled
		/// into any code that reads it.
		/// </summary>
		protected const string METADATA_NAME = "VALRELIO.Org.OrgObject";
		
		/// <summary>
		/// Each abstract member below is the real work a subclass supplies; the explicit interface
		/// member of the same name only relays to it.
		/// </summary>
		[Generated]
		protected abstract QueryUser[] GetUserListByDeptId(long deptId);
		
		[Generated]
		protected abstract User[] GetUserListByRoleId(long roleId);
		
		[Generated]
		protected abstract PostType[] GetPostTypelist(string StrKey);
		
		[Generated]
		protected abstract PostType GetPostById(long postTypeId);
		
		[Generated]
		protected abstract PostType GetPostByCode(string code);
		
		[Generated]
		protected abstract PostUserQuery[] GetPostUserByDeptAndPostId(long deptId,long PostTypeId);
		
		[Generated]
		protected abstract PostUserQuery[] GetPostUserByDeptCodeAndPostCode(string deptCode,string postTypeCode);
		
		[Generated]
		protected abstract DeptQuery[] GetPostsByDeptCodeAndPostTypeCode(string deptCode,string postTypeCode,bool includeChildPost);
		
		[Generated]
		protected abstract DeptQuery[] GetPostsByDeptIdAndPostTypeId(long deptId,long postTypeId,bool includeChildPost);
		
		[Generated]
		protected abstract InChargeType[] GetInChargeTypeList();
		
		[Generated]
		protected abstract UserInChargeQuery[] GetUserByInChargeTypeIdAndDeptId(long inChargeTypeId,long deptId);
		
		[Generated]
		protected abstract UserInChargeQuery[] GetUserByInChargeTypeCodeAndDeptCode(string inChargeCode,string deptCode);
		
		/// <summary>
		/// Takes a single department id and returns an array of ids.
		/// </summary>
		[Generated]
		protected abstract long[] GetCurrentDept(long deptId);
		
		/// <summary>
		/// Both CommonOrgObject lookups take an array of objects and return an array, so a subclass
		/// decides how input items map to output items.
		/// </summary>
		[Generated]
		protected abstract CommonOrgObject[] GetCommonOrgById(CommonOrgObject[] commonOrg);
		
		[Generated]
		protected abstract CommonOrgObject[] GetCommonOrgObjByComArr(CommonOrgObject[] commonOrg);
		
		[Generated]
		protected abstract OrgUnit[] GetOrgUnitListByOrgUnit(OrgUnit[] commonOrg);
		
		/// <summary>
		/// The org-unit tree queries are layered: GetChildOrgUnitNodes takes the same six arguments
		/// as GetOrgUnitChildNodes plus includeMapOrg at the end.
		/// </summary>
		[Generated]
		protected abstract OrgUnit[] GetOrgUnitChildNodes(String objId,Int32 objtype,bool IfLoadUser,bool includeDummyDept,bool includePost,bool onlyDeptUser);
		
		[Generated]
		protected abstract OrgUnit[] GetChildOrgUnitNodes(String objId,Int32 objtype,bool IfLoadUser,bool includeDummyDept,bool includePost,bool onlyDeptUser,bool includeMapOrg);
		
		/// <summary>
		/// GetOrgUnitChildList repeats these eight parameters but inserts includeMapOrg before
		/// authCode, so the two signatures differ in the middle, not only at the end.
		/// </summary>
		[Generated]
		protected abstract OrgUnit[] GetChildOrgUnitList(string objId,int objtype,string viewModel,bool includeDummyDept,bool includePost,bool onlyDeptUser,bool authValidOnly,string authCode);
		
		[Generated]
		protected abstract OrgUnit[] GetOrgUnitChildList(string objId,int objtype,string viewModel,bool includeDummyDept,bool includePost,bool onlyDeptUser,bool authValidOnly,bool includeMapOrg,string authCode);

		/// <summary>
		/// Overrides the base hook so the base service sees METADATA_NAME for this service.
		/// </summary>
		protected override string GetMetadataName()
		{
			return METADATA_NAME;
		}

		/// <summary>
		/// Explicit interface members can't be called by their simple name, so the unqualified call
		/// inside resolves to the protected abstract method and does not recurse.
		/// </summary>
		[Generated]
		QueryUser[] IOrgObjectService.GetUserListByDeptId(long deptId)
		{
			// A null argument or null result passes straight through; any checking is left to the
			// subclass.
			QueryUser[] returnValue = GetUserListByDeptId(deptId);
			return returnValue;
		}

		[Generated]
		User[] IOrgObjectService.GetUserListByRoleId(long roleId)
		{
			User[] returnValue = GetUserListByRoleId(roleId);
			return returnValue;
		}

		[Generated]
		PostType[] IOrgObjectService.GetPostTypelist(string StrKey)
		{
			PostType[] returnValue = GetPostTypelist(StrKey);
			return returnValue;
		}

		[Generated]
		PostType IOrgObjectService.GetPostById(long postTypeId)
		{
			PostType returnValue = GetPostById(postTypeId);
			return returnValue;
		}

		[Generated]
		PostType IOrgObjectService.GetPostByCode(string code)
		{
			PostType returnValue = GetPostByCode(code);
			return returnValue;
		}

		[Generated]
		PostUserQuery[] IOrgObjectService.GetPostUserByDeptAndPostId(long deptId,long PostTypeId)
		{
			// Arguments go across in the same order as declared; both ids here are long, so
			// swapping them in either signature would still compile but query the wrong pair.
			PostUserQuery[] returnValue = GetPostUserByDeptAndPostId(deptId,PostTypeId);
			return returnValue;
		}

		[Generated]
		PostUserQuery[] IOrgObjectService.GetPostUserByDeptCodeAndPostCode(string deptCode,string postTypeCode)
		{
			PostUserQuery[] returnValue = GetPostUserByDeptCodeAndPostCode(deptCode,postTypeCode);
			return returnValue;
		}

		[Generated]
		DeptQuery[] IOrgObjectService.GetPostsByDeptCodeAndPostTypeCode(string deptCode,string postTypeCode,bool includeChildPost)
		{
			// deptCode and postTypeCode are both strings, so their order must match between the
			// interface and the abstract method or the lookup silently exchanges them.
			DeptQuery[] returnValue = GetPostsByDeptCodeAndPostTypeCode(deptCode,postTypeCode,includeChildPost);
			return returnValue;
		}

		[Generated]
		DeptQuery[] IOrgObjectService.GetPostsByDeptIdAndPostTypeId(long deptId,long postTypeId,bool includeChildPost)
		{
			DeptQuery[] returnValue = GetPostsByDeptIdAndPostTypeId(deptId,postTypeId,includeChildPost);
			return returnValue;
		}

		[Generated]
		InChargeType[] IOrgObjectService.GetInChargeTypeList()
		{
			InChargeType[] returnValue = GetInChargeTypeList();
			return returnValue;
		}

		[Generated]
		UserInChargeQuery[] IOrgObjectService.GetUserByInChargeTypeIdAndDeptId(long inChargeTypeId,long deptId)
		{
			// Same hazard with two longs: a call with inChargeTypeId 3 and deptId 10 must reach
			// the subclass as (3, 10), which holds only while both signatures keep this order.
			UserInChargeQuery[] returnValue = GetUserByInChargeTypeIdAndDeptId(inChargeTypeId,deptId);
			return returnValue;
		}

		[Generated]
		UserInChargeQuery[] IOrgObjectService.GetUserByInChargeTypeCodeAndDeptCode(string inChargeCode,string deptCode)
		{
			UserInChargeQuery[] returnValue = GetUserByInChargeTypeCodeAndDeptCode(inChargeCode,deptCode);
			return returnValue;
		}

		/// <summary>
		/// Returns the subclass's array as is, so the caller receives the same array instance the
		/// subclass built.
		/// </summary>
		[Generated]
		long[] IOrgObjectService.GetCurrentDept(long deptId)
		{
			long[] returnValue = GetCurrentDept(deptId);
			return returnValue;
		}

		[Generated]
		CommonOrgObject[] IOrgObjectService.GetCommonOrgById(CommonOrgObject[] commonOrg)
		{
			CommonOrgObject[] returnValue = GetCommonOrgById(commonOrg);
			return returnValue;
		}

		[Generated]
		CommonOrgObject[] IOrgObjectService.GetCommonOrgObjByComArr(CommonOrgObject[] commonOrg)
		{
			CommonOrgObject[] returnValue = GetCommonOrgObjByComArr(commonOrg);
			return returnValue;
		}

		[Generated]
		OrgUnit[] IOrgObjectService.GetOrgUnitListByOrgUnit(OrgUnit[] commonOrg)
		{
			OrgUnit[] returnValue = GetOrgUnitListByOrgUnit(commonOrg);
			return returnValue;
		}

		[Generated]
		OrgUnit[] IOrgObjectService.GetOrgUnitChildNodes(String objId,Int32 objtype,bool IfLoadUser,bool includeDummyDept,bool includePost,bool onlyDeptUser)
		{
			// Six arguments relay in order: objId, objtype, then the four bool flags, each flag
			// landing in the same position on the abstract method.
			OrgUnit[] returnValue = GetOrgUnitChildNodes(objId,objtype,IfLoadUser,includeDummyDept,includePost,onlyDeptUser);
			return returnValue;
		}

		[Generated]
		OrgUnit[] IOrgObjectService.GetChildOrgUnitNodes(String objId,Int32 objtype,bool IfLoadUser,bool includeDummyDept,bool includePost,bool onlyDeptUser,bool includeMapOrg)
		{
			OrgUnit[] returnValue = GetChildOrgUnitNodes(objId,objtype,IfLoadUser,includeDummyDept,includePost,onlyDeptUser,includeMapOrg);
			return returnValue;
		}

		[Generated]
		OrgUnit[] IOrgObjectService.GetChildOrgUnitList(string objId,int objtype,string viewModel,bool includeDummyDept,bool includePost,bool onlyDeptUser,bool authValidOnly,string authCode)
		{
			OrgUnit[] returnValue = GetChildOrgUnitList(objId,objtype,viewModel,includeDummyDept,includePost,onlyDeptUser,authValidOnly,authCode);
			return returnValue;
		}

		[Generated]
		OrgUnit[] IOrgObjectService.GetOrgUnitChildList(string objId,int objtype,string viewModel,bool includeDummyDept,bool includePost,bool onlyDeptUser,bool authValidOnly,bool includeMapOrg,string authCode)
		{
			// Nine arguments relay with includeMapOrg in eighth place and authCode last, matching
			// the abstract GetOrgUnitChildList.
			OrgUnit[] returnValue = GetOrgUnitChildList(objId,objtype,viewModel,includeDummyDept,includePost,onlyDeptUser,authValidOnly,includeMapOrg,authCode);
			return returnValue;
		}
	}
}
