/*
 * Keeps per-target sync records and pushes department and user changes to each target, either as a
 * full load or as an increment read from T_ORG_UNIT_CHANGE_LOG. AutoBatchOrgSyncDisposerInfo loops
 * over the records and calls ManualBatchOrgSyncDisposerInfo for each. That method reads the
 * current highest change id and gathers the changed units. It then either sends them as an
 * asynchronous message (record with DisposerId 0) or hands them to a loader built from the
 * record's assembly name. LastSyncChangeId advances to the captured maximum only after a
 * successful push, either in the method itself or in UploadDataCallback when the reply arrives.
 */
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Common.Logging;
using VALRELIO.Runtime.Biz.Service;
using System;
using System.Collections.Generic;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Query;
using System.Linq;
using VALRELIO.Runtime.DataService;
using VALRELIO.Org.Utils;
using VALRELIO.Services.DataExchange;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Runtime.Messaging.Core;
using VALRELIO.Runtime.Messaging.Contract;
using VALRELIO.Services.TrustManagement.Services;
using VALRELIO.Org.Biz;
using VALRELIO.Auth.Service; 
using VALRELIO.Auth.Permission;
using VALRELIO.Services.Identification.Core;
using VALRELIO.Auth.Core;
using VALRELIO.Runtime.Core.Loaders;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// 组织机构数据同步记录表服务类。
    /// </summary>
    [Business(AbstractOrgSyncDisposerInfoService.METADATA_NAME, MetadataRuntimeType.Embed)]
    public class OrgSyncDisposerInfoService : AbstractOrgSyncDisposerInfoService
    {
		/// <summary>
        /// 组织机构数据同步记录表相关处理。
        /// </summary>
		private static IGTPLog logger = VALRELIOLogManager.GetLogger<OrgSyncDisposerInfoService>();
		
		/// <summary>
        /// 获取同步数据记录
        /// </summary>
		[Generated]
		protected override OrgSyncDisposerInfo[] GetOrgSyncDisposerInfoList()
		{
			// An empty Criteria applies no filter, so every sync record is returned.
			return GetEntityList(new Criteria()).ToArray();
		}
		
		/// <summary>
        /// 停止同步
        /// </summary>
		[Generated]
		protected override int StopSyncDisposerInfoByDisposerId(long disposerId)
		{
		    //返回数据影响行数
			
			OrgSyncDisposerInfo entity = GetEntity(disposerId);
			// Stop writes status 2 and resume below writes 1. Both refresh the timestamp and
			// return the saved-row count.
			entity.SyncStatus = 2;
			entity.LastSyncTime = DateTime.Now;
			return SaveChanges(entity);
		}
		
		/// <summary>
        /// 恢复同步
        /// </summary>
		[Generated]
		protected override int ResetSyncDisposerInfoByDisposerId(long disposerId)
		{
			//返回数据影响行数
			
			OrgSyncDisposerInfo entity = GetEntity(disposerId); 
			entity.SyncStatus = 1;
			entity.LastSyncTime = DateTime.Now;
		    return SaveChanges(entity);
		}
		
		/// <summary>
        /// 自动数据同步
        /// </summary>
		[Generated]
		protected override int AutoBatchOrgSyncDisposerInfo()
		{
			//如果没有注册到互信中心就不用去同步了
			if(PlatformFactory.Current == null)
			{
			  return 0;	
			}
			//获取配置的需要同步的平台信息
			OrgSyncDisposerInfo[] items=GetOrgSyncDisposerInfoList();
						 
			// Each record is synced in turn and its result discarded, so the method returns 0
			// regardless. An exception thrown for one record ends the loop for the rest.
			foreach(OrgSyncDisposerInfo item in items)
			{
			  //处理数据同步
               ManualBatchOrgSyncDisposerInfo(item.DisposerId);
			 }
			
			return 0;
		}		
		
		/// <summary>
        /// 手动数据同步
        /// </summary>
		[Generated]
		protected override int ManualBatchOrgSyncDisposerInfo(long disposerId)
		{
		   OrgSyncDisposerInfo orgSyncInfo = this.GetEntity(disposerId);
			long maxChangeId = 0;
			// The maximum is read before any changes are collected. Entries logged after this read
			// are picked up now and again on the next run, so they can be sent twice but are not
			// skipped.
			object objMaxChangeId = GSqlDataAccess.SelectScalar(this.DataSourceName, "select MAX(F_CHANGE_ID)from T_ORG_UNIT_CHANGE_LOG");
			if (objMaxChangeId != null)
			{
				maxChangeId = objMaxChangeId.ToLong();
			}
			IDeptService deptService = ServiceFactory.GetService<IDeptService>();
			// The loader is built from the record's AssamblyName, but it is only used for records
			// whose DisposerId is not 0.
			OrgDataSyncProvider orgDataProvider = new OrgDataSyncProvider(orgSyncInfo.AssamblyName);
		
			Dept[] deptList = null;
			UserRel[] userList = null;
			UserRelQuery[] userRelQueryList = null;
			List<OrgUnitUpdateInfo> deptOrgList = new List<OrgUnitUpdateInfo>();
			List<OrgUnitUpdateInfo> userOrgList = new List<OrgUnitUpdateInfo>();
			// The position and role lists are never filled here and are passed empty to the
			// loader.
			List<OrgUnitUpdateInfo> posOrgList = new List<OrgUnitUpdateInfo>();
			List<OrgUnitUpdateInfo> roleOrgList = new List<OrgUnitUpdateInfo>();
			
			///纠正以前关于互信中心的一个错误标记
			if(orgSyncInfo.DisposerId==0 && orgSyncInfo.PlatFormId != PlatformFactory.GetTrustCenterPlatformID())
			{
				// Resetting LastSyncChangeId to 0 makes the branch below take the full-load path
				// for this record.
				orgSyncInfo.PlatFormId = PlatformFactory.GetTrustCenterPlatformID();
				orgSyncInfo.SyncStatus = (int)OrgSyncStatus.Init;//没有同步过
				orgSyncInfo.LastSyncChangeId = 0;
				this.SaveChanges(orgSyncInfo);
			}

			// On this path every department with F_STATE=0 and every filtered user relation is
			// gathered, not just changed ones.
			if (orgSyncInfo.LastSyncChangeId < 1) //说明没有同步过直接触发一次全量增加
			{
				//处理部门
				if (orgSyncInfo.NotifyType.IndexOf("Dept") > -1)
				{
					deptList = Utils.DeptSqlUtils.SelectDeptListBySql(" a.F_STATE=0 ", this.DataSourceName).ToArray();
					if (deptList != null && deptList.Length > 0)
					{
						foreach (var p in deptList)
						{
							deptOrgList.Add(p.GetOrgUintUpdateDeptInfo());
						}
					}
				}
				
				// NotifyType is matched by substring, so a value containing both words enables
				// both sections.
				if (orgSyncInfo.NotifyType.IndexOf("User") > -1)
				{
					userList = getAllUserRelList();
					if (userList != null && userList.Length > 0)
					{
						foreach (var p in userList)
						{
							userOrgList.Add(p.GetOrgUintUpdateUserInfo());
						}
					}
				}
			}
			else
			{	
				//处理部门
				if (orgSyncInfo.NotifyType.IndexOf("Dept") > -1)
				{
				    // Example: with LastSyncChangeId 40 and maxChangeId 55, units logged with ids
				    // above 40 are selected, and a successful push then stores 55.
				    deptList=this.getDeptListByLastSyncChangeId(orgSyncInfo.LastSyncChangeId);
				    if(deptList !=null && deptList.Length>0)
					{
						foreach (var p in deptList)
						{
							deptOrgList.Add(p.GetOrgUintUpdateDeptInfo());
						}
					}
				}
				if (orgSyncInfo.NotifyType.IndexOf("User") > -1)
				{
					userRelQueryList = this.getUserRelQueryListByLastSyncChangeId(orgSyncInfo.LastSyncChangeId);
					if (userRelQueryList != null && userRelQueryList.Length > 0)
					{
						foreach (var p in userRelQueryList)
						{
							userOrgList.Add(p.GetOrgUintUpdateUserInfo());
						}
					}
				}
			}

			bool successFlag = false;
			// Returning here leaves the status, time and LastSyncChangeId untouched.
			if (deptOrgList.Count == 0 && userOrgList.Count == 0) //说明没有发生数据变更不需要同步
			{
				return 0;
			}
			if (orgSyncInfo.DisposerId == 0) //如果目标为空则进行全量同步
			{
				if (PlatformFactory.Current == null)
				{
					throw new OrgOptException("没有获取到当前平台在互信中心注册的信息，同步数据失败！");
				}
				
				//采用消息进行异步的数据同步
				TexOrgInfo texOrgInfo = new TexOrgInfo();
				texOrgInfo.DeptList = deptOrgList.ToArray();
				texOrgInfo.UserList = userOrgList.ToArray();
				if (orgSyncInfo.LastSyncChangeId < 1)//进行的初始全量数据同步
				{
					// OptType 0 marks a full load and 1 an increment, following the
					// LastSyncChangeId test above.
					texOrgInfo.OptType = 0;
				}
				else
				{
					texOrgInfo.OptType = 1;
				}
	
				IDataExchangeSender sender = DataExchangeSenderFactory.CreateSender();
				DataExchangeMessage dataMessage = new DataExchangeMessage();
				dataMessage.OpType = "UploadData";
				dataMessage.DataExchangeContent = texOrgInfo;
				// The record is saved as Syncing before the send. successFlag stays false on this
				// path, so this call returns 0, and UploadDataCallback later writes the final
				// status and change id.
				orgSyncInfo.SyncStatus = (int)OrgSyncStatus.Syncing;
				orgSyncInfo.LastSyncTime = DateTime.Now;
				this.SaveChanges(orgSyncInfo);
				sender.SendMessageAsync(dataMessage,new UploadDataCallback(orgSyncInfo, this, maxChangeId).Callback);
			}
			else
			{
               // The loader call is synchronous. On false the record keeps its old status and
               // LastSyncChangeId, so the next run retries the same range.
               successFlag=orgDataProvider.OrgDataSyncLoader().BatchUpdateOrgUnits(deptOrgList.ToArray(), userOrgList.ToArray(), posOrgList.ToArray(), roleOrgList.ToArray());
			}

			//更新跟踪信息
			if (successFlag)
			{
				orgSyncInfo.SyncStatus = (int)OrgSyncStatus.Successful;
				orgSyncInfo.LastSyncTime = DateTime.Now;
				// Advances to the maximum read at the start, not to the highest id actually
				// gathered.
				orgSyncInfo.LastSyncChangeId = maxChangeId;

				return this.SaveChanges(orgSyncInfo);
			}

			return 0;
		}
		private UserRel[] getAllUserRelList()
		{
			IUserRelService service = ServiceFactory.GetService<IUserRelService>();
			Filter filter = Filter.Equal("User.IsMapUser", false) & //没有进行外部映射
							Filter.GreatThan("User.UserId", 0) &//用户是真实存在的
							Filter.Equal("State", UserState.Normal) & //用户和任职关系都是正常的
							Filter.Equal("User.State", UserState.Normal);
			Criteria criteria = new Criteria().SetFilter(filter);
			return service.GetEntityList(criteria).ToArray();
		}
		private OrgUnitChangeLog[] getChangeLogsAfter(long changeId)
		{
			IOrgUnitChangeLogService orgUnitLogService = ServiceFactory.GetService<IOrgUnitChangeLogService>();
			// The comparison is strictly greater than, so the entry equal to changeId is excluded.
			Filter filter = Filter.GreatThan("ChangeId", changeId);
			Criteria criteria = new Criteria().SetFilter(filter);
			return orgUnitLogService.GetEntityList(criteria).ToArray();
		}
		
		private Dept[] getDeptListByLastSyncChangeId(long lastSyncChangeId)
		{
			// Change-log rows with F_ORG_UNIT_TYPE 0 are read as department ids, and the long is
			// appended to the SQL text as a number.
			return Utils.DeptSqlUtils.SelectDeptListBySql(" a.F_DEPT_ID in(select distinct F_ORG_UNIT_ID from T_ORG_UNIT_CHANGE_LOG where F_CHANGE_ID>"+lastSyncChangeId+" and F_ORG_UNIT_TYPE=0)", this.DataSourceName).ToArray();
			
		}
		private UserRelQuery[] getUserRelQueryListByLastSyncChangeId(long lastSyncChangeId)
		{
			// Type 1 rows are treated as user units here, using the same lower bound as the
			// department query.
			return Utils.OrgSqlUtils.SelectOrgUnitOfUserRelQueryList("select distinct F_ORG_UNIT_ID from T_ORG_UNIT_CHANGE_LOG where F_CHANGE_ID>" 
		    + lastSyncChangeId + " and F_ORG_UNIT_TYPE=1", this.DataSourceName).ToArray();
		}
		
		/// <summary>
        /// 构造函数。
        /// </summary>
		protected OrgSyncDisposerInfoService():base(AbstractOrgSyncDisposerInfoService.METADATA_NAME)
		{ 
        }
		
		
		/// <summary>
        /// 构造函数。
        /// </summary>
		protected OrgSyncDisposerInfoService(string entityName):base(entityName)
		{ 
        }
		/// <summary>
		/// Captures the record and the maximum change id at send time, so the reply updates that
		/// same record object when it arrives.
		/// </summary>
		class UploadDataCallback
		{
			private OrgSyncDisposerInfo orgSyncInfo;
			private IBaseEntityService service;
			private long  maxChangeId;
			public UploadDataCallback(OrgSyncDisposerInfo orgSyncInfo, IBaseEntityService service,long maxChangeId)
			{
				this.orgSyncInfo = orgSyncInfo;
				this.service = service;
				this.maxChangeId = maxChangeId;
			}
			public void Callback(ReplyMessage m)
			{
				// A faulted reply keeps LastSyncChangeId, so the next run resends from the same
				// point, while a successful one advances it to the captured maximum.
				if (m.IsFault)
				{
					orgSyncInfo.SyncStatus = (int)OrgSyncStatus.Failed;
					orgSyncInfo.LastSyncTime = DateTime.Now;
						
					service.SaveChanges(orgSyncInfo);
				}
				else
				{
					orgSyncInfo.SyncStatus = (int)OrgSyncStatus.Successful;
					orgSyncInfo.LastSyncTime = DateTime.Now;
					orgSyncInfo.LastSyncChangeId = maxChangeId;
					service.SaveChanges(orgSyncInfo);
				}
			}
		}
    }

}
