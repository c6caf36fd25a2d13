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
    /// DeptRel对象
    /// </summary>
    [Serializable(), Business(DeptRel.METADATA_NAME, MetadataRuntimeType.Default), Generated, Version("1.0.0.0")]
	public class DeptRel : BaseEntity
    {
        /// <summary>
        /// ID的属性常量
        /// </summary>
        public const string P_Id = "Id";
        /// <summary>
        /// 机构Id的属性常量
        /// </summary>
        public const string P_DeptId = "DeptId";
        /// <summary>
        /// 部门Id的属性常量
        /// </summary>
        public const string P_ParentId = "ParentId";
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.DeptRel";

        /// <summary>
        /// <para>初始化 <see cref="DeptRel"/> 类的新实例。</para>
        /// </summary>
        /// <param name="typeName">实体的类型名</param>
        public DeptRel(string typeName)
            : base(typeName)
        {
        }

        /// <summary>
        /// <para>初始化 <see cref="DeptRel"/> 类的新实例。</para>
        /// </summary>
        public DeptRel()
            : base("VALRELIO.Org.DeptRel")
        {
        }

        /// <summary>
        /// <para>用指定的序列化和上下文初始化 <see cref="DeptRel"/> 类的新实例。</para>
        /// </summary>
        /// <param name="info">表示要反序列化的对象</param>
        /// <param name="context">表示序列化流的源或目标</param>
        protected DeptRel(SerializationInfo info, StreamingContext context)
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
            // The key comes from Id, never from DeptId or ParentId. A new LongKey is built on each
            // read, with its type name from the TypeName property.
            get
            {
                LongKey key = new LongKey(this.TypeName);
                // Nothing here stops two rows from holding the same DeptId and ParentId pair,
                // since neither is part of the key.
                key.Value = this.Id;
                return key;
            }
        }

        /// <summary>
        /// <para>ID, 类型为Integer, 等效于Java类型「Long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.DeptRel.Id.label</attribute>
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
        /// <para>机构Id, 类型为Integer, 等效于Java类型「Long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.DeptRel.DeptId.label</attribute>
        /// <attribute name="Index">2</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public long DeptId
        {
            get
            {
                // The storage key string "DeptId" is the same one DeptQueryStr uses for its
                // DeptId.
                return this.GetLong(P_DeptId);
            }
            set
            {
                this.SetLong(P_DeptId, value);
            }
        }

        /// <summary>
        /// <para>部门Id, 类型为Integer, 等效于Java类型「Long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.DeptRel.ParentId.label</attribute>
        /// <attribute name="Index">3</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public long ParentId
        {
            // ParentId is stored independently of DeptId. Nothing here rejects a row whose
            // ParentId equals its DeptId.
            get
            {
                return this.GetLong(P_ParentId);
            }
            set
            {
                this.SetLong(P_ParentId, value);
            }
        }
    }
}
