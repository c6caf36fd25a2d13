using System;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Org.ObjectUpdateInterface;
namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// FunctionType对象
    /// </summary>
    [Serializable(), Business(FunctionType.METADATA_NAME, MetadataRuntimeType.Default), Generated, Version("1.0.0.0")]
	public class FunctionType : BaseEntity
    {
        /// <summary>
        /// ID的属性常量
        /// </summary>
        public const string P_Id = "Id";
        /// <summary>
        /// 功能的属性常量
        /// </summary>
        public const string P_Value = "Value";
        /// <summary>
        /// 功能代码的属性常量
        /// </summary>
        public const string P_Code = "Code";
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.FunctionType";

        /// <summary>
        /// <para>初始化 <see cref="FunctionType"/> 类的新实例。</para>
        /// </summary>
        /// <param name="typeName">实体的类型名</param>
        public FunctionType(string typeName)
            : base(typeName)
        {
        }

        /// <summary>
        /// <para>初始化 <see cref="FunctionType"/> 类的新实例。</para>
        /// </summary>
        public FunctionType()
            : base("VALRELIO.Org.FunctionType")
        {
        }

        /// <summary>
        /// <para>用指定的序列化和上下文初始化 <see cref="FunctionType"/> 类的新实例。</para>
        /// </summary>
        /// <param name="info">表示要反序列化的对象</param>
        /// <param name="context">表示序列化流的源或目标</param>
        protected FunctionType(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// <para>实体主键。</para>
        /// </summary>
        /// <attribute name="Label">DataObject.EntityKey</attribute>
        /// <attribute name="ViewIgnore">True</attribute>
        /// <attribute name="EditIgnore">True</attribute>
        /// <attribute name="QueryIgnore">True</attribute>
        /// <attribute name="StatIgnore">True</attribute>
        /// <attribute name="SortIgnore">True</attribute>
        /// <attribute name="MetaIgnore">True</attribute>
        public LongKey EntityKey
        {
            // The key comes from Id only. Value and Code are not part of it, so the key implies
            // nothing about Code being unique.
            get
            {
                LongKey key = new LongKey(this.TypeName);
                key.Value = this.Id;
                return key;
            }
        }

        /// <summary>
        /// <para>ID, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.FunctionType.Id.label</attribute>
        /// <attribute name="Index">1</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public long Id
        {
            get
            {
                return this.GetLong(P_Id);
            }
            set
            {
                this.SetLong(P_Id, value);
            }
        }

        /// <summary>
        /// <para>功能, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.FunctionType.Value.label</attribute>
        /// <attribute name="Index">2</attribute>
        /// <attribute name="MaximumLength">50</attribute>
        /// <remarks />
        public string Value
        {
            // This property, named Value, is stored under the key "Value". It is a stored field of
            // this entity and distinct from the Value of enum types such as DeptState.
            get
            {
                // Value and Code have MaximumLength 50 and no DenyNulls, so either may be unset.
                // The accessors add no length or null check.
                return this.GetString(P_Value);
            }
            set
            {
                this.SetString(P_Value, value);
            }
        }

        /// <summary>
        /// <para>功能代码, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.FunctionType.Code.label</attribute>
        /// <attribute name="Index">3</attribute>
        /// <attribute name="MaximumLength">50</attribute>
        /// <remarks />
        public string Code
        {
            get
            {
                return this.GetString(P_Code);
            }
            set
            {
                this.SetString(P_Code, value);
            }
        }
    }
}
