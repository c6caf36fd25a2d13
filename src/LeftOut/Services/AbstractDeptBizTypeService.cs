        /*
         * Defines the abstract service base for DeptBizType entities, built on BaseEntityService
         * with Int64 keys. Each IDeptBizTypeService member is implemented explicitly and only
         * forwards its arguments to a protected abstract method of the same name, then returns
         * that method's result unchanged. A concrete subclass supplies the delete, create, update
         * and lookup logic. Callers reach these members only through an IDeptBizTypeService
         * reference, and the constructor passes the entity name straight to the base service.
         */
        using System;

        using VALRELIO.Runtime.DataService.Filters;
        using VALRELIO.Runtime.Core.Loaders;
        using VALRELIO.Runtime.DataService;
        using VALRELIO.Runtime.DataObject.Entity;
        using VALRELIO.Runtime.DataObject.Enums;
        using VALRELIO.Runtime.Messaging.Messages;
        using VALRELIO.Runtime.Messaging.Sender;
        using VALRELIO.Runtime.Core.Factory;
        using VALRELIO.Runtime.Core.Serialization;
        using VALRELIO.Runtime.Biz.Messaging;
        using VALRELIO.Runtime.Biz;
        using VALRELIO.Runtime.Biz.EntityEvent;
        using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Org.Entities;
using System.Diagnostics.CodeAnalysis;

namespace VALRELIO.Org.Services
{
    #region Abstract Class AbstractDeptBizTypeService
    /// <summary>
    /// <para><see cref="VALRELIO.Org.Entities.DeptBizType"/>的服务基类.其中ENTITYNAME为"VALRELIO.Org.DeptBizType"</para>
    /// </summary>
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]

    public abstract class AbstractDeptBizTypeService : BaseEntityService<System.Int64, DeptBizType>, IDeptBizTypeService
    {

		#region Constants
		/// <summary>
		/// Entity name for the service.
		/// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.DeptBizType";

        #endregion

        #region Constructor

        /// <summary>
        /// <para><inheritdoc cref="ctor[string]"/></para>
        /// </summary>
        protected AbstractDeptBizTypeService(string entityName)
            : base(entityName)
        {
        }

        #endregion

		#region public methods

		/// <summary>
		/// <para><inheritdoc cref="DelDeptBizType"/></para>
		/// </summary>
		/// <returns><inheritdoc cref="DelDeptBizType|retur"/></returns>
		[GeneratedAttribute()]
        string IDeptBizTypeService.DelDeptBizType(System.Int64 bizTypeId, System.Boolean delFlag)
        {
        	// The unqualified call binds to the protected abstract DelDeptBizType, not to this
        	// explicit interface member, so it does not recurse; both bizTypeId and delFlag pass
        	// through untouched.
        	string result = DelDeptBizType(bizTypeId, delFlag);
        
				// The string from the subclass is returned as is, with no null check or
				// translation added here.
				return result;
			}

		/// <summary>
		/// <para><inheritdoc cref="CreateDeptBizType"/></para>
		/// </summary>
		/// <returns><inheritdoc cref="CreateDeptBizType|retur"/></returns>
		[GeneratedAttribute()]
        System.Int64 IDeptBizTypeService.CreateDeptBizType(VALRELIO.Org.Entities.DeptBizType bizType)
        {
        	// The entity goes to the subclass without any validation, so a null bizType is
        	// handled, or not, by the implementing class.
        	System.Int64 result = CreateDeptBizType(bizType);
        
				// The Int64 returned here is whatever the subclass's CreateDeptBizType produces;
				// this layer adds no meaning to it.
				return result;
			}

		/// <summary>
		/// <para><inheritdoc cref="UpdateDeptBizType"/></para>
		/// </summary>
		/// <returns><inheritdoc cref="UpdateDeptBizType|retur"/></returns>
		[GeneratedAttribute()]
        System.Int64 IDeptBizTypeService.UpdateDeptBizType(VALRELIO.Org.Entities.DeptBizType bizType)
        {
        	// Same forwarding pattern as create: the entity passes through unchanged and the
        	// subclass's Int64 result is relayed.
        	System.Int64 result = UpdateDeptBizType(bizType);
        
				return result;
			}

		/// <summary>
		/// <para><inheritdoc cref="DelDeptBizTypes"/></para>
		/// </summary>
		/// <returns><inheritdoc cref="DelDeptBizTypes|retur"/></returns>
		[GeneratedAttribute()]
        string IDeptBizTypeService.DelDeptBizTypes(System.Int64[] bizTypeId)
        {
        	// The array is passed as given, so empty or null arrays reach the subclass unchanged.
        	string result = DelDeptBizTypes(bizTypeId);
        
				// The subclass's string result is returned without change.
				return result;
			}

		/// <summary>
		/// <para><inheritdoc cref="GetBizTypeById"/></para>
		/// </summary>
		/// <returns><inheritdoc cref="GetBizTypeById|retur"/></returns>
		[GeneratedAttribute()]
        VALRELIO.Org.Entities.DeptBizType IDeptBizTypeService.GetBizTypeById(System.Int64 biztypeId)
        {
        	// Whether an unknown id yields null or an exception depends entirely on the subclass's
        	// GetBizTypeById.
        	VALRELIO.Org.Entities.DeptBizType result = GetBizTypeById(biztypeId);
        
				return result;
			}

		/// <summary>
		/// <para><inheritdoc cref="GetBizTypeByCode"/></para>
		/// </summary>
		/// <returns><inheritdoc cref="GetBizTypeByCode|retur"/></returns>
		[GeneratedAttribute()]
        VALRELIO.Org.Entities.DeptBizType IDeptBizTypeService.GetBizTypeByCode(string biztypeCode)
        {
        	// The string parameter here and the System.String in the abstract signature are the
        	// same type, so the call binds directly to the abstract method.
        	VALRELIO.Org.Entities.DeptBizType result = GetBizTypeByCode(biztypeCode);
        
				// The entity found by the subclass, or whatever it returns when no code matches,
				// goes back to the caller untouched.
				return result;
			}

		#endregion
		#region Service methods

        /// <summary>
		/// <para>删除类型 Business Type</para>
		/// </summary>
		[GeneratedAttribute()]
        protected abstract string DelDeptBizType(System.Int64 bizTypeId, System.Boolean delFlag);

        /// <summary>
		/// <para>创建类型</para>
		/// </summary>
		[GeneratedAttribute()]
        protected abstract System.Int64 CreateDeptBizType(VALRELIO.Org.Entities.DeptBizType bizType);

        /// <summary>
		/// <para>修改类型</para>
		/// </summary>
		[GeneratedAttribute()]
        protected abstract System.Int64 UpdateDeptBizType(VALRELIO.Org.Entities.DeptBizType bizType);

        /// <summary>
		/// <para>删除类型 Business Type</para>
		/// </summary>
		[GeneratedAttribute()]
        protected abstract string DelDeptBizTypes(System.Int64[] bizTypeId);

        /// <summary>
		/// <para>获取业务类型根据bizType.id</para>
		/// </summary>
		[GeneratedAttribute()]
        protected abstract VALRELIO.Org.Entities.DeptBizType GetBizTypeById(System.Int64 biztypeId);

        /// <summary>
		/// <para>获取业务类型根据bizType.code</para>
		/// </summary>
		[GeneratedAttribute()]
        protected abstract VALRELIO.Org.Entities.DeptBizType GetBizTypeByCode(System.String biztypeCode);

       #endregion
    }
    #endregion
}
