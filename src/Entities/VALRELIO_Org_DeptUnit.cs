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
    /// DeptUnit对象
    /// </summary>
    [Serializable(), Business(DeptUnit.METADATA_NAME, MetadataRuntimeType.Default), Generated, Version("1.0.0.0")]
	public class DeptUnit : BaseEntity
    {
        /// <summary>
        /// 组织Id的属性常量
        /// </summary>
        public const string P_UnitId = "UnitId";
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.DeptUnit";

        /// <summary>
        /// <para>初始化 <see cref="DeptUnit"/> 类的新实例。</para>
        /// </summary>
        /// <param name="typeName">实体的类型名</param>
        public DeptUnit(string typeName)
            : base(typeName)
        {
        }

        /// <summary>
        /// <para>初始化 <see cref="DeptUnit"/> 类的新实例。</para>
        /// </summary>
        public DeptUnit()
            : base("VALRELIO.Org.DeptUnit")
        {
        }

        /// <summary>
        /// <para>用指定的序列化和上下文初始化 <see cref="DeptUnit"/> 类的新实例。</para>
        /// </summary>
        /// <param name="info">表示要反序列化的对象</param>
        /// <param name="context">表示序列化流的源或目标</param>
        protected DeptUnit(SerializationInfo info, StreamingContext context)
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
            // UnitId is the only property and also forms the key, so changing UnitId changes the
            // key seen on the next read. A new LongKey is created for each read.
            get
            {
                LongKey key = new LongKey(this.TypeName);
                key.Value = this.UnitId;
                return key;
            }
        }

        /// <summary>
        /// <para>组织Id, 类型为Integer, 等效于Java类型「Integer」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.DeptUnit.UnitId.label</attribute>
        /// <attribute name="Index">1</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public long UnitId
        {
            get
            {
                // The value is held as an Int64 under the storage key "UnitId". It must stay in
                // step with P_UnitId.
                return this.GetLong(P_UnitId);
            }
            set
            {
                this.SetLong(P_UnitId, value);
            }
        }
    }
}
