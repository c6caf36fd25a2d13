/*
 * Provides the base for the view-type service. Each IViewTypeService member is implemented
 * explicitly and only hands its arguments to a protected abstract method of the same name, then
 * returns that method's result unchanged. A concrete subclass supplies all behaviour by overriding
 * those abstract methods. The BaseEntityService<long, ViewType> base is built from the entity name
 * given to the constructor and provides the shared entity handling.
 */
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.Common;
using VALRELIO.Runtime.Common.Utils;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.Core.Transactions;

namespace VALRELIO.Org.Services
{
    [Version("1.0.0.0")]
    [Generated]
    public abstract class AbstractViewTypeService : BaseEntityService<long, ViewType>, IViewTypeService
    {
        /// <summary>
        /// VALRELIO.Org.ViewType
        /// </summary>
        protected const string METADATA_NAME = "VALRELIO.Org.ViewType";
        #region DelViewType
        
        /// <summary>
        /// The explicit implementation keeps the interface member off the class's public surface,
        /// so callers reach it only through IViewTypeService, and the call lands in the subclass
        /// override.
        /// </summary>
        [Generated]
        string IViewTypeService.DelViewType(long viewTypeId, bool delFlag)
        {
            string ret = DelViewType(viewTypeId, delFlag);

            return ret;
        }
        [Generated]
        protected abstract string DelViewType(long viewTypeId, bool delFlag);
        #endregion
        #region CreateViewType
        
        [Generated]
        long IViewTypeService.CreateViewType(VALRELIO.Org.Entities.ViewType vieyType)
        {
            long ret = CreateViewType(vieyType);

            return ret;
        }
        [Generated]
        protected abstract long CreateViewType(VALRELIO.Org.Entities.ViewType vieyType);
        #endregion
        #region UpdateViewType
        
        [Generated]
        long IViewTypeService.UpdateViewType(VALRELIO.Org.Entities.ViewType vieyType)
        {
            long ret = UpdateViewType(vieyType);

            return ret;
        }
        [Generated]
        protected abstract long UpdateViewType(VALRELIO.Org.Entities.ViewType vieyType);
        #endregion
        #region DelViewTypes
        
        /// <summary>
        /// The id array is passed along as received, so the override decides how null or empty
        /// arrays are handled.
        /// </summary>
        [Generated]
        string IViewTypeService.DelViewTypes(long[] viewTypeId)
        {
            string ret = DelViewTypes(viewTypeId);

            return ret;
        }
        [Generated]
        protected abstract string DelViewTypes(long[] viewTypeId);
        #endregion
        #region GetViewTypeById
        
        [Generated]
        VALRELIO.Org.Entities.ViewType IViewTypeService.GetViewTypeById(long viewTypeId)
        {
            VALRELIO.Org.Entities.ViewType ret = GetViewTypeById(viewTypeId);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.ViewType GetViewTypeById(long viewTypeId);
        #endregion
        #region GetViewTypeByICode
        
        /// <summary>
        /// The code string is forwarded unchecked, so a null or empty code reaches the override.
        /// </summary>
        [Generated]
        VALRELIO.Org.Entities.ViewType IViewTypeService.GetViewTypeByICode(string viewTypeCode)
        {
            VALRELIO.Org.Entities.ViewType ret = GetViewTypeByICode(viewTypeCode);

            return ret;
        }
        [Generated]
        protected abstract VALRELIO.Org.Entities.ViewType GetViewTypeByICode(string viewTypeCode);
        #endregion
        #region Constructors
        
        /// <summary>
        /// The constructor is protected, so only subclasses can create the service, and the entity
        /// name goes straight to BaseEntityService.
        /// </summary>
        protected AbstractViewTypeService(string entityName)
            : base(entityName)
        {
        }
        #endregion
        #region Manual
        #endregion
    }
}
