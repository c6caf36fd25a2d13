/*
 * Defines the business exception raised by the organization services, passing an error code string
 * and optional format parameters to VALRELIOBizException. Each code constant is a six-digit
 * number, a '$' and a key name. The overrides expose the fixed prefix "OrgOpt" to the base class,
 * along with an assembly name and a resource name. Those two names are held in static fields.
 */
using VALRELIO.Runtime.Common;
using System;

namespace VALRELIO.Org.Services
{
	/// <summary>
	/// 组织机构组业务类错误信息降级类。
	/// </summary>
	public class OrgOptException : VALRELIOBizException
	{
		/// <summary>
		/// 特性前缀。
		/// </summary>
		public const string PREFIX = "OrgOpt";

		#region 当前程序集名称及资源名称
		// 当前程序集名称
		public static string _assemblyName = "VALRELIO.Org.Biz";

		// 当前异常类错误码资源名称
		public static string _resourceName = "OrgException";
		#endregion
		#region 错误码
	    /// <summary>
	    /// Most codes are internal, so only code in this assembly can raise them.
	    /// </summary>
	    internal static readonly String NOT_NULL_NAME = "000001$NOT_NULL_NAME";
	    internal static readonly String NOT_NULL_CODE = "000002$NOT_NULL_CODE";
	    internal static readonly String EXIST_SAME_DEPT_NAME = "000003$EXIST_SAME_DEPT_NAME";
	    internal static readonly String EXIST_SAME_DEPT_CODE = "000004$EXIST_SAME_DEPT_CODE";
	    internal static readonly String NOT_ADD_POSITION = "000005$NOT_ADD_POSITION";
	    internal static readonly String SYSTEM_INIT_DATA = "000006$SYSTEM_INIT_DATA"; 
	    internal static readonly String EXIST_SAME_ROLEGROUP = "000007$EXIST_SAME_ROLEGROUP";
	    internal static readonly String EXIST_SAME_ROLE = "000008$EXIST_SAME_ROLE";
	    internal static readonly String EXIST_SAME_USER_CODE = "000009$EXIST_SAME_USER_CODE";
	    /// <summary>
	    /// This code is public, as is HAS_NO_DATA_PERMISSION below, so callers in other assemblies
	    /// can pass it to the constructor.
	    /// </summary>
	    public static readonly String NO_DEPT_AUTHORITY = "000010$NO_DEPT_ AUTHORITY";
	    internal static readonly String NO_PARENT_DEPT = "000011$NO_PARENT_DEPT";
	    internal static readonly String EXIST_SAME_POST_NAME = "000013$EXIST_SAME_POST_NAME";
	    internal static readonly String EXIST_SAME_POST_CODE = "000014$EXIST_SAME_POST_CODE";
	    internal static readonly String NO_BELONGS_DEPT = "000015$NO_BELONGS_DEPT";
	    internal static readonly String EXIST_SAME_ROLE_CODE = "000016$EXIST_SAME_ROLE_CODE";
	    internal static readonly String EXIST_SAME_ROLEGROUP_CODE = "000017$EXIST_SAME_ROLEGROUP_CODE";
	    public static readonly String HAS_NO_DATA_PERMISSION = "000018$HAS_NO_DATA_PERMISSION";
	    internal static readonly String ENTITYISDELETE = "000019$ENTITYISDELETE";
	    internal static readonly String ORGDATA_ISNULL = "000020$ORGDATA_ISNULL";
	    internal static readonly String NOT_ADD_NODE = "000021$NOT_ADD_NODE";
	    internal static readonly String IMPORT_DATA_HAVE_SAME_DEPTCODE = "000022$IMPORT_DATA_HAVE_SAME_DEPTCODE";
		internal static readonly String GET_USER_ID_FAILURE = "000023$GET_USER_ID_FAILURE";
		internal static readonly String NOT_FOUND_TRUST_PLANT_INFO = "000024$NOT_FOUND_TRUST_PLANT_INFO";
		internal static readonly String EXIT_TRUST_DEPT_AND_PLATFORMID = "000025$EXIT_TRUST_DEPT_AND_PLATFORMID";
		#endregion

		/// <summary>
		/// 根据指定的错误码构造异常。
		/// </summary>
		/// <param name="errorcode">错误码</param>
		public OrgOptException(String errorcode) : base(errorcode, null)
		{
		}

		/// <summary>
		/// 根据指定的错误码和上下文构造异常。
		/// </summary>
		/// <param name="errorcode">错误码</param>
		/// <param name="parameters">错误码上下文</param>
		public OrgOptException(String errorcode, params Object[] parameters)
			: base(errorcode, parameters)
		{
		}
        /// <summary>
        /// Supplies the fixed prefix to the base class, and every instance reports the same value.
        /// </summary>
        protected override string ErrorCodePrefix
		{
			get
			{
				return PREFIX;
			}
		}
        /// <summary>
        /// 获取错误码所在程序集名称。
        /// </summary>
        public override string AssemblyName
        {
            // Reads the static field, so the value is shared by every OrgOptException instance.
            get
            {
                return _assemblyName;
            }
            // Assigning through any instance rewrites the static field, which changes the assembly
            // name seen by all instances, including ones already created.
            set
            {
                _assemblyName = value;
            }
        }
        /// <summary>
        /// 获取错误码资源名称。
        /// </summary>
        public override string ResourceName
		{
			get
			{
				return _resourceName;
			}
            // As with AssemblyName, this setter writes a static field, so the change applies to
            // all instances at once.
            set
            {
                _resourceName = value;
            }
		}

    }
}
