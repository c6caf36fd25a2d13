/*
 * Manages roles in an organization model: it validates and saves role records, answers lookup
 * queries, and maintains a role membership cache in the T_ORG_ROLE_CACHE_DEPT and
 * T_ORG_ROLE_CACHE_USER tables. Creating or updating a role writes its directly chosen members and
 * its attribute rules through an entity session. It then builds SQL texts that select the matching
 * departments and users, runs them to fill the cache tables, and stores the texts on the role as
 * DeptSqlSegment, PostSqlSegment and UserSqlSegment. The rebuild methods later replay those stored
 * texts, so the cache can be refreshed without rereading the role definition. CacheState ties the
 * steps together: a reader rebuilds a role it finds at 0, and a rebuilder sets the state to 2
 * before its work and to 1 after it.
 */
#pragma warning disable 1591

namespace VALRELIO.Org.Services
{
    using System;
	using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
	using VALRELIO.Runtime.Core.Loaders;
    using VALRELIO.Runtime.Metadata.Model;
    using VALRELIO.Runtime.Metadata.Model.Entity;
    using VALRELIO.Runtime.DataObject;
    using VALRELIO.Runtime.DataObject.Entity;
    using VALRELIO.Runtime.DataService;
	using VALRELIO.Runtime.EntityService.Entity;
    using VALRELIO.Runtime.EntityService;
    using VALRELIO.Runtime.EntityService.Conditions;
    using VALRELIO.Runtime.EntityService.Query;
    using VALRELIO.Runtime.Biz;
    using VALRELIO.Runtime.Biz.Service;
    using VALRELIO.Runtime.Biz.Query;
	using VALRELIO.Org.Utils;
	using VALRELIO.Org.Entities;
	

    [Business("VALRELIO.Org.Role", MetadataRuntimeType.Business)]
    public class RoleService : AbstractRoleService
    {
        protected RoleService() : base("VALRELIO.Org.Role")
        {
        }

        /// <summary>
        /// Allows a derived service to run this logic against another entity name.
        /// </summary>
        protected RoleService(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// Loads a role by id. When IncludeInstances is 1, it fills RoleInstances from the cache
        /// tables through GetRoleDirectMembers, so callers editing the role get back its directly
        /// chosen departments and users in the shape SaveRoleMembsers reads. A role whose
        /// CacheState is 0 is rebuilt before it is returned, so this read can run several SQL
        /// inserts.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.Role GetRoleById(
            long roleId)
        {   
		
			VALRELIO.Org.Entities.Role entity = base.GetEntity(roleId);
			if(entity.IncludeInstances == 1)
			{
				// Each returned object already carries objtype, subtype and includeChild, which
				// CreateRole and UpdateRole later pass back into SaveRoleMembsers unchanged.
				CommonOrgObject[] directs = GetRoleDirectMembers(entity.RoleId);
				if(directs != null && directs.Length > 0)
				{
					foreach(CommonOrgObject direct in directs)
					{
						entity.RoleInstances.Add(direct);
					}
				}
			}
			
			//从未生成过缓存，系统升级后,没有生成缓存界面不提示缓存正在生成
			if(entity.CacheState == 0)
			{
				// Called without first setting CacheState to 2. UpdateRoleCacheByRole therefore
				// reloads the role, still finds 0, sets it to 2 and rebuilds a second time before
				// ending at 1.
				UpdateRoleCacheByRole(entity);
			}
			
            return entity;
        }
        
        /// <summary>
        /// Finds one role in RoleState.Normal whose Code equals the given value, using the query
        /// named default on this entity's metadata.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.Role GetRoleByCode(
            string roleCode)
        {   
		
			VALRELIO.Runtime.EntityService.Conditions.Condition condition = Condition.Equal("State", RoleState.Normal) & Condition.Equal("Code", roleCode);
            
			VALRELIO.Runtime.EntityService.Query.IEntityQuery query = (VALRELIO.Runtime.EntityService.Query.IEntityQuery)QueryFactory.Create(METADATA_NAME, "default");
				
			query.AddCondition(condition);
			
			return (VALRELIO.Org.Entities.Role)EntityServiceUtils.SelectEntity<VALRELIO.Org.Entities.Role>(DataSourceName,query);
        }
        
        /// <summary>
        /// Goes through GetRoleById, so reading the member text can load the instances and rebuild
        /// the cache as a side effect. The text returned is the serialized RoleDefine stored by
        /// CreateRole or UpdateRole.
        /// </summary>
        [Generated]
        protected override string GetRoleMemberTextByRoleId(
            long roleId)
        {   
		
			VALRELIO.Org.Entities.Role entity = GetRoleById(roleId);
			
            return entity.MemberDefine; 
        }
        
        /// <summary>
        /// Collects the department business types, department level types, post types and function
        /// types, each read with an empty Criteria, into one RoleConditions object for choosing
        /// role attributes. A service that returns null leaves its list empty.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.RoleConditions GetRoleConditions()
        {   
		
			IList<VALRELIO.Org.Entities.DeptBizType> deptBizTypeList = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Org.Services.IDeptBizTypeService>().GetEntityList(new Criteria());

            IList<VALRELIO.Org.Entities.DeptLevelType> deptLevelTypeList = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Org.Services.IDeptLevelTypeService>().GetEntityList(new Criteria());

            IList<VALRELIO.Org.Entities.PostType> postTypeList = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Org.Services.IPostTypeService>().GetEntityList(new Criteria());

            IList<VALRELIO.Org.Entities.FunctionType> functionTypeList = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Org.Services.IFunctionTypeService>().GetEntityList(new Criteria());
            
			VALRELIO.Org.Entities.RoleConditions roleConditions = new RoleConditions();

            if (deptBizTypeList != null)
            {
                foreach (VALRELIO.Org.Entities.DeptBizType deptBizType in deptBizTypeList)
                {
					roleConditions.DeptBizTypes.Add(deptBizType);
                }
            }

            if (deptLevelTypeList != null)
            {
                foreach (VALRELIO.Org.Entities.DeptLevelType deptLevelType in deptLevelTypeList)
                {
                    roleConditions.DeptLevelTypes.Add(deptLevelType);
                }
            }

            if (postTypeList != null)
            {
                foreach (VALRELIO.Org.Entities.PostType postType in postTypeList)
                {
                    roleConditions.PostTypes.Add(postType);
                }
            }

            if (functionTypeList != null)
            {
                foreach (VALRELIO.Org.Entities.FunctionType functionType in functionTypeList)
                {
                    roleConditions.FunctionTypes.Add(functionType);
                }
            }
			
			return roleConditions;
        }
        
        /// <summary>
        /// Rebuilds the cache for each listed id in order. CacheState is set to 2 and saved first,
        /// so UpdateRoleCacheByRole finishes in a single pass and leaves the state at 1. Always
        /// returns 0, and an empty array does nothing.
        /// </summary>
        [Generated]
        protected override int UpdateRoleCacheMemberByRoleIds(
            long[] roleIds)
        {   
			Role entity;
			
			foreach(long roleId in roleIds)
			{
				entity = this.GetEntity(roleId);
				entity.CacheState = 2;
				this.SaveChanges(entity);
				UpdateRoleCacheByRole(entity);
			}
			
            return 0; 
        }
        
        /// <summary>
        /// Lists roles in RoleState.Normal that are not flagged AuthValidOnly, sorted by name and
        /// optionally narrowed by a search key.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.Role[] GetRolesByStr(
            string strKey)
        {   
		
			IList<Role> list = null;

			Filter filter = Filter.Equal("State", RoleState.Normal) & Filter.Equal("AuthValidOnly",false);

            if (!string.IsNullOrEmpty(strKey))
            {
                // Name matches the key anywhere, while Code, PinYin and JianPin use MatchMode.End.
                // The key is upper-cased for the spelling fields because CreateRole and UpdateRole
                // store them upper-cased, so a key of "ab" is compared as "AB".
                filter = filter & (Filter.Like("Name", strKey, MatchMode.Anywhere) | Filter.Like("Code", strKey, MatchMode.End) | Filter.Like("PinYin", strKey.ToUpper(), MatchMode.End) | Filter.Like("JianPin", strKey.ToUpper(), MatchMode.End));
            }
						
			Criteria c = new Criteria().SetFilter(filter).AddSortsAsc("Name");
			
			list = this.GetEntityList(c);
			
			return list.ToArray();
        }
        
        /// <summary>
        /// Validates and inserts a new role. The checks run in this order: name present, name
        /// unique within the group, code present, code unique. The first failure throws
        /// OrgOptException carrying either the entity alias or the offending value.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.Role CreateRole(
            VALRELIO.Org.Entities.Role role)
        {   
	
			String metaName;
			
			if(string.IsNullOrEmpty(role.Name))
            {
				metaName = MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias.ToString();
                // The metadata alias of the entity is passed so the message names the entity type.
                throw new OrgOptException(OrgOptException.NOT_NULL_NAME, new Object[] { metaName });
            }
			
			// Passing -1 as the id to exclude means no existing role is skipped, because
			// IsExitsRoleName adds its exclusion only for ids above zero.
			if(this.IsExitsRoleName(role.RoleGroup.RoleGroupId, role.Name,-1))
			{
                throw new OrgOptException(OrgOptException.EXIST_SAME_ROLE, new Object[] { role.Name });
			}
			
			if(string.IsNullOrEmpty(role.Code))
            {
				metaName = MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias.ToString();
                throw new OrgOptException(OrgOptException.NOT_NULL_CODE,  new Object[] { metaName });
            }
			
			if(this.IsExitsRoleCode(role.Code,null))
			{
                throw new OrgOptException(OrgOptException.EXIST_SAME_ROLE_CODE, new Object[] { role.Code });
			}
			
			// Missing spelling fields are derived from the name and upper-cased, which the search
			// methods rely on.
			if(string.IsNullOrEmpty(role.PinYin))
            {
				role.PinYin = SpellCodeHelper.GetAllPYLetters(role.Name).ToUpper();
            }
			
			if(string.IsNullOrEmpty(role.JianPin))
            {
				role.JianPin = SpellCodeHelper.GetFirstPYLetter(role.Name).ToUpper();
            }
			
			IRoleGroupService iroleGroupService = ServiceFactory.GetService<IRoleGroupService>();
			
			// The group is read twice: the role's own group gives FullRoleGroupId, and that
			// group's RootRoleGroupId gives the root group stored on the role.
			RoleGroup roleGroup = iroleGroupService.GetEntity(role.RoleGroup.RoleGroupId);

			RoleGroup rootRoleGroup = iroleGroupService.GetEntity(roleGroup.RootRoleGroupId);
			
			role.State = RoleState.Normal;
			role.RootRoleGroup = rootRoleGroup;
			role.CreateTime = DateTime.Now;
			role.LastUpdateTime = DateTime.Now;
			// FullGroupId copies the group's path, which GetRolesPage matches by prefix when
			// subgroups are included.
			role.FullGroupId = roleGroup.FullRoleGroupId;
			// A new role starts with CacheState 1 because SaveRoleMembsers builds its cache right
			// away below.
			role.CacheState = 1;
			
			if(role.RoleDefine != null)
			{
				// The serialized definition is kept as MemberDefine so GetRoleMemberTextByRoleId
				// can return it later.
				role.MemberDefine = role.RoleDefine.Serialize();
			}
			
			// The insert must come first, because every cache and attribute row written by
			// SaveRoleMembsers uses role.RoleId.
			base.InsertEntity(role);
			
			// A role with none of the four include flags set gets no cache rows and no stored SQL
			// segments.
			if(role.IncludeInstances == 1 || role.IncludeDeptAttr == 1 || role.IncludePostAttr == 1 || role.IncludeUserAttr == 1)
			{
				this.SaveRoleMembsers(role);
			}

			return role;
        }
        
        /// <summary>
        /// Writes a role's membership in two phases. Phase one, inside an entity session, inserts
        /// the directly chosen departments and users as cache rows and the attribute rules as
        /// RoleAttr rows, building Filter objects along the way. Phase two turns those filters into
        /// SQL, fills the department cache, then fills the user cache from it, storing each SQL
        /// text on the role. The final SaveChanges persists those segments for later rebuilds.
        /// </summary>
        private void SaveRoleMembsers(VALRELIO.Org.Entities.Role role)
        {     
			// Holds the most recent department or post row count; a nonzero value later forces the
			// user cache to be built.
			int count=0;//role Dept cache  count
			
			RoleEditConditions conditions = role.RoleDefine;
			
			Filter deptFilter = null;
			Filter postFilter = null;
			Filter userFilter = null;

			List<long> deptIds = new List<long>();
			List<long> userIds = new List<long>();
			// Direct department rows get IsDirect 1 when the role has only instances, and 2 when
			// any attribute rule is on. The SQL below reads F_IS_DIRECT=2 rows as the set of
			// departments that the attribute rules are limited to.
			int isDirect=1;
            if (role.IncludeDeptAttr == 1 || role.IncludePostAttr == 1 || role.IncludeUserAttr == 1)
				isDirect = 2;
			
			using(IEntitySession sess = ObjectExtension.GetEntitySession(this.DataSourceName, true))
			{
				
				if(role.IncludeInstances == 1 && role.RoleInstances != null && role.RoleInstances.Count >0)
				{
					IDeptService deptService = ServiceFactory.GetService<IDeptService>();
					
					int insertCount=0;
					
					RoleCacheDept roleCacheDept=null;
					RoleCacheUser roleCacheUser=null;
					
					foreach(VALRELIO.Org.Entities.CommonOrgObject commonObject in role.RoleInstances)
					{
						// objtype 0 is a department; any other value is treated as a user
						// relation, mirroring how GetRoleDirectMembers builds these objects.
						if(commonObject.objtype == 0)
						{
							deptIds.Add(commonObject.id);
							roleCacheDept = new RoleCacheDept(){Role=new Role{RoleId=role.RoleId}
								,Dept=new Dept{DeptId=commonObject.id},IsBelongs=0,IsDirect=isDirect,InCludeChild=commonObject.includeChild ? 1 : 0
							};
							if(commonObject.subtype != null)
							{
								// subtype is parsed as an integer, so a non-numeric subtype throws
								// FormatException.
								roleCacheDept.NodeType = int.Parse(commonObject.subtype);
							}
							
							sess.Insert(roleCacheDept);
						}
						else
						{
							userIds.Add(commonObject.id);
							
							// The instance id is looked up as a UserRel, whose User and Dept fill
							// the cache row. Direct user rows always use IsDirect 1, whatever the
							// attribute rules are.
							UserRel userRel = ServiceFactory.GetService<IUserRelService>().GetEntity(commonObject.id);
							
							roleCacheUser = new RoleCacheUser(){Role=new Role{RoleId=role.RoleId}
								,UsrRel=userRel,User=userRel.User,Dept=userRel.Dept,IsBelongs=0,IsDirect=1};
							if(commonObject.subtype != null)
							{
								roleCacheUser.NodeType = int.Parse(commonObject.subtype);
							}
							sess.Insert(roleCacheUser);
						}

						insertCount++;
						
						// Flushes every 20 inserts. With 45 instances, the flushes happen after
						// the 20th and 40th inserts, and the flush after the loop writes the last
						// 5.
						if(insertCount % 20 ==0)
						{			
							sess.Flush();
						}
					}
					
					sess.Flush();
				}

				// Each department rule both narrows deptFilter and stores one RoleAttr row per id
				// in its comma-separated value. Attribute names other than LevelType and BizType
				// are ignored.
				if(role.IncludeDeptAttr == 1 && conditions.DeptCondition != null && conditions.DeptCondition.Count >0)
				{
					foreach(RoleAttr deptConditon in conditions.DeptCondition)
					{
						switch(deptConditon.Attr)
						{
							case "LevelType":
								// The same Value is read twice: once through
								// ObjectExtension.ConvertStringToLIst for the filter, and once
								// split on commas for the rows. "3,7" gives two RoleAttrLevelType
								// rows with ids 3 and 7, while "3,7," yields an empty piece that
								// long.Parse rejects with FormatException.
								List<long> levelTypeIds = ObjectExtension.ConvertStringToLIst(deptConditon.Value);
								
								deptFilter = deptFilter & Filter.In("LevelTypeId", levelTypeIds);

								string[] levelTypeStr = deptConditon.Value.Split(',');

								if(levelTypeStr!=null && levelTypeStr.Length>0)
								{
									foreach(string strVal in levelTypeStr)
									{
										RoleAttrLevelType roleAttrLevelType = new RoleAttrLevelType(){LevelTypeId=long.Parse(strVal),RoleId=role.RoleId};
										sess.Insert(roleAttrLevelType);
									}
								}
								break;
								
							case "BizType":
								List<long> bizTypeIds = ObjectExtension.ConvertStringToLIst(deptConditon.Value);
								
								deptFilter = deptFilter & Filter.In("BizTypeId", bizTypeIds);

								string[] bizTypeStr = deptConditon.Value.Split(',');

								if(bizTypeStr!=null && bizTypeStr.Length>0)
								{
									foreach(string strVal in bizTypeStr)
									{
										RoleAttrBizType roleAttrBizType = new RoleAttrBizType(){BizTypeId=long.Parse(strVal),RoleId=role.RoleId};
										sess.Insert(roleAttrBizType);
									}
								}
								break;
						}
					}
				}
				
				// PostType is the only post rule recognized; its ids feed postFilter and the
				// RoleAttrPostType rows in the same way.
				if(role.IncludePostAttr == 1 && conditions.PostCondition != null && conditions.PostCondition.Count >0)
				{
					foreach(RoleAttr postAttr in conditions.PostCondition)
					{
						switch(postAttr.Attr)
						{
							case "PostType":
								List<long> postTypeIds = ObjectExtension.ConvertStringToLIst(postAttr.Value);
								
								postFilter = postFilter & Filter.In("PostTypeId", postTypeIds);
								string[] postTypeStr = postAttr.Value.Split(',');
	
								if(postTypeStr!=null && postTypeStr.Length>0)
								{
									foreach(string strVal in postTypeStr)
									{
										RoleAttrPostType roleAttrPostType = new RoleAttrPostType(){PostTypeId=long.Parse(strVal),RoleId=role.RoleId};
										sess.Insert(roleAttrPostType);
									}
								}
								break;
						}
					}
				}
				
				if(role.IncludeUserAttr == 1 && conditions.UserCondition != null && conditions.UserCondition.Count >0)
				{
					foreach(RoleAttr userConditon in conditions.UserCondition)
					{
						switch(userConditon.Attr)
						{
							// FunctionType follows the same pattern as the department rules,
							// filtering on FunctionTypeId.
							case "FunctionType":
								List<long> funcationTypeIds = ObjectExtension.ConvertStringToLIst(userConditon.Value);
								
								userFilter = userFilter & Filter.In("FunctionTypeId", funcationTypeIds);

								string[] funcyionTypeStr = userConditon.Value.Split(',');

								if(funcyionTypeStr!=null && funcyionTypeStr.Length>0)
								{
									foreach(string strVal in funcyionTypeStr)
									{
										RoleAttrFunctionType roleAttrFunctionType = new RoleAttrFunctionType(){FunctionTypeId=long.Parse(strVal),RoleId=role.RoleId};
										sess.Insert(roleAttrFunctionType);
									}
								}
								break;
								
							case "Gender":
								// Value "0" selects Male for the filter and anything else selects
								// Female, while the stored UserSex is the parsed number itself, so
								// "0" stores 0 and "1" stores 1.
								Gender gender = Gender.Female;
								if(userConditon.Value.Equals("0"))
								{
									gender=Gender.Male;
								}
								
								userFilter = userFilter & Filter.Equal("UserSex", gender);
								
								RoleAttrUserSex roleAttrUserSex = new RoleAttrUserSex(){UserSex=int.Parse(userConditon.Value),RoleId=role.RoleId};
								sess.Insert(roleAttrUserSex);
								break;
								
							case "IsLeader":
								// The filter compares IsLeader with a boolean that is true only
								// for "1", while the stored row keeps the parsed integer.
								userFilter = userFilter & Filter.Equal("IsLeader", userConditon.Value.Equals("1"));
								
								var roleAttrIsLeader = new RoleAttrIsLeader(){IsLeader=int.Parse(userConditon.Value),RoleId=role.RoleId};
								
								sess.Insert(roleAttrIsLeader);
								
								break;
								
							case "IsMainRel":
								// The value is mapped before use: "1" becomes 0 and any other
								// value becomes 1, in both the filter and the stored
								// RoleAttrIsMainRel row.
								userFilter = userFilter & Filter.Equal("IsMainRel", userConditon.Value=="1" ? 0 : 1);
								
								var roleAttrIsMainRel = new RoleAttrIsMainRel(){IsMainRel=(userConditon.Value=="1" ? 0 : 1),RoleId=role.RoleId};
								
								sess.Insert(roleAttrIsMainRel);
								
								break;
						}
					}
				}

				// Sends the attribute rows and any remaining instance rows before the session is
				// disposed. Everything below runs through GSqlDataAccess rather than this session.
				sess.Flush();
			}
			
			//计算dept role between 用户
			
			if(deptFilter != null || postFilter != null)
			{	
				// Only departments in DeptState.Normal are eligible. The filter is rendered to SQL
				// text against the DeptQuery metadata.
				deptFilter = deptFilter & Filter.Equal("State",DeptState.Normal);
				
				Condition condition = deptFilter.ToCondition();
				
				string sql = condition.ToGSQLString(MetadataHelper.Instance.GetQueryEntityInfo("VALRELIO.Org.DeptQuery"));
				
				// When departments were chosen directly, attribute matches are limited to two
				// sets: those departments chosen with include-child 0, and all descendants, found
				// through T_ORG_DEPT_REL, of those chosen with include-child 1.
				if(deptIds!=null && deptIds.Count>0)
				{	
					sql = sql + "and Dept.F_DEPT_ID in(select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT where F_IS_DIRECT=2 and F_ROLE_ID="+ role.RoleId + " and F_IN_CLUDE_CHILD=0 union " +
					"select  DISTINCT F_DEPT_ID FROM T_ORG_DEPT_REL where F_PARENT_ID in(select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT where F_IS_DIRECT=2 and F_ROLE_ID="+ role.RoleId + " and F_IN_CLUDE_CHILD=1))";
				}
				//部门cache保存
				string sqlDept = "SELECT  Dept.F_DEPT_ID,"+ role.IncludeChild +" as incChild FROM T_ORG_DEPT AS Dept " +
				" LEFT OUTER JOIN T_ORG_DEPT_BIZ_TYPE_REL AS BizTypeRel ON Dept.F_DEPT_ID = BizTypeRel.F_DEPT_ID"+
				" LEFT OUTER JOIN T_ORG_DEPT_BIZ_TYPE AS BizType ON BizTypeRel.F_BIZ_TYPE_ID = BizType.F_ID"+
				" LEFT OUTER JOIN T_ORG_DEPT_LEVEL_TYPE_REL AS  LevelTypeRel ON Dept.F_DEPT_ID = LevelTypeRel.F_DEPT_ID" + 
				" LEFT OUTER JOIN T_ORG_DEPT_LEVEL_TYPE AS LevelType ON LevelTypeRel.F_LEVEL_TYPE_ID = LevelType.F_ID " +
				" inner join T_ORG_DEPT_REL on T_ORG_DEPT_REL.F_DEPT_ID = Dept.F_DEPT_ID " +
				" inner join T_ORG_ROLE_CACHE_DEPT on F_IS_DIRECT=2 and F_ROLE_ID="+role.RoleId+" and F_IN_CLUDE_CHILD=1 and F_PARENT_ID=T_ORG_ROLE_CACHE_DEPT.F_DEPT_ID " + 
				" where " +
				sql +
				" UNION " +
				" SELECT  Dept.F_DEPT_ID, 0 as incChild FROM T_ORG_DEPT AS Dept " + 
				" inner join T_ORG_ROLE_CACHE_DEPT on F_IS_DIRECT=2 and F_ROLE_ID="+role.RoleId+" and F_IN_CLUDE_CHILD=0 and Dept.F_DEPT_ID=T_ORG_ROLE_CACHE_DEPT.F_DEPT_ID " +
				" LEFT OUTER JOIN T_ORG_DEPT_BIZ_TYPE_REL AS BizTypeRel ON Dept.F_DEPT_ID = BizTypeRel.F_DEPT_ID " +
				" LEFT OUTER JOIN T_ORG_DEPT_BIZ_TYPE AS BizType ON BizTypeRel.F_BIZ_TYPE_ID = BizType.F_ID " +
				" LEFT OUTER JOIN T_ORG_DEPT_LEVEL_TYPE_REL AS  LevelTypeRel ON Dept.F_DEPT_ID = LevelTypeRel.F_DEPT_ID " +
				" LEFT OUTER JOIN T_ORG_DEPT_LEVEL_TYPE AS LevelType ON LevelTypeRel.F_LEVEL_TYPE_ID = LevelType.F_ID"+
				" where " +
				sql;

				// sqlDept is a union of two selects, both filtered by the department rule SQL. The
				// first takes descendants of include-child selections, tagged with
				// role.IncludeChild as incChild; the second takes the directly chosen departments
				// themselves, tagged 0. With post rules on, the branch below decides how
				// departments are cached; otherwise the else branch caches sqlDept as it is.
				if(postFilter != null && role.IncludePostAttr == 1)
				{	
					string postSql=string.Empty;
					// Post rules match only department nodes whose NodeType is Position and whose
					// state is normal.
					postFilter = postFilter & Filter.Equal("State",DeptState.Normal)
					& Filter.Equal("NodeType",DeptNodeType.Position);
					
					Condition postCondition = postFilter.ToCondition();
				
					string postFilterSql = postCondition.ToGSQLString(MetadataHelper.Instance.GetQueryEntityInfo("VALRELIO.Org.DeptQuery"));
				
					// When department rules are also on, the departments matched by sqlDept are
					// cached as belonging rows (F_IS_BELONGS 1), and positions are then searched
					// under them. Without department rules, positions are searched inside the
					// directly chosen departments.
					if(role.IncludeDeptAttr == 1)
					{
						role.DeptSqlSegment = sqlDept;
						count = GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + sqlDept + ")b", new DataParameter[0]).ToInteger(0);

						if(count>0)
						{
							// Ids for the batch are reserved from the named sequence for count
							// rows, and row_number adds 1 through count to idBase. If the call
							// yields 500 for a count of 3, idBase is 499 and the rows get ids 500,
							// 501 and 502.
							long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", count) - 1; 
						
							// Grouping by department with max(incChild) merges duplicates from the
							// union. A department found both as a chosen one (0) and as a
							// descendant (1) is cached once, with include-child 1. The leading
							// constants are F_IS_DIRECT 0, F_NODE_TYPE 0 and F_IS_BELONGS 1.
							string sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0,1,max(incChild),NULL," + role.RoleId +",a.F_DEPT_ID from(" +
							 sqlDept + ") as a group by a.F_DEPT_ID";

							sqlStr="insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_ROLE_ID,F_DEPT_ID) " +  sqlStr;
						
							GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
						}
						
						// A position qualifies when its parent node is a belonging department, or
						// a descendant of a belonging department cached with include-child 1.
						postSql = "SELECT DISTINCT Dept.F_DEPT_ID FROM T_ORG_DEPT AS Dept "+ 
						" LEFT OUTER JOIN T_ORG_POST_TYPE_REL AS PostTypeRel ON Dept.F_DEPT_ID = PostTypeRel.F_DEPT_ID "+
						" LEFT OUTER JOIN T_ORG_POST_TYPE AS PostType ON PostTypeRel.F_POST_TYPE_ID = PostType.F_ID Where "+ postFilterSql +
						"and Dept.F_PARENT_NODE_ID in (select  F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT where F_ROLE_ID="+role.RoleId+" and F_IS_BELONGS=1 and F_IN_CLUDE_CHILD=0 " + 
						"union select  F_DEPT_ID from T_ORG_DEPT_REL where F_PARENT_ID in(select F_DEPT_ID from " +
						" T_ORG_ROLE_CACHE_DEPT where F_ROLE_ID="+role.RoleId+" and F_IS_BELONGS=1 and F_IN_CLUDE_CHILD=1))";

						// Stored so rebuilds can rerun the post search without the role
						// definition.
						role.PostSqlSegment = postSql;
					}
					else
					{	
						postSql ="SELECT DISTINCT Dept.F_DEPT_ID FROM T_ORG_DEPT AS Dept  " +
						" LEFT OUTER JOIN T_ORG_POST_TYPE_REL AS PostTypeRel ON Dept.F_DEPT_ID = PostTypeRel.F_DEPT_ID " +
						" LEFT OUTER JOIN T_ORG_POST_TYPE AS PostType ON PostTypeRel.F_POST_TYPE_ID = PostType.F_ID Where " + postFilterSql +
						"and Dept.F_DEPT_ID in (select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT where F_IS_DIRECT=2 and F_ROLE_ID="+role.RoleId+" and F_IN_CLUDE_CHILD=0 " + 
						"union select  DISTINCT F_DEPT_ID FROM T_ORG_DEPT_REL where F_PARENT_ID in(select F_DEPT_ID from " +
						"T_ORG_ROLE_CACHE_DEPT where F_IS_DIRECT=2 and F_ROLE_ID="+role.RoleId+" and F_IN_CLUDE_CHILD=1))";

						role.PostSqlSegment = postSql;
					}
					
					// count is overwritten with the post count, which decides below whether the
					// user cache is built.
					count = GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + postSql + ")b", new DataParameter[0]).ToInteger(0);
					if(count>0)
					{
						long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", count) - 1;
						
						// Post rows are stored as non-direct, non-belonging and without
						// include-child, which is the shape the user SQL later reads.
						string sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0,0,0,NULL," + role.RoleId +",a.F_DEPT_ID from(" +
						 postSql + ") as a";
						
						sqlStr="insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_ROLE_ID,F_DEPT_ID) " +  sqlStr;
						
						GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
					}
				}
				
				else
				{
					// Without post rules, matched departments are cached as non-belonging rows
					// (F_IS_BELONGS 0), again merged per department with max(incChild).
					role.DeptSqlSegment = sqlDept;
					count = GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + sqlDept + ")b", new DataParameter[0]).ToInteger(0);
					
					if(count>0)
					{
						long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", count) - 1;
						
						string sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0,0,max(incChild),NULL," + role.RoleId +",a.F_DEPT_ID from(" +
						 sqlDept + ") as a group by a.F_DEPT_ID";

						sqlStr="insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_ROLE_ID,F_DEPT_ID) " +  sqlStr;
						
						GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
					}
				}
			}

			// Users are cached when there are user rules, directly chosen departments, or any
			// departments or posts cached in the step above.
			if(userFilter != null || deptIds.Count > 0 || count > 0)
			{
				string sqlUser = "SELECT DISTINCT OrgUser.F_USER_ID,Dept.F_DEPT_ID,UserRel.F_USER_REL_ID " + 
				" FROM T_ORG_USER_REL AS UserRel"+
				" LEFT OUTER JOIN T_ORG_USER AS OrgUser ON UserRel.F_USER_ID = OrgUser.F_USER_ID"+
				" LEFT OUTER JOIN T_ORG_DEPT AS Dept ON UserRel.F_DEPT_ID = Dept.F_DEPT_ID  " +
				" LEFT OUTER JOIN  T_ORG_FUNCTION_TYPE  AS FunctionType ON OrgUser.F_FUNCTION_TYPE_ID = FunctionType.F_ID where  " ;
				
				// Every user query requires normal relation state, normal user state and a
				// positive UserId, on top of the user rules.
				userFilter = userFilter & Filter.Equal("State",UserState.Normal) 
				& Filter.Equal("UserState",UserState.Normal)
				& Filter.GreatThan("UserId",0);
				
				if(userIds.Count > 0)
				{
					// Directly chosen user entries are excluded by UserRelId so they are not
					// cached a second time as computed members.
					userFilter = userFilter & !Filter.In("UserRelId",userIds);
				}
				
				Condition condition = userFilter.ToCondition();
			
				string sqlFilter = condition.ToGSQLString(MetadataHelper.Instance.GetQueryEntityInfo("VALRELIO.Org.UserRelQuery"));
				
				sqlUser = sqlUser + sqlFilter;
				
				if(deptIds.Count >0 || deptFilter != null || postFilter != null)
				{	

					string relTypeCondition = string.Empty;
					// Under department or post rules, users come from the computed cache rows
					// (direct 0, belonging 0) and their descendants. Relation type 0 is used for
					// department rules, and 1 when post rules exist.
					if(deptFilter != null || postFilter != null)
					{
						relTypeCondition = " and UserRel.F_REL_TYPE=0 ";
						if(postFilter != null)
						{	
							relTypeCondition = " and UserRel.F_REL_TYPE=1 ";	
						}
						
						sqlUser = sqlUser + "  and UserRel.F_DEPT_ID in(SELECT F_DEPT_ID FROM  T_ORG_ROLE_CACHE_DEPT " +
						"WHERE F_ROLE_ID = "+ role.RoleId +" AND F_IS_DIRECT = 0 AND F_IS_BELONGS = 0 AND F_IN_CLUDE_CHILD =0 " +
						"union select  F_DEPT_ID FROM T_ORG_DEPT_REL where F_PARENT_ID in" +
						"(select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT where  F_ROLE_ID=" +role.RoleId+ " and F_IS_DIRECT=0 and F_IS_BELONGS=0 and F_IN_CLUDE_CHILD=1))";
					}
					else
					{
						// With only directly chosen departments, every cache department row of the
						// role is used, together with its descendants. A relation of type 0 counts
						// only when F_IS_BELONGS_POST is '0'.
						relTypeCondition = " and (UserRel.F_REL_TYPE=0 and to_char(UserRel.F_IS_BELONGS_POST)='0' or UserRel.F_REL_TYPE=1) ";
						sqlUser = sqlUser + " and UserRel.F_DEPT_ID in(select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT where  F_ROLE_ID=" +
						role.RoleId +"  and F_IN_CLUDE_CHILD=0 union select  DISTINCT F_DEPT_ID FROM T_ORG_DEPT_REL where F_PARENT_ID in" +
						"(select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT where F_ROLE_ID="+role.RoleId+" and F_IN_CLUDE_CHILD=1))";
					}
					
					sqlUser = sqlUser + relTypeCondition;
				}
				
				// Stored before it runs, so UpdateRoleCacheByRole and UpdateRoleCahceMemberByState
				// can replay the same query later.
				role.UserSqlSegment = sqlUser;
				int userCount = GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + sqlUser + ")b", new DataParameter[0]).ToInteger(0);

				if(userCount>0)
				{
					long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_USER", userCount).ToLong(0)-1;
						
					// a.* must yield F_USER_ID, F_DEPT_ID and F_USER_REL_ID in that order to line
					// up with the insert's last three columns. Changing the select list of sqlUser
					// breaks this insert and every replay of UserSqlSegment.
					string sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_USER_REL_ID),0,0,0,"+role.RoleId+",a.* from(" +
					sqlUser + ") as a";

					sqlStr="insert into T_ORG_ROLE_CACHE_USER(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_ROLE_ID,F_USER_ID,F_DEPT_ID,F_USER_REL_ID) " +  sqlStr;
						
					GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
				}	
			}
			
			// Persists the three SQL segments set above; without this save the rebuild methods
			// would find no segments.
			this.SaveChanges(role);
        }
        
        /// <summary>
        /// Copies name, code, spelling fields, definition and AuthValidOnly onto the stored role,
        /// removes the role's old relations, then rebuilds its members from the incoming role. Name
        /// and code uniqueness are checked only when the value changed, excluding the role itself.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.Role UpdateRole(
            VALRELIO.Org.Entities.Role role)
        {   
			String metaName;
			
			if(string.IsNullOrEmpty(role.Name))
            {
				metaName = MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias.ToString();
                throw new OrgOptException(OrgOptException.NOT_NULL_NAME, new Object[] { metaName });
            }
			
			VALRELIO.Org.Entities.Role storedRole = GetEntity(role.RoleId);
			
			// storedRole is edited field by field and then saved, so fields not copied here keep
			// their stored values.
			if(!storedRole.Name.Equals(role.Name))
			{
				if(this.IsExitsRoleName(role.RoleGroup.RoleGroupId, role.Name,role.RoleId))
				{
					throw new OrgOptException(OrgOptException.EXIST_SAME_ROLE, new Object[] { role.Name });
				}
				
				storedRole.Name = role.Name;
			}
			
			if(string.IsNullOrEmpty(role.Code))
            {
				metaName = MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias.ToString();
                throw new OrgOptException(OrgOptException.NOT_NULL_CODE, new Object[] { metaName });
            }
			
			if(!storedRole.Code.Equals(role.Code))
			{
				if(this.IsExitsRoleCode(role.Code,role.RoleId))
				{
					throw new OrgOptException(OrgOptException.EXIST_SAME_ROLE_CODE, new Object[] { role.Code });
				}
				
				storedRole.Code = role.Code;
			}
			
			// Blank spelling fields are recomputed from the new name before comparing, so renaming
			// a role without supplying spellings also refreshes them.
			if(string.IsNullOrEmpty(role.PinYin))
            {
				role.PinYin = SpellCodeHelper.GetAllPYLetters(role.Name).ToUpper();
            }
			
			if(!storedRole.PinYin.Equals(role.PinYin))
			{
				storedRole.PinYin = role.PinYin;
			}
			
			if(string.IsNullOrEmpty(role.JianPin))
            {
				role.JianPin = SpellCodeHelper.GetFirstPYLetter(role.Name).ToUpper();
            }
			
			if(!storedRole.JianPin.Equals(role.JianPin))
			{
				storedRole.JianPin = role.JianPin;
			}
			
			if(role.RoleDefine != null)
			{
				storedRole.MemberDefine = role.RoleDefine.Serialize();
			}
			else
			{
				// A role saved without a definition has MemberDefine cleared rather than keeping
				// the previous text.
				storedRole.SetNull("MemberDefine");
			}
			
			storedRole.AuthValidOnly = role.AuthValidOnly;
			
			// Runs before SaveRoleMembsers writes new member rows for the same role id.
			RoleSqlUtils.DeleteRoleRelates(role.RoleId,DataSourceName);
			
			storedRole.LastUpdateTime = DateTime.Now;

			this.SaveChanges(storedRole);
			
			if(role.IncludeInstances == 1 || role.IncludeDeptAttr == 1 || role.IncludePostAttr == 1 || role.IncludeUserAttr == 1)
			{
				// The incoming role is passed rather than storedRole, because it carries the
				// edited RoleInstances and RoleDefine. SaveRoleMembsers ends by saving that object
				// with the new SQL segments.
				this.SaveRoleMembsers(role);
			}

            return storedRole; 
        }
        
        /// <summary>
        /// Delegates clearing of the role's cache to RoleSqlUtils.DeleteRoleCacheForUpdete; no rows
        /// are rebuilt here.
        /// </summary>
        protected override void UpdateRoleDirectCacheMemberByRole(VALRELIO.Org.Entities.Role role)
        {
			RoleSqlUtils.DeleteRoleCacheForUpdete(role.RoleId,DataSourceName);
        }
        
        /// <summary>
        /// Marks a role as removed by setting State to Stop. Ids below 1000 are refused with
        /// SYSTEM_INIT_DATA. With flag true, the role's relations are deleted and the role is
        /// stopped unconditionally. With flag false, a role that still has cached users is left
        /// untouched and 1 is returned. Returns 0 once the role is stopped.
        /// </summary>
        [Generated]
        protected override int RemoveRole(
            long roleId,
            bool flag)
        {   
		
			String metaName;
			
			if(roleId < 1000 )
			{
				metaName=MetadataHelper.Instance.GetPersistentEntityInfo(METADATA_NAME).Alias.ToString();
                throw new OrgOptException(OrgOptException.SYSTEM_INIT_DATA, new Object[] { metaName });
			}
				
			VALRELIO.Org.Entities.Role role =  GetEntity(roleId);
			
			if(flag) //删除sql关联
			{
				RoleSqlUtils.DeleteRoleRelates(roleId,DataSourceName);
			}
			else//判断有没有使用
			{
				bool isUsed = IsRoleIsUsed(roleId);
				if(isUsed == true)
				{
					return 1;
				}
			}
			
			role.State = RoleState.Stop;
			
			role.LastUpdateTime = DateTime.Now;
			
			this.SaveChanges(role);
			
            return 0; 
        }
        
        /// <summary>
        /// Returns the roles in RoleState.Normal within one group, newest id first, with no
        /// AuthValidOnly filter.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.Role[] GetChildRoles(
            long roleGroupId)
        {   
 			IList<Role> list = null;

			Filter filter = Filter.Equal("State",RoleState.Normal)
			& Filter.Equal("RoleGroup",new RoleGroup(){RoleGroupId=roleGroupId});
			
			Criteria c = new Criteria().SetFilter(filter).AddSortsDesc("RoleId");
			
			list = this.GetEntityList(c);
			
			return list.ToArray();
        }
		
        [Generated]
        protected override VALRELIO.Org.Entities.Role[] GetChildRoleListByRoleGroupId(long roleGroupId,bool authValidOnly)
        {  
			
			IList<Role> list = null;
			
			Filter filter = Filter.Equal("State",RoleState.Normal)
			& Filter.Equal("RoleGroup",new RoleGroup(){RoleGroupId=roleGroupId});
			
			// When authValidOnly is false, roles flagged AuthValidOnly are left out; when true,
			// all roles of the group in RoleState.Normal are returned.
			if(!authValidOnly)
			{
				filter &= Filter.Equal("AuthValidOnly", false);
			}
			
			Criteria c = new Criteria().SetFilter(filter).AddSortsDesc("RoleId");
			
			list = this.GetEntityList(c);
			
			return list.ToArray();
        }
        
        /// <summary>
        /// Stops each listed role with flag true, so usage is never checked. Returns 0.
        /// </summary>
        [Generated]
        protected override int RemoveRoles(
            long[] ids)
        {   
	
			foreach(long id in ids)
			{
				RemoveRole(id,true);
			}
			
			return 0;
        }
        
        /// <summary>
        /// Pages roles in RoleState.Normal through the RoleQuery service, sorted by name. Key
        /// matching is the same as in GetRolesByStr, but there is no AuthValidOnly filter.
        /// </summary>
        [Generated]
        protected override VALRELIO.Runtime.Biz.Service.IPagedList GetRolesPage(
            string strkey,
            long groupId,
            bool includeChild,
            int pageIndex,
            int pageSize,
            bool isCount)
        {    
	
			IPagedList list = null;
			
			Filter filter = Filter.Equal("State",RoleState.Normal);
			
	  		if(!string.IsNullOrEmpty(strkey))
			{
				filter = filter & (Filter.Like("Name", strkey, MatchMode.Anywhere)
				| Filter.Like("Code", strkey, MatchMode.End) 
				| Filter.Like("PinYin", strkey.ToUpper(), MatchMode.End) 
				| Filter.Like("JianPin", strkey.ToUpper(), MatchMode.End));
			}
			
	  		// A groupId of 0 or below means no group filter.
	  		if(groupId > 0)
			{
				if(includeChild)
				{
					RoleGroup roleGroup = VALRELIO.Runtime.Biz.Service.ServiceFactory.GetService<VALRELIO.Org.Services.IRoleGroupService>().GetEntity(groupId);
			
					if(roleGroup == null)
					{
						throw new OrgOptException(OrgOptException.ENTITYISDELETE);
					}
			
					// Subgroups are matched by path prefix, and the group itself by id. With a
					// FullRoleGroupId of "1/5", the pattern "1/5/%" matches "1/5/9" but not
					// "1/50".
					filter = filter & (Filter.Like("FullRoleGroupId", roleGroup.FullRoleGroupId + "/%", MatchMode.Exact) | Filter.Equal("RoleGroupId", groupId));
				}
				else
				{
					filter = filter & Filter.Equal("RoleGroupId", groupId);
				}
			}
			
			Criteria c = new Criteria().SetFilter(filter).AddSortsAsc("Name");
			
			IQueryEntityService roleQueryService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.RoleQuery");
			
			list = roleQueryService.GetPagedEntityList(c,pageSize,pageIndex,isCount);

			return list;
        }
        
        /// <summary>
        /// Returns the roles in RoleState.Normal within one group, filtered by key and sorted by
        /// name.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.Role[] GetRoleByGRoupId(
            string strKey,
            long groupId)
        {    
			IList<Role> list = null;

			Filter filter = Filter.Equal("State",RoleState.Normal)
			& Filter.Equal("RoleGroup",new RoleGroup(){RoleGroupId=groupId});
			
			if(!string.IsNullOrEmpty(strKey))
			{
				filter = filter & (Filter.Like("Name",strKey,MatchMode.Anywhere)
				| Filter.Like("Code",strKey,MatchMode.End) 
				| Filter.Like("PinYin",strKey.ToUpper(),MatchMode.End)
				| Filter.Like("JianPin",strKey.ToUpper(),MatchMode.End));
			}
			
			Criteria c = new Criteria().SetFilter(filter).AddSortsAsc("Name");
			
			list = this.GetEntityList(c);

			return list.ToArray();
        }
        
        /// <summary>
        /// Rebuilds roles whose CacheState is 0 one at a time, oldest LastUpdateTime first. Each
        /// rebuild leaves the role at 1, so the next query returns another role, and the loop ends
        /// when no role at 0 remains. Ending depends on every rebuild moving its role off 0.
        /// </summary>
        [Generated]
        protected override void UpdateRoleCacheState()
        {   
			IPagedList page = this.getRolePageListByCacheState();
			
			while(page.Entities.Count > 0 )
			{
				Role role = page.Entities[0] as Role;
				role.CacheState = 2;
				this.SaveChanges(role);
				UpdateRoleCacheByRole(role);
				page =  this.getRolePageListByCacheState();
			}
        }
		
		/// <summary>
		/// Number of roles UpdateRoleCahceMemberByState handles per call.
		/// </summary>
		private readonly int rolesPerRebuild = 2;
		
        /// <summary>
        /// A page of size 1 at index 0 returns only the oldest role in RoleState.Normal that is
        /// still at CacheState 0.
        /// </summary>
        private IPagedList getRolePageListByCacheState()
		{
			Filter filter = Filter.Equal("State",RoleState.Normal)
			& Filter.Equal("CacheState",0);
			
			Criteria c = new Criteria().SetFilter(filter).AddSortsAsc("LastUpdateTime");
			
			return this.GetPagedEntityList(c,1,0,false);
		}
        
        /// <summary>
        /// Refreshes up to rolesPerRebuild roles per call from their stored SQL segments. With
        /// orgFlag 1, the department cache is deleted and rebuilt first. The user cache is then
        /// rebuilt, or deleted when its query returns no rows. Always returns 0.
        /// </summary>
        [Generated]
        protected override int UpdateRoleCahceMemberByState(
            int orgFlag)
        {    
			Filter filter = Filter.Equal("State",RoleState.Normal)
			& Filter.Equal("CacheState",false);

			Criteria c = new Criteria().SetFilter(filter);
			
			IList<Role> list = this.GetPagedEntityList(c,rolesPerRebuild,0,false).Entities;
			
			int count=0;
			
			long idBase;
			
			string deptSql,sqlStr;
			
			foreach(Role role in list)
			{
				count=0;
				
				if(orgFlag == 1 && (!string.IsNullOrEmpty(role.DeptSqlSegment) || !string.IsNullOrEmpty(role.PostSqlSegment)))
				{
					RoleSqlUtils.DeleteRoleCacheDept(role.RoleId,DataSourceName);

					count = string.IsNullOrEmpty(role.DeptSqlSegment) ? 0 : GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + role.DeptSqlSegment + ")b", new DataParameter[0]).ToInteger(0);
					
					if(count>0)
					{
						idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", count) - 1;
						deptSql = role.DeptSqlSegment;
						// F_IS_BELONGS is 1 when a post segment exists, matching how
						// SaveRoleMembsers cached departments under post rules, because the stored
						// post SQL reads those belonging rows.
						sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0," + (string.IsNullOrEmpty(role.PostSqlSegment) ? 0 : 1) + ",max(incChild),NULL," + role.RoleId +
						",a.F_DEPT_ID from(" + deptSql + ") as a group by a.F_DEPT_ID";

						sqlStr="insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_ROLE_ID,F_DEPT_ID) " +  sqlStr;
						
						GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
					}
					
					int postCount = string.IsNullOrEmpty(role.PostSqlSegment) ? 0 : GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + role.PostSqlSegment + ")b", new DataParameter[0]).ToInteger(0);
					if(postCount>0)
					{
						idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", postCount) - 1;
						sqlStr = "insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_ROLE_ID,F_DEPT_ID) select " + idBase +
						"+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0,0,0,NULL," + role.RoleId + ",a.F_DEPT_ID from(" + role.PostSqlSegment + ") as a";
						GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
					}
				}
				
				//人员
				count=0;
				// Trim is applied only to the count query; the insert in updateRoleCacheMember
				// uses the segment as stored.
				if(!string.IsNullOrEmpty(role.UserSqlSegment))
				{
					count = GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + role.UserSqlSegment.Trim() + ")b", new DataParameter[0]).ToInteger(0);
				}
				
				if(count>0)
				{
					// updateRoleCacheMember deletes the old user rows itself before inserting the
					// counted ones.
					this.updateRoleCacheMember(role,count);
				}
				else
				{
					// A user query with no rows, or a missing user segment, leaves the role with
					// no cached users.
					RoleSqlUtils.DeleteRoleCacheUser(role.RoleId,DataSourceName);
				}
			}

			return 0; 
        }
        
        /// <summary>
        /// Replaces a role's cached users with the rows of its UserSqlSegment. A role still at
        /// CacheState 0 is then marked 1, and LastUpdateTime is stamped before saving.
        /// </summary>
        private void updateRoleCacheMember(Role role,int count)
		{
			RoleSqlUtils.DeleteRoleCacheUser(role.RoleId,DataSourceName);

			if(count>0)
			{
				long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_USER", count).ToLong(0)-1;
						
				string sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_USER_REL_ID),0,0,0," + 
				role.RoleId + ",a.* from(" + 
				role.UserSqlSegment + ") as a";

				sqlStr="insert into T_ORG_ROLE_CACHE_USER(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_ROLE_ID,F_USER_ID,F_DEPT_ID,F_USER_REL_ID) " +  sqlStr;
						
				GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
			}
			
			if(role.CacheState == 0)
			{
				role.CacheState = 1;
			}
			
			role.LastUpdateTime = DateTime.Now;
			
			this.SaveChanges(role);
		}
        
        /// <summary>
        /// Delegates to OrgSqlUtils to find the role groups linked to a user.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.RoleGroup[] GetRoleGropusByUserId(
            long userId)
        {    
				
			IEnumerable<RoleGroup> groups = OrgSqlUtils.SelectRoleGroupByUserId(userId,DataSourceName);

			return groups.ToArray();
        }
		
		/// <summary>
		/// A role counts as used when any T_ORG_ROLE_CACHE_USER row refers to it, whether direct or
		/// computed.
		/// </summary>
		private bool IsRoleIsUsed(long roleId)
		{
			string sql = string.Format("select count(0) from T_ORG_ROLE_CACHE_USER where  F_ROLE_ID={0}", roleId);

			int count = GSqlDataAccess.SelectScalar(DataSourceName, sql, new DataParameter[0]).ToInteger(0);
			
			return count > 0;
		}
		
		/// <summary>
		/// Counts rows with F_STATE=0 that have the same name in the same group. A null or 0 group
		/// compares against rows whose group is null, and a positive roleid excludes that role so
		/// an update does not clash with itself. Single quotes in the name are doubled inside the
		/// literal, and a null name is treated as empty.
		/// </summary>
		private bool IsExitsRoleName(long? roleGroupId,string roleName,long roleid)
		{
			string strRoleGroupSql = string.Empty;
				
			if(roleGroupId == null || roleGroupId == 0)
			{
				strRoleGroupSql = "F_ROLE_GROUP_ID is null";
			}
			else
			{
				strRoleGroupSql = string.Format("F_ROLE_GROUP_ID= {0}",roleGroupId);
			}
				
			if(roleid > 0)
			{
				strRoleGroupSql = strRoleGroupSql + string.Format(" and F_ROLE_ID != {0}",roleid);
			}

			string sql = 	string.Format("select count(0) from T_ORG_ROLE  where F_STATE=0 and  F_NAME= '{0}' and "+ strRoleGroupSql, (roleName ?? string.Empty).Replace("'", "''"));

 	  		int count = GSqlDataAccess.SelectScalar(DataSourceName, sql, new DataParameter[0]).ToInteger(0); 

			return count > 0;
		}
		
		/// <summary>
		/// Code comparison ignores case because both sides are upper-cased, so "ab" clashes with an
		/// existing "AB". A positive roleId excludes that role. roleCode must not be null, since
		/// ToUpper is called on it.
		/// </summary>
		private bool IsExitsRoleCode(string roleCode,long? roleId)
		{
			string strSql;
					
			if(roleId != null && roleId > 0)
			{
				strSql = string.Format("select count(0) from T_ORG_ROLE where F_STATE=0 and F_ROLE_ID!={0} and UPPER(F_CODE)='{1}'", roleId, roleCode.ToUpper().Replace("'", "''"));
			}
			else
			{
				strSql = string.Format("select count(0) from T_ORG_ROLE where F_STATE=0 and  UPPER(F_CODE)='{0}'", roleCode.ToUpper().Replace("'", "''"));
			}
					
			return GSqlDataAccess.SelectScalar(DataSourceName, strSql, new DataParameter[0]).ToInteger(0) > 0;
		}

        /// <summary>
        /// Normalizes a comma-separated id list by parsing each piece as a long. " 3, 17,,5"
        /// becomes "3,17,5", and a non-numeric piece throws FormatException, so only formatted
        /// numbers reach the SQL text built from the result.
        /// </summary>
        private static string ToIdList(string ids)
        {
            return string.Join(",", ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => long.Parse(s.Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture))
                .ToArray());
        }

        /// <summary>
        /// Builds a query for roles whose attribute rows match a department and a user relation.
        /// Business and level types come from the department's unit ids. The leader, sex and
        /// main-relation rules also accept roles that have no row for that attribute (null).
        /// </summary>
        private string GetDynamicUserAndDeptSql(VALRELIO.Org.Entities.Dept dept, VALRELIO.Org.Entities.UserRel userRel)
        {
            string sql = @"select a.F_ROLE_ID,b.F_BIZ_TYPE_ID,c.F_FUNCTION_TYPE_ID,d.F_IS_LEADER,e.F_IS_MAIN_REL,f.F_USER_SEX,g.F_LEVEL_TYPE_ID from T_ORG_ROLE a
                                full  join T_ORG_ROLE_ATTR_BIZ_TYPE b on a.F_ROLE_ID=b.F_ROLE_ID 
                                full  join T_ORG_ROLE_ATTR_FUNCTION_TYPE c on a.F_ROLE_ID=c.F_ROLE_ID 
                                full  join T_ORG_ROLE_ATTR_IS_LEADER d on a.F_ROLE_ID=d.F_ROLE_ID 
                                full  join T_ORG_ROLE_ATTR_IS_MAINREL e on a.F_ROLE_ID=e.F_ROLE_ID 
                                full  join T_ORG_ROLE_ATTR_USER_SEX f on a.F_ROLE_ID=f.F_ROLE_ID 
                                full  join T_ORG_ROLE_ATTR_LEVEL_TYPE g on a.F_ROLE_ID=g.F_ROLE_ID where  ";

            if (!string.IsNullOrEmpty(dept.UnitBizTypeId))
            {
                sql += "F_BIZ_TYPE_ID in (" + ToIdList(dept.UnitBizTypeId) + ") ";
            }
            else
            {
                sql += "F_BIZ_TYPE_ID is null  ";
            }

            if (!string.IsNullOrEmpty(dept.UnitLevelTypeId))
            {
                sql += "and F_LEVEL_TYPE_ID in (" + ToIdList(dept.UnitLevelTypeId) + ") ";
            }
            else
            {
                sql += "and F_LEVEL_TYPE_ID is null ";
            }

            if (userRel.IsLeader)
            {
                sql += "and (F_IS_LEADER  =1 OR F_IS_LEADER is null) ";
            }
            else
            {
                sql += " and (F_IS_LEADER  =0  OR F_IS_LEADER is null) ";
            }
            // Male maps to F_USER_SEX 0 and anything else to 1, the same numbering
            // SaveRoleMembsers stores for the Gender rule.
            if (userRel.User.Sex.Equals(Gender.Male))
            {
                sql += "and (F_USER_SEX  =0 OR F_USER_SEX is null) ";
            }
            else
            {
                sql += "and (F_USER_SEX  =1 OR F_USER_SEX is null) ";
            }
            if (userRel.IsMainRel == 1)
            {
                sql +="and (F_IS_MAIN_REL =1 or F_IS_MAIN_REL is null) ";
            }
            else
            {
                sql+= "and (F_IS_MAIN_REL =0 or F_IS_MAIN_REL is null) ";
            }
            // The function type must match exactly, or be absent when the user has none.
            if(userRel.User.FunctionType != null)
            {
                sql += "and F_FUNCTION_TYPE_ID =" +userRel.User.FunctionType.Id;
            }
            else
            {
                sql+= "and F_FUNCTION_TYPE_ID is null ";
            }
            return sql;
        }

        /// <summary>
        /// Builds a query for roles whose post-type rows match the position node's post types, and
        /// whose business and level type rows match its parent department's unit ids.
        /// </summary>
        private string GetDynamicPostSql(VALRELIO.Org.Entities.Dept dept,VALRELIO.Org.Entities.Dept parentDept)
        {
            string sql = @"select a.F_ROLE_ID,b.F_POST_TYPE_ID from T_ORG_ROLE a
                              full  join T_ORG_ROLE_ATTR_POST_TYPE b on a.F_ROLE_ID=b.F_ROLE_ID  where  ";

            if (!string.IsNullOrEmpty(dept.PostTypeId))
            {
                sql +=" F_POST_TYPE_ID in (" + ToIdList(dept.PostTypeId) + ") ";
            }
            else
            {
                sql +=" F_POST_TYPE_ID is null  ";
            }

            if (!string.IsNullOrEmpty(parentDept.UnitBizTypeId))
            {
                sql += " and F_BIZ_TYPE_ID in (" + ToIdList(parentDept.UnitBizTypeId) + ") ";
            }
            else
            {
                sql +=" and F_BIZ_TYPE_ID is null  ";
            }

            if (!string.IsNullOrEmpty(parentDept.UnitLevelTypeId))
            {
                sql +="and F_LEVEL_TYPE_ID in (" + ToIdList(parentDept.UnitLevelTypeId) + ") ";
            }
            else
            {
                sql += "and F_LEVEL_TYPE_ID is null ";
            }

            return sql;
        }

        /// <summary>
        /// Builds a role match over the function type, leader, sex and main-relation attribute rows
        /// for a single user relation.
        /// </summary>
        private string GetDynamicUserSql(VALRELIO.Org.Entities.UserRel userRel)
        {
            string sql = @"select a.F_ROLE_ID,b.F_FUNCTION_TYPE_ID,c.F_IS_LEADER,d.F_IS_MAIN_REL,e.F_USER_SEX from T_ORG_ROLE a
                            full  join T_ORG_ROLE_ATTR_FUNCTION_TYPE b on a.F_ROLE_ID=b.F_ROLE_ID 
                            full  join T_ORG_ROLE_ATTR_IS_LEADER c on a.F_ROLE_ID=c.F_ROLE_ID 
                            full  join T_ORG_ROLE_ATTR_IS_MAINREL d on a.F_ROLE_ID=d.F_ROLE_ID 
                            full  join T_ORG_ROLE_ATTR_USER_SEX e on a.F_ROLE_ID=e.F_ROLE_ID   where  ";

            if (userRel.IsLeader)
            {
                sql += " (F_IS_LEADER  =1 OR F_IS_LEADER is null) ";
            }
            else
            {
                sql += " (F_IS_LEADER  =0  OR F_IS_LEADER is null) ";
            }
            if (userRel.User.Sex.Equals(Gender.Male))
            {
                sql += "(and F_USER_SEX  =0 OR F_USER_SEX is null) ";
            }
            else
            {
                sql += "(and F_USER_SEX  =1 OR F_USER_SEX is null) ";
            }
            if (userRel.IsMainRel == 1)
            {
                sql +="(and F_IS_MAIN_REL =1 or F_IS_MAIN_REL is null) ";
            }
            else
            {
                sql+= "(and F_IS_MAIN_REL =0 or F_IS_MAIN_REL is null) ";
            }
            if(userRel.User.FunctionType != null)
            {
                sql += "and F_FUNCTION_TYPE_ID =" +userRel.User.FunctionType.Id;
            }
            else
            {
                sql+= "and F_FUNCTION_TYPE_ID is null ";
            }
            return sql;
        }

		/// <summary>
		/// Looks up the parent department and builds a union of roles whose include-child cache
		/// rows cover this department through T_ORG_DEPT_REL. Business and level types are matched
		/// against the parent's unit ids, and post types against this department.
		/// </summary>
		private string GetDynamicDeptAndPostSql(VALRELIO.Org.Entities.Dept dept) 
        {
            VALRELIO.Org.Entities.Dept parentDept = ServiceFactory.GetService<IDeptService>().GetDeptByDeptId(dept.ParentNodeId);
            string dynamicDeptSql = "select F_ROLE_ID from T_ORG_ROLE_CACHE_DEPT where "+ dept.DeptId + " in ( select F_DEPT_ID from T_ORG_DEPT_REL where F_PARENT_ID in" + "(select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT where F_IS_DIRECT =1 and F_IN_CLUDE_CHILD=1))  union " +
                    " select distinct a.F_ROLE_ID from T_ORG_ROLE_CACHE_DEPT a " +
                    " full  join T_ORG_ROLE_ATTR_BIZ_TYPE b on a.F_ROLE_ID=b.F_ROLE_ID " +
                    " full  join T_ORG_ROLE_ATTR_LEVEL_TYPE c on a.F_ROLE_ID=c.F_ROLE_ID " +
                    " full  join T_ORG_ROLE_ATTR_POST_TYPE d on a.F_ROLE_ID=d.F_ROLE_ID " +
                    " where  "+ dept.DeptId + " in" + " (select F_DEPT_ID from T_ORG_DEPT_REL where F_PARENT_ID in(select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT where F_IS_DIRECT =2 and F_IN_CLUDE_CHILD=1 )) ";
            if(!string.IsNullOrEmpty(parentDept.UnitBizTypeId))
            {
                dynamicDeptSql +="F_BIZ_TYPE_ID in ("+ToIdList(parentDept.UnitBizTypeId)+") ";
            }
            else
            {
                dynamicDeptSql +="F_BIZ_TYPE_ID is null  ";
            }

            if(!string.IsNullOrEmpty(parentDept.UnitLevelTypeId))
            {
                dynamicDeptSql += "and F_LEVEL_TYPE_ID in ("+ToIdList(parentDept.UnitLevelTypeId)+") ";
            }
            else
            {
                dynamicDeptSql +="and F_LEVEL_TYPE_ID is null ";
            }
            if(!string.IsNullOrEmpty(dept.PostTypeId))
            {
                dynamicDeptSql += "and F_POST_TYPE_ID in ("+ToIdList(dept.PostTypeId)+") ";
            }
            else
            {
                dynamicDeptSql +="and F_POST_TYPE_ID is null  ";
            }
            return dynamicDeptSql;
        }

        /// <summary>
        /// Rebuilds the editor's view of a role's direct members from the cache services.
        /// Departments come first (objtype 0, subtype from NodeType, includeChild from
        /// InCludeChild), then users (objtype 1, subtype "0" for male and "1" for female). This is
        /// the shape GetRoleById loads into RoleInstances.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.CommonOrgObject[] GetRoleDirectMembers(
            long roleId)
        {    
		
			List<CommonOrgObject> list = new List<CommonOrgObject>();

			CommonOrgObject obj=null;
				
			IRoleCacheUserService roleCacheUserService = ServiceFactory.GetService<IRoleCacheUserService>();
            
			IRoleCacheDeptService roleCacheDeptService = ServiceFactory.GetService<IRoleCacheDeptService>();

			RoleCacheDeptQuery[] depts = roleCacheDeptService.GetRoleDirectDepts(roleId, 1);
            
			RoleCacheUserQuery[] users=roleCacheUserService.GetRoleDirectUsers(roleId, 1);
			          
			if(depts != null && depts.Length>0)
			{	
                foreach (RoleCacheDeptQuery deptEntity in depts)
                {
					obj = new CommonOrgObject(){
						id = deptEntity.DeptId,name = deptEntity.DeptName,includeChild = deptEntity.InCludeChild == 1 ,objtype = 0,
						subtype = deptEntity.NodeType.ToString(),code = deptEntity.DeptCode
					};
					
					list.Add(obj);
                }
			}

			if(users != null && users.Length>0)
			{
				foreach(RoleCacheUserQuery userCache in users)
				{
					obj = new CommonOrgObject(){
						id = userCache.UserId,rid = userCache.UserRelId,name = userCache.UserName,includeChild = false,objtype = 1,
						subtype = userCache.UserSex.Equals(Gender.Male) ?"0" : "1",code = userCache.UserCode
					};
					
					list.Add(obj);	
				}
			}
				
			return list.ToArray();
        }
		
        /// <summary>
        /// Inserts department and post cache rows from the stored segments. It does not delete
        /// existing rows first and does not touch the user cache; include-child is always written
        /// as 0, and rows are not grouped by department.
        /// </summary>
        private void UpdateRoleCacheByRoleId(long roleId)
        {	
			VALRELIO.Org.Entities.Role role = this.GetEntity(roleId);

			if(!string.IsNullOrEmpty(role.DeptSqlSegment) || !string.IsNullOrEmpty(role.PostSqlSegment))
			{
				string sqlStr=string.Empty;
				if(!string.IsNullOrEmpty(role.DeptSqlSegment))
				{
					string deptSql = role.DeptSqlSegment;
					int roleDeptSum = GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + deptSql + ")b", new DataParameter[0]).ToInteger(0);
					if(roleDeptSum>0)
					{
						long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", roleDeptSum) - 1;
						
						if(!string.IsNullOrEmpty(role.PostSqlSegment))
						{
							sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0,1,0,NULL," + 
							role.RoleId + ",a.F_DEPT_ID from(" + deptSql + ") as a";
						}
						else
						{
							sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0,0,0,NULL," + 
							role.RoleId + ",a.F_DEPT_ID from(" + deptSql + ") as a";
						}
						
						sqlStr="insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_ROLE_ID,F_DEPT_ID) " +  sqlStr;
						
						GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
					}
				}
				
				if(!string.IsNullOrEmpty(role.PostSqlSegment))
				{
					string postSql = role.PostSqlSegment;
					int rolePostSum = GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + postSql + ")b", new DataParameter[0]).ToInteger(0);
					if(rolePostSum>0)
					{
						long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", rolePostSum) - 1;
						sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0,0,0,NULL," + 
						role.RoleId + ",a.F_DEPT_ID from(" + postSql + ") as a";
						
						sqlStr="insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_ROLE_ID,F_DEPT_ID) " +  sqlStr;
						
						GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
					}
				}
			}
        }
        
        /// <summary>
        /// Replaces all cached rows of a role by replaying its stored segments. Old rows are
        /// deleted, departments are grouped with max(incChild), posts and users follow, and the
        /// role is then reloaded to update CacheState.
        /// </summary>
        [Generated]
        protected override void UpdateRoleCacheByRole(
            VALRELIO.Org.Entities.Role role)
        {    
		
			// Deleting first keeps a replay from adding a second copy of every row.
			RoleSqlUtils.DeleteRoleCache(role.RoleId,DataSourceName);

			if(!string.IsNullOrEmpty(role.DeptSqlSegment) || !string.IsNullOrEmpty(role.PostSqlSegment))
			{
				string sqlStr=string.Empty;
				if(!string.IsNullOrEmpty(role.DeptSqlSegment))
				{
					string deptSql = role.DeptSqlSegment;
					int roleDeptSum = GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + deptSql + ")b", new DataParameter[0]).ToInteger(0);
					
					if(roleDeptSum>0)
					{
						long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", roleDeptSum) - 1;
						
						if(!string.IsNullOrEmpty(role.PostSqlSegment))
						{
							// The belonging flag is 1 when a post segment exists, the same layout
							// SaveRoleMembsers wrote, so the stored post query finds its parent
							// departments.
							sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0,1,max(incChild)," 
							+ "NULL,"+role.RoleId+",a.F_DEPT_ID from(" + deptSql + ") as a group by a.F_DEPT_ID";
						}
						else
						{
							sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0,0,max(incChild)," 
							+ "NULL,"+role.RoleId+",a.F_DEPT_ID from(" + deptSql + ") as a group by a.F_DEPT_ID";
						}
						
						sqlStr="insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_ROLE_ID,F_DEPT_ID) " +  sqlStr;
						
						GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
					}
				}
				
				if(!string.IsNullOrEmpty(role.PostSqlSegment))
				{
					string postSql = role.PostSqlSegment;
					int rolePostSum = GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + postSql + ")b", new DataParameter[0]).ToInteger(0);
					if(rolePostSum>0)
					{
						long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", rolePostSum) - 1;
						sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_DEPT_ID),0,0,0,0,NULL," + 
						role.RoleId + ",a.F_DEPT_ID from(" + postSql + ") as a ";
						
						sqlStr="insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_ROLE_ID,F_DEPT_ID) " +  sqlStr;
						
						GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
					}
				}

			}
			
			// Users are inserted after departments and posts because the stored user query selects
			// from those cache rows.
			if(!string.IsNullOrEmpty(role.UserSqlSegment))
			{

				string userSql = role.UserSqlSegment;
				int roleUserSum = GSqlDataAccess.SelectScalar(DataSourceName, "select count(0) from (" + userSql + ")b", new DataParameter[0]).ToInteger(0);
				
				if(roleUserSum>0)
				{
					long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_USER", roleUserSum).ToLong(0)-1;
						
					string sqlStr = "select " + idBase + "+row_number()OVER (ORDER BY a.F_USER_REL_ID),0,0,0," + role.RoleId + ",a.* from(" +
					userSql + ") as a";

					sqlStr="insert into T_ORG_ROLE_CACHE_USER(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_ROLE_ID,F_USER_ID,F_DEPT_ID,F_USER_REL_ID) " +  sqlStr;
						
					GSqlDataAccess.ExecuteNonQuery(DataSourceName, sqlStr, new DataParameter[0]);
				}	
			}
			
			// Reloaded from storage so the CacheState check reflects what was saved, not the
			// caller's copy.
			role = this.GetEntity(role.RoleId);
			
			// State 2 marks a rebuild requested by a caller and is cleared to 1 with a fresh
			// timestamp. A role still at 0 is set to 2 and rebuilt once more; that nested call
			// ends at 1, so recursion stops after one level unless another writer resets the
			// state.
			if(role.CacheState == 2)
			{
				role.LastUpdateTime = DateTime.Now;
				role.CacheState = 1;
				this.SaveChanges(role);
			}
			else if(role.CacheState == 0)
			{
				role.CacheState = 2;
				this.SaveChanges(role);
				UpdateRoleCacheByRole(role);
			}
        }
        
        /// <summary>
        /// Same selection as GetChildRoleListByRoleGroupId, but it returns RoleQuery rows from the
        /// RoleQuery service and filters on the RoleGroupId column directly.
        /// </summary>
        [Generated]
        protected override VALRELIO.Org.Entities.RoleQuery[] GetChildRoleQueryListByRoleGroupId(
            long roleGroupId,
            bool authValidOnly)
        {   
			IList<RoleQuery> list = null;
			
			Filter filter = Filter.Equal("State",RoleState.Normal)
			& Filter.Equal("RoleGroupId",roleGroupId);
			
			if(!authValidOnly)
			{
				filter &= Filter.Equal("AuthValidOnly", false);
			}
			
			Criteria c = new Criteria().SetFilter(filter).AddSortsDesc("RoleId");
			
			IQueryEntityService roleQueryService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.RoleQuery");
			list = (IList<RoleQuery>)roleQueryService.GetEntityList(c);

			return list.ToArray();
        }
    }
}
