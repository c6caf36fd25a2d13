using System.Runtime.Serialization;
namespace VALRELIO.Org.Entities
{
	#region
	using System;
	using VALRELIO.Runtime.DataObject.Enums;
	using VALRELIO.Runtime.Core.Loaders;
	#endregion	
	#region 用户账号状态
	/// <summary>
    /// 用户账号状态.
	/// 关联的元数据名: VALRELIO.Org.UserState.
	/// </summary>
	[Serializable()]
	[Business("VALRELIO.Org.UserState",MetadataRuntimeType.EntityEnum)]
	[Generated()]
	[Version("1.0.0.0")]
	public class UserState:VALRELIOEnum
	{
		/// <summary>
		/// Type name for the enum type VALRELIO.Org.UserState.
		/// </summary>
		public const string METADATA_NAME = "VALRELIO.Org.UserState";

		#region ctors
		/// <summary>
		/// Initializes a new instance of the <see cref="VALRELIO.Org.UserState"/> class.
		/// </summary>
		/// <param name="_name">枚举名.</param>
		/// <param name="_value">枚举值.</param>
		private UserState(string _name, string _value):
			 base("VALRELIO.Org.UserState", _name, _value, false){}

        /// <summary>
        /// Initializes a new instance of the <see cref="UserState"/> class.
        ///  反序列化时使用.
        /// </summary>
        /// <param name="info">序列化信息.</param>
        /// <param name="context">流上下文信息.</param>
        protected UserState(SerializationInfo info, StreamingContext context): base(info, context){}
		#endregion
		#region Enum Members
		/// <summary>
        /// 未锁定.
		/// </summary>
		public static readonly UserState Normal = new UserState("Normal", "0");
		/// <summary>
        /// 已锁定.
		/// </summary>
		public static readonly UserState Stop = new UserState("Stop", "1");
		/// <summary>
        /// 返回<see cref="UserState"/> 类实例.
		/// </summary>
		/// <param name="value">枚举值.</param>
		/// <returns><see cref="VALRELIO.Org.UserState"/> 类实例.</returns>
        public static explicit operator UserState(string value)
        {
			// Looks the member up by its value string, the second constructor argument, e.g. "1"
			// for Stop. Parser takes the name instead. This operator and ValueOf make the same
			// call.
			return (UserState) EnumFactory.ValueOf(METADATA_NAME,value);
		}
		/// <summary>
		/// 返回枚举值.
		/// </summary>
		/// <param name="e">枚举类实例</param>
		/// <returns>枚举值.</returns>
		public static explicit operator string(UserState e)
		{
			// e.Value is read directly, so converting a null UserState to string throws
			// NullReferenceException instead of giving null.
			return e.Value;
		}

        /// <summary>
        /// 返回<see cref="UserState"/> 数组.
        /// </summary>
        /// <returns>数组.</returns>
		public static UserState[] GetEnumItems()
		{
			// The array cast holds only if every item listed under METADATA_NAME is a UserState.
			return (UserState[]) VALRELIOEnum.InnerGetEnumItems(METADATA_NAME).ToArray(typeof (UserState));
		}

		/// <summary>
		/// 解析枚举.
		/// </summary>
		/// <returns>
		/// 返回枚举值.
		///</returns>
		public static UserState Parser(string name)
		{
			return (UserState) EnumFactory.Parse(METADATA_NAME,name);
		}

		/// <summary>
        /// 通过枚举值返回<see cref="UserState"/> 实例
		/// </summary>
		/// <param name="value">枚举值</param>
		/// <returns>
		/// 返回枚举实例.
        /// </returns>
		public static UserState ValueOf(string value)
        {
            return (UserState)EnumFactory.ValueOf(METADATA_NAME,value);
		}
		#endregion
	}
	#endregion
}
