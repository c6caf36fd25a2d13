using System;
using System.Runtime.CompilerServices;
 
using VALRELIO.Org.Entities;
using VALRELIO.Org.managent.Biz;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.DataObject;
using VALRELIO.Runtime.Metadata.Common;
using VALRELIO.Runtime.Messaging;
using VALRELIO.Runtime.NamedSql;
using VALRELIO.Org.Services;
namespace VALRELIO.Org.Services
{
	/// <summary>
	/// Service contract for DeptBizType. Each member carries a Transaction attribute: Required on
	/// the four write members and Supported on the two lookups. DelDeptBizType and DelDeptBizTypes
	/// return a string rather than a count, and GetBizTypeById and GetBizTypeByCode return a single
	/// record.
	/// </summary>
	[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
	[VALRELIO.Runtime.Core.Loaders.BusinessAttribute("VALRELIO.Org.DeptBizType", VALRELIO.Runtime.Core.Loaders.MetadataRuntimeType.Biz)]
	[VALRELIO.Runtime.Core.Loaders.VersionAttribute("1.0.0.0")]
	public interface IDeptBizTypeService : IBaseEntityService<long, DeptBizType>, IQueryService<long, DeptBizType>, IGTPEntityService<long, DeptBizType>, IStronglyTypedService, IService, IEntityServiceConfig
	{
		/// <summary>
		/// 删除部门业务子类
		/// </summary>
		/// <param name="bizTypeId">The biz type id.</param>
		/// <param name="delFlag">if set to <c>true</c> [del flag].</param>
		/// <returns></returns>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
		[Transaction(TransactionType.Required)]
		string DelDeptBizType(long bizTypeId, bool delFlag);
		
		/// <summary>
		/// 创建部门业务子类
		/// </summary>
		/// <param name="bizType">Type of the biz.</param>
		/// <returns></returns>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
		[Transaction(TransactionType.Required)]
		long CreateDeptBizType(DeptBizType bizType);

		/// <summary>
		/// 修改部门业务子类
		/// </summary>
		/// <param name="bizType">Type of the biz.</param>
		/// <returns></returns>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
		[Transaction(TransactionType.Required)]
		long UpdateDeptBizType(DeptBizType bizType);
		
		/// <summary>
		/// 批量删除部门业务子类
		/// </summary>
		/// <param name="bizTypeId">The biz type id.</param>
		/// <returns></returns>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
		[Transaction(TransactionType.Required)]
		string DelDeptBizTypes(long[] bizTypeId);

		/// <summary>
		/// 根据子类id，获取该子类的记录
		/// </summary>
		/// <param name="biztypeId">子类id</param>
		/// <returns>唯一的biztype对象</returns>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
		[Transaction(TransactionType.Supported)]
		DeptBizType GetBizTypeById(long biztypeId);
		
		/// <summary>
		/// 根据子类code，获取该子类的记录
		/// </summary>
		/// <param name="biztypeCode">子类code</param>
		/// <returns>唯一的biztype对象</returns>
		[VALRELIO.Runtime.Core.Loaders.GeneratedAttribute]
		[Transaction(TransactionType.Supported)]
		DeptBizType GetBizTypeByCode(string biztypeCode);
	}
}
