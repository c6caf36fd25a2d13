using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.PostType")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface IPostTypeService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.PostType>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.PostType>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.PostType>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	
		/// <summary>
		///  删除职能类型
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		System.String DelDeptPostType(System.Int64 postTypeId, System.Boolean flag);
		
		/// <summary>
		/// 创建ROOT节点
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		System.Int64 CreatePostType(VALRELIO.Org.Entities.PostType postType);
		
		/// <summary>
		/// 更新循环ROOT节点
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		System.Int64 UpdatePostType(VALRELIO.Org.Entities.PostType postType);
		
		/// <summary>
		/// 批量删除职能类型 删除顶层节点
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		System.String DelDeptPostTypes(System.Int64[] postTypeId);
		
		/// <summary>
		/// 取得所有职能的列表
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.PostType[] GePostTypeList();
		
		/// <summary>
		/// 根据ｉｄ取得职能的信息
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.PostType GetPostTypeById(System.Int64 postId);
		
		/// <summary>
		/// 根据Code 获取职务对象 
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.PostType GetPostTypeByCode(System.String psotCode);
	}
}
