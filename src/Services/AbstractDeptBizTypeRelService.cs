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
    #region Abstract Class AbstractDeptBizTypeRelService
    /// <summary>
    /// <para><see cref="VALRELIO.Org.Entities.DeptBizTypeRel"/>的服务基类.其中ENTITYNAME为"VALRELIO.Org.DeptBizTypeRel"</para>
    /// </summary>
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]

    public abstract class AbstractDeptBizTypeRelService : BaseEntityService<System.Int64, DeptBizTypeRel>, IDeptBizTypeRelService
    {

		#region Constants
		/// <summary>
		/// Entity name for the service.
		/// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.DeptBizTypeRel";

        #endregion

        #region Constructor

        /// <summary>
        /// <para><inheritdoc cref="ctor[string]"/></para>
        /// </summary>
        protected AbstractDeptBizTypeRelService(string entityName)
            : base(entityName)
        {
        }

        #endregion
    }
    #endregion

    #region Sealed Class DeptBizTypeRelService
    /// <summary>
    /// <para><see cref="VALRELIO.Org.Entities.DeptBizTypeRel"/>的服务实现类.其中ENTITYNAME为</para>
    /// <para>"VALRELIO.Org.DeptBizTypeRel"</para>
    /// </summary>
    [BusinessAttribute("VALRELIO.Org.DeptBizTypeRel", MetadataRuntimeType.EntityService)]

    public class DeptBizTypeRelService : AbstractDeptBizTypeRelService
    {
        #region Constructor

        /// <summary>
        /// <para><inheritdoc cref="ctor[]"/></para>
        /// </summary>
        protected DeptBizTypeRelService()
            : base(AbstractDeptBizTypeRelService.METADATA_NAME)
        {
        }

        /// <summary>
        /// <para><inheritdoc cref="ctor[string]"/></para>
        /// </summary>
        protected DeptBizTypeRelService(string entityName)
            : base(entityName)
        {
        }

        #endregion
    }
    #endregion
}
