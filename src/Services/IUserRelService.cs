using System;
using VALRELIO.Runtime;
using VALRELIO.Auth.Permission.Caching;
namespace VALRELIO.Org.Services
{
	#region 服务 IUserRelService
	///<summary>
	///服务 IUserRelService
	///</summary>
	[Runtime.Core.Loaders.Business("VALRELIO.Org.UserRel", Runtime.Core.Loaders.MetadataRuntimeType.Service)]
	[Runtime.Core.Loaders.Generated]
	[Runtime.Core.Loaders.Version("1.0.0.0")]
	public interface IUserRelService : VALRELIO.Runtime.Biz.Service.IBaseEntityService<long,VALRELIO.Org.Entities.UserRel>
	{
	

        
        /// <summary>
		/// GetUserRelById
		/// </summary>
		/// <param name="UserRelId">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetUserRelById
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.UserRel GetUserRelById(long UserRelId);			

        /// <summary>
        /// GetUserRelInCludePost
        /// </summary>
        /// <param name="userId">不缺省</param>
        /// <param name="deptId">不缺省</param>
        /// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Org.Entities.UserRel GetUserRelInCludePost(long userId, long deptId);	
			
			
        
        /// <summary>
		/// AddUserRel
		/// </summary>
		/// <param name="userRel">不缺省</param>
        /// <param name="createType">不缺省 为0时创建用户同时关联组织下所有岗位，为1时不关联组织下岗位</param>
		/// <returns></returns>
		/// 生成来自方法 AddUserRel
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser AddUserRel(VALRELIO.Org.Entities.UserRel userRel,int createType);


        /// <summary>
        /// AddUserBatch
        /// </summary>
        /// <param name="userRel">用户信息列表</param>
        /// <param name="userFlag">添加方式 1 按照页面选择部门，2按照toptree选择部门，3本部门主岗下兼岗用户</param>
        /// <param name="isUpdateRoleCache">是否刷新角色缓存</param>
        /// <returns>用户关系ID列表</returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.ToDo)]
        [Runtime.Core.Loaders.Generated]
        string AddUserBatch(VALRELIO.Org.Entities.UserRel[] userRel, int userFlag, bool isUpdateRoleCache);		
		
		
        
        /// <summary>
		/// RemoveUserRel
		/// </summary>
		/// <param name="userRelId">不缺省</param>
        /// <param name="onlyDelPost">缺省 </param>
		/// <returns></returns>
		/// 生成来自方法 RemoveUserRel
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
		int RemoveUserRel(long[] userRelId, bool onlyDelPost);	
		
		        
        
        /// <summary>
		/// RemoveUser
		/// </summary>
		/// <param name="userId">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 RemoveUser
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int RemoveUser(long userId);	
        
         /// <summary>
		/// RemoveUsers
		/// </summary>
		/// <param name="userId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
        int RemoveUsers(long[] userId);	
		
		        
        
        /// <summary>
		/// GetUserRelsByDeptId
		/// </summary>
		/// <param name="deptId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetUserRelsByDeptId(long deptId);	
		
		        
        
        /// <summary>
		/// GetUserRelsByDeptCode
		/// </summary>
		/// <param name="deptCode">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetUserRelsByDeptCode(string deptCode);
		
		        
        
        /// <summary>
		/// GetUserRelsByPostId
		/// </summary>
		/// <param name="postId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetUserRelsByPostId(long postId);
		
		        
        
        /// <summary>
		/// AddUserRelsToDepts
		/// </summary>
		/// <param name="userRelArray">不缺省</param>
		/// <param name="deptArray">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 AddUserRelsToDepts
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
		int AddUserRelsToDepts(long[] userRelArray,long[] deptArray);	
		
		        
        
        /// <summary>
		/// GetUsers
		/// </summary>
		/// <param name="strKey">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetUsers
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.User[] GetUsers(string strKey);	
		
		        
        
        /// <summary>
		/// GetQueryUsersPage
		/// </summary>
		/// <param name="strkey">缺省</param>
		/// <param name="pageSize">缺省</param>
		/// <param name="pageIndex">缺省</param>
		/// <param name="isCount">缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetQueryUsersPage
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Runtime.Biz.Service.IPagedList GetQueryUsersPage(string strkey,int pageSize,int pageIndex,bool isCount,bool isMainrel);	
		
		        


        /// <summary>
        /// GetQueryUserListPage
        /// </summary>
        /// <param name="criteria">缺省</param>
        /// <param name="pageIndex">缺省</param>
        /// <param name="pageSize">缺省</param>
        /// <param name="isCount">缺省</param>
        /// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Runtime.Biz.Service.IPagedList GetQueryUserListPage(VALRELIO.Runtime.Biz.Query.Criteria criteria, string strkey, int pageSize, int pageIndex, bool isCount, bool isMainRel, bool includeMapOrg,AuthKey authKey);

		        
        
        /// <summary>
		/// GetQueryUserByDeptIdPage
		/// </summary>
		/// <param name="DeptId">缺省</param>
		/// <param name="pageSize">缺省</param>
		/// <param name="pageIndex">缺省</param>
		/// <param name="isCount">缺省</param>
		/// <param name="orgUserType">缺省</param>
		/// <param name="includeChildUser">缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetUserByDeptIdPage
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Runtime.Biz.Service.IPagedList GetQueryUserByDeptIdPage(long DeptId,int pageSize,int pageIndex,bool isCount,int orgUserType,bool includeChildUser);	
		
		        
        
        /// <summary>
		/// UpdateUserRel
		/// </summary>
		/// <param name="userRel">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 UpdateUserRel
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser UpdateUserRel(VALRELIO.Org.Entities.UserRel userRel);


        /// <summary>
        ///UpdateDeptUserRel
        /// </summary>
        /// <param name="userRel">不缺省</param>
        /// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Org.Entities.QueryUser UpdateDeptUserRel(VALRELIO.Org.Entities.UserRel userRel);		
		
		
        
        /// <summary>
		/// GetQueryUserByUserId
		/// </summary>
		/// <param name="userId">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetQueryUserByUserId
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetQueryUserByUserId(long userId);	
		
		        
        /// <summary>
		/// GetUserRelsByUserId
		/// </summary>
		/// <param name="userId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.UserRel[] GetUserRelsByUserId(long userId);	
		
		        
        
        /// <summary>
		/// GetQueryUserByUserCode
		/// </summary>
		/// <param name="userCode">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetQueryUserByUserCode
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[]  GetQueryUserByUserCode(string userCode);	
		
		        
        
        /// <summary>
		/// GetUsersByDeptId
		/// </summary>
		/// <param name="deptId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetUsersByDeptId(long deptId);

        
        /// <summary>
		/// GetUsersInDept
		/// </summary>
		/// <param name="deptId">不缺省</param>
		/// <param name="includeChildDepts"></param>
		/// <param name="includeParttimeUsers"></param>
		/// <param name="includeMappingUsers"></param>
		/// <returns></returns>
		/// 生成来自方法 GetUsersInDept
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetUsersInDept(long deptId,bool includeChildDepts,bool includeParttimeUsers,bool includeMappingUsers);	
		
		        
        
        /// <summary>
		/// GetUserRelatedDepts
		/// </summary>
		/// <param name="userId">不缺省</param>
		/// <param name="includeParttimeRelation">不缺省</param>
		/// <param name="includeAllLevelDepts">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.UserRelateDeptQuery[] GetUserRelatedDepts(long userId,bool includeParttimeRelation,bool includeAllLevelDepts);	
		
		        
        
        /// <summary>
		/// SetUserRelMainDept
		/// </summary>
		/// <param name="userRelId">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 SetUserRelMainDept
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int SetUserRelMainDept(long[] userRelId);	
	    
	    		        
        
        /// <summary>
		/// GetUsersByDeptIdOrPostId
		/// </summary>
		/// <param name="objId">不缺省</param>
		/// <param name="includeChildUser">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetUsersByDeptIdOrPostId
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetUsersByDeptIdOrPostId(long objId,bool includeChildUser);	
		
		        
        
        /// <summary>
		/// GetUsersByDeptCode
		/// </summary>
		/// <param name="deptCode">不缺省</param>
		/// <param name="includeChildUser">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetUsersByDeptCode
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetUsersByDeptCode(string deptCode,bool includeChildUser);
		
		        
        
        /// <summary>
		/// GetQueryUserByUserIdAndDepId
		/// </summary>
		/// <param name="deptid">不缺省</param>
		/// <param name="userId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser GetQueryUserByUserIdAndDepId(long deptid,long userId);
		
		        
        
        /// <summary>
		/// GetQueryUserByUserCodeAndDeptCode
		/// </summary>
		/// <param name="deptCode">不缺省</param>
		/// <param name="userCode">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetQueryUserByUserCodeAndDeptCode
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser GetQueryUserByUserCodeAndDeptCode(string deptCode,string userCode);	
		
		        
        
        /// <summary>
		/// GetLeaderDetsByUserId
		/// </summary>
		/// <param name="userId">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetLeaderDetsByUserId
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.Dept[] GetLeaderDetsByUserId(long userId);	
		
		        
        
        /// <summary>
		/// GetDeptLeadersByDeptId
		/// </summary>
		/// <param name="deptId">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetDeptLeadersByDeptId
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetDeptLeadersByDeptId(long deptId);
		
		        
        
        /// <summary>
		/// GetDeptLeadersByDeptCode
		/// </summary>
		/// <param name="deptCode">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetDeptLeadersByDeptCode(string deptCode);	
		
		        
        
        
        /// <summary>
		/// DeleteUsersByDeptId
		/// </summary>
		/// <param name="deptId">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 DeleteUsersByDeptId
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int DeleteUsersByDeptId(long deptId);	
		
		        
        
        /// <summary>
		/// GetMaxUserOrder
		/// </summary>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		int GetMaxUserOrder();	
		
		        
        
        /// <summary>
		/// IsContainsUserCode
		/// </summary>
		/// <param name="userId">不缺省</param>
		/// <param name="userCode">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 IsContainsUserCode
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		int IsContainsUserCode(long userId,string userCode);	
		
		        
        
        /// <summary>
		/// SetUserRelIsLeader
		/// </summary>
		/// <param name="userRelId">不缺省</param>
		/// <param name="isLeader">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 SetUserRelIsLeader
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int SetUserRelIsLeader(long[] userRelId,bool isLeader);	
		
		        
        /// <summary>
		/// ChangeUsersMainDept
		/// </summary>
		/// <param name="userRelIds">不缺省</param>
		/// <param name="deptId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int ChangeUsersMainDept(long[] userRelIds,long deptId);	
		
		        
        
        /// <summary>
		/// ChangeDeptByDeptIdAndUserId
		/// </summary>
		/// <param name="userRelIds">不缺省</param>
		/// <param name="deptId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int ChangeDeptByDeptIdAndUserId(VALRELIO.Org.Entities.QueryUser[] userRelIds, long deptId);
		
        
        
        /// <summary>
		/// GetUserRelByUserId
		/// </summary>
		/// <param name="userId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.UserRel GetUserRelByUserId(long userId);	
		
		        
        
        /// <summary>
		/// 通过用户ID及部门ID获取用户关系
		/// </summary>
		/// <param name="userId">不缺省</param>
		/// <param name="deptId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.UserRel GetUserRelByUserIdAndDeptId(long userId,long deptId);	
		
        /// <summary>
        /// GetQueryUsersByStr
        /// </summary>
        /// <param name="strkey">缺省</param>
        /// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Org.Entities.QueryUser[] GetQueryUsersByStr(string strkey, bool isMainrel);

        
        /// <summary>
		/// RemoveUsersFromPost
		/// </summary>
		/// <param name="userRelId">不缺省</param>
		/// <returns></returns>
		/// 生成来自方法 RemoveUsersFromPost
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		int RemoveUsersFromPost(long[] userRelId);	
		
		        
        
        /// <summary>
		/// GetCurrentUserId
		/// </summary>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		long GetCurrentUserId();	
		
		        
        
        /// <summary>
		/// GetCurrentUserRelIds
		/// </summary>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		long[] GetCurrentUserRelIds();	
		
		        
        
        /// <summary>
		/// GetCurrentDeptIds
		/// </summary>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		long[] GetCurrentDeptIds();	
		
		        
        
        /// <summary>
		/// GetPostQueryUsersByDeptId
		/// </summary>
		/// <param name="deptId">不缺省</param>
		/// <param name="userId">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser[] GetPostQueryUsersByDeptId(long deptId,long userId);	
		
		        
        
        /// <summary>
		/// AddUserToUserRel
		/// </summary>
		/// <param name="user">不缺省</param>
		/// <param name="dept">不缺省</param>
		/// <returns></returns>
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Create)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.UserRel AddUserToUserRel(VALRELIO.Org.Entities.User user,VALRELIO.Org.Entities.Dept dept,int IsMainRel,int relType,bool isLeader,bool isBlongePost,bool isUpdateRoleCache);


        /// <summary>
        /// GetQuerUserListBydeptId
        /// </summary>
        /// <param name="criteria">不缺省</param>
        /// <param name="includeParttimeUsers">缺省</param>
        /// <param name="includeMappingUsers">缺省</param>
        /// <param name="includePostUser">缺省</param>
        /// <param name="authKey">缺省</param>
        /// <returns></returns>
        /// 生成来自方法 GetQuerUserListBydeptId
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
        [Runtime.Core.Loaders.Generated]
        VALRELIO.Org.Entities.QueryUser[] GetQuerUserListBydeptId(VALRELIO.Runtime.Biz.Query.Criteria criteria, bool includeParttimeUsers, bool includeMappingUsers, bool includePostUser, AuthKey authKey);

        
        /// <summary>
		/// GetMapQueryUser
		/// </summary>
		/// <param name="sourceUserId">缺省</param>
		/// <param name="sourceDeptId">缺省</param>
		/// <param name="platformId">缺省</param>
		/// <returns></returns>
		/// 生成来自方法 GetMapQueryUser
        [Runtime.Biz.Service.Transaction(Runtime.Metadata.Common.TransactionType.Complex)]
		[Runtime.Core.Loaders.Generated]
		VALRELIO.Org.Entities.QueryUser GetMapQueryUser(long sourceUserId,long sourceDeptId,long platformId);	
		
		        
		
    }
	#endregion // End Of Service IUserRelService

}
