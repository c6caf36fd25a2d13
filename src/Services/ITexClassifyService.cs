using System;

namespace VALRELIO.Org.Services {
	using VALRELIO.Runtime.Core.Loaders;
	[Business("VALRELIO.Org.TexClassify")]
	[Version("1.0.0.0")]		
	
	[Generated()]
	public partial interface ITexClassifyService :VALRELIO.Runtime.Biz.Service.IBaseEntityService<System.Int64, VALRELIO.Org.Entities.TexClassify>,
				VALRELIO.Runtime.Biz.Service.IQueryService<System.Int64, VALRELIO.Org.Entities.TexClassify>, VALRELIO.Runtime.Biz.Service.IGTPEntityService<System.Int64, VALRELIO.Org.Entities.TexClassify>, VALRELIO.Runtime.Biz.Service.IStronglyTypedService {
	
		/// <summary>
		/// 插入新分类
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		System.Int64 CreateTexClassify(VALRELIO.Org.Entities.TexClassify texClassify);
		
		/// <summary>
		/// 修改分类信息
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		[Generated()]
		System.Int64 UpdateTexClassify(VALRELIO.Org.Entities.TexClassify texClassify);
		
		/// <summary>
		/// 删除分类
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.Required)]
		System.Int32 DelTexClassifys(System.Int64[] classifyId);
		
		/// <summary>
		/// 根据Id获取分类
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.TexClassify GetTexClassifyById(System.Int64 Id);
		
		/// <summary>
		/// 根据Code获取分类
		/// </summary>
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		[Generated()]
		VALRELIO.Org.Entities.TexClassify GetTexClassifyByCode(System.String Code);
		
		/// <summary>
		/// 获取系统所有分类
		/// </summary>
		[Generated()]
		[VALRELIO.Runtime.Biz.Service.TransactionAttribute(VALRELIO.Runtime.Metadata.Common.TransactionType.ReadOnly)]
		VALRELIO.Org.Entities.TexClassify[] GetTexClassifyList();
	}
}
