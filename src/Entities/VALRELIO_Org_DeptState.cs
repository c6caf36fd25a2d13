using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Enums;
namespace VALRELIO.Org.Entities
{
	/// <summary>
	/// DeptState 枚举。
	/// <para>
	/// 机构状态
	/// </para>
	/// <para>
    /// <list type="Bullet0">
    /// <item>Normal(0): 「正常」</item>
    /// <item>Stop(1): 「停用」</item>
    /// </list>
    /// </para>
	/// </summary>
	[Serializable(), Business(DeptState.METADATA_NAME, MetadataRuntimeType.Enum), Generated, Version("1.0.0.0")]
    public class DeptState : VALRELIOEnum
    {
        /// <summary>
        /// 正常
        /// <para>0：正常</para>
        /// </summary>
        public static readonly DeptState Normal = new DeptState("Normal", "0");
        /// <summary>
        /// 停用
        /// <para>1：停用</para>
        /// </summary>
        public static readonly DeptState Stop = new DeptState("Stop", "1");
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.DeptState";

        /// <summary>
        /// <para>初始化 <see cref="DeptState"/> 类的新实例。</para>
        /// </summary>
        /// <param name="name">枚举名</param>
        /// <param name="value">枚举值</param>
        private DeptState(string name, string value): base("VALRELIO.Org.DeptState", name, value, false)
        {
        }

        /// <summary>
        /// <para>用指定的序列化和上下文初始化 <see cref="DeptState"/> 类的新实例。</para>
        /// </summary>
        /// <param name="info">表示要反序列化的对象</param>
        /// <param name="context">表示序列化流的源或目标</param>
        protected DeptState(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// <para>支持从 <code>System.String</code> 对象显式转换值。</para>
        /// </summary>
        /// <param name="value">枚举值</param>
        /// <exception cref="System.InvalidCastException">
        /// DeptState的类型转换出错
        /// </exception>
        public static explicit operator DeptState(string value)
        {
            // The lookup is by value ("0" or "1"), not by name, the same as ValueOf. The cast
            // throws InvalidCastException if the factory returns something that is not a
            // DeptState.
            return (DeptState)EnumFactory.ValueOf(METADATA_NAME, value);
        }

        /// <summary>
        /// <para>支持从 <see cref="DeptState"/> 对象显式转换到 <code>System.String</code>。</para>
        /// </summary>
        /// <param name="e">DeptState枚举对象</param>
        /// <exception cref="System.InvalidCastException">
        /// DeptState的类型转换出错
        /// </exception>
        public static explicit operator string(DeptState e)
        {
            // A null argument throws NullReferenceException, because Value is read without a
            // check.
            return e.Value;
        }

        /// <summary>
        /// <para>获取 DeptState 的所有枚举值。</para>
        /// </summary>
        public static DeptState[] GetEnumItems()
        {
            // ToArray(typeof(DeptState)) builds an array whose runtime element type is DeptState.
            // That is what lets the outer cast to DeptState[] succeed, where an object[] would
            // throw.
            return (DeptState[])InnerGetEnumItems(METADATA_NAME).ToArray(typeof(DeptState));
        }

        /// <summary>
        /// <para>通过枚举名返回 DeptState 枚举对象。</para>
        /// </summary>
        /// <param name="name">枚举名</param>
        public static DeptState Parser(string name)
        {
            // The lookup is by name, for example "Stop", not by the value "1".
            return (DeptState)EnumFactory.Parse(METADATA_NAME, name);
        }

        /// <summary>
        /// <para>通过枚举值返回 DeptState 枚举对象。</para>
        /// </summary>
        /// <param name="value">枚举值</param>
        public static DeptState ValueOf(string value)
        {
            return (DeptState)EnumFactory.ValueOf(METADATA_NAME, value);
        }
    }
}
