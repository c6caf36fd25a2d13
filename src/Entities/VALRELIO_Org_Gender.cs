using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Enums;
namespace VALRELIO.Org.Entities
{
	/// <summary>
	/// Gender 枚举。
	/// <para>
	/// 性别
	/// </para>
	/// <para>
    /// <list type="Bullet0">
    /// <item>Male(0): 「男」</item>
    /// <item>Female(1): 「女」</item>
    /// </list>
    /// </para>
	/// </summary>
	[Serializable(), Business(Gender.METADATA_NAME, MetadataRuntimeType.Enum), Generated, Version("1.0.0.0")]
    public class Gender : VALRELIOEnum
    {
        /// <summary>
        /// 男
        /// <para>0：男</para>
        /// </summary>
        public static readonly Gender Male = new Gender("Male", "0");
        /// <summary>
        /// 女
        /// <para>1：女</para>
        /// </summary>
        public static readonly Gender Female = new Gender("Female", "1");
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.Gender";

        /// <summary>
        /// <para>初始化 <see cref="Gender"/> 类的新实例。</para>
        /// </summary>
        /// <param name="name">枚举名</param>
        /// <param name="value">枚举值</param>
        private Gender(string name, string value): base("VALRELIO.Org.Gender", name, value, false)
        {
        }

        /// <summary>
        /// <para>用指定的序列化和上下文初始化 <see cref="Gender"/> 类的新实例。</para>
        /// </summary>
        /// <param name="info">表示要反序列化的对象</param>
        /// <param name="context">表示序列化流的源或目标</param>
        protected Gender(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// <para>支持从 <code>System.String</code> 对象显式转换值。</para>
        /// </summary>
        /// <param name="value">枚举值</param>
        /// <exception cref="System.InvalidCastException">
        /// Gender的类型转换出错
        /// </exception>
        public static explicit operator Gender(string value)
        {
            // The lookup is by value ("0" or "1"), not by name, the same as ValueOf. The cast
            // throws InvalidCastException if the factory returns something that is not a Gender.
            return (Gender)EnumFactory.ValueOf(METADATA_NAME, value);
        }

        /// <summary>
        /// <para>支持从 <see cref="Gender"/> 对象显式转换到 <code>System.String</code>。</para>
        /// </summary>
        /// <param name="e">Gender枚举对象</param>
        /// <exception cref="System.InvalidCastException">
        /// Gender的类型转换出错
        /// </exception>
        public static explicit operator string(Gender e)
        {
            // A null argument throws NullReferenceException, because Value is read without a
            // check.
            return e.Value;
        }

        /// <summary>
        /// <para>获取 Gender 的所有枚举值。</para>
        /// </summary>
        public static Gender[] GetEnumItems()
        {
            // ToArray(typeof(Gender)) builds an array whose runtime element type is Gender, which
            // is what lets the cast to Gender[] succeed. An object[] would throw.
            return (Gender[])InnerGetEnumItems(METADATA_NAME).ToArray(typeof(Gender));
        }

        /// <summary>
        /// <para>通过枚举名返回 Gender 枚举对象。</para>
        /// </summary>
        /// <param name="name">枚举名</param>
        public static Gender Parser(string name)
        {
            // The lookup is by name, for example "Female", not by the value "1".
            return (Gender)EnumFactory.Parse(METADATA_NAME, name);
        }

        /// <summary>
        /// <para>通过枚举值返回 Gender 枚举对象。</para>
        /// </summary>
        /// <param name="value">枚举值</param>
        public static Gender ValueOf(string value)
        {
            return (Gender)EnumFactory.ValueOf(METADATA_NAME, value);
        }
    }
}
