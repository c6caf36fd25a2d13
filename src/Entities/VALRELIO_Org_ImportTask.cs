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
    /// ImportTask对象
    /// </summary>
    [Serializable(), Business(ImportTask.METADATA_NAME, MetadataRuntimeType.Default), Generated, Version("1.0.0.0")]
	public class ImportTask : BaseEntity
    {
        /// <summary>
        /// 主键标识的属性常量
        /// </summary>
        public const string P_Id = "Id";
        /// <summary>
        /// 数据来自的用户Id的属性常量
        /// </summary>
        public const string P_UserId = "UserId";
        /// <summary>
        /// 导入时间的属性常量
        /// </summary>
        public const string P_ImportDate = "ImportDate";
        /// <summary>
        /// Excel解析出的人员信息的属性常量
        /// </summary>
        public const string P_UserData = "UserData";
        /// <summary>
        /// Excel解析出的机构信息的属性常量
        /// </summary>
        public const string P_DeptData = "DeptData";
        /// <summary>
        /// 导入状态的属性常量
        /// </summary>
        public const string P_ImportState = "ImportState";
        /// <summary>
        /// 数据类型的属性常量
        /// </summary>
        public const string P_ExpType = "ExpType";
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.ImportTask";

        /// <summary>
        /// <para>初始化 <see cref="ImportTask"/> 类的新实例。</para>
        /// </summary>
        /// <param name="typeName">实体的类型名</param>
        public ImportTask(string typeName)
            : base(typeName)
        {
        }

        /// <summary>
        /// <para>初始化 <see cref="ImportTask"/> 类的新实例。</para>
        /// </summary>
        public ImportTask()
            : base("VALRELIO.Org.ImportTask")
        {
        }

        /// <summary>
        /// <para>用指定的序列化和上下文初始化 <see cref="ImportTask"/> 类的新实例。</para>
        /// </summary>
        /// <param name="info">表示要反序列化的对象</param>
        /// <param name="context">表示序列化流的源或目标</param>
        protected ImportTask(SerializationInfo info, StreamingContext context)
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
            get
            {
                // The type name comes from GetTypeName(), not from the TypeName property used by
                // DeptRel and others. The key value is Id.
                LongKey key = new LongKey(this.GetTypeName());
                key.Value = this.Id;
                return key;
            }
        }

        /// <summary>
        /// <para>主键标识, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.ImportTask.Id.label</attribute>
        /// <attribute name="Index">1</attribute>
        /// <remarks />
        public long Id
        {
            get
            {
                // Id and UserId carry no DenyNulls attribute, while ImportDate and ImportState do.
                return this.GetLong(P_Id);
            }
            set
            {
                this.SetLong(P_Id, value);
            }
        }

        /// <summary>
        /// <para>数据来自的用户Id, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.ImportTask.UserId.label</attribute>
        /// <attribute name="Index">2</attribute>
        /// <remarks />
        public long UserId
        {
            get
            {
                return this.GetLong(P_UserId);
            }
            set
            {
                this.SetLong(P_UserId, value);
            }
        }

        /// <summary>
        /// <para>导入时间, 类型为Date, 等效于Java类型「java.util.Date」.</para>
        /// </summary>
        /// <value>类型为 System.DateTime</value>
        /// <attribute name="Label">VALRELIO.Org.ImportTask.ImportDate.label</attribute>
        /// <attribute name="Index">3</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public DateTime ImportDate
        {
            get
            {
                // ImportDate is a non-nullable DateTime and is marked DenyNulls in metadata.
                return this.GetDateTime(P_ImportDate);
            }
            set
            {
                this.SetDateTime(P_ImportDate, value);
            }
        }

        /// <summary>
        /// <para>Excel解析出的人员信息, 类型为Binary, 等效于Java类型「byte[]」.</para>
        /// </summary>
        /// <value>类型为 System.Byte[]</value>
        /// <attribute name="Label">VALRELIO.Org.ImportTask.UserData.label</attribute>
        /// <attribute name="Index">4</attribute>
        /// <remarks />
        public byte[] UserData
        {
            get
            {
                // UserData and DeptData hold the parsed Excel data as raw bytes. This class
                // defines no format for those bytes.
                return this.GetBinary(P_UserData);
            }
            set
            {
                this.SetBinary(P_UserData, value);
            }
        }

        /// <summary>
        /// <para>Excel解析出的机构信息, 类型为Binary, 等效于Java类型「byte[]」.</para>
        /// </summary>
        /// <value>类型为 System.Byte[]</value>
        /// <attribute name="Label">VALRELIO.Org.ImportTask.DeptData.label</attribute>
        /// <attribute name="Index">5</attribute>
        /// <remarks />
        public byte[] DeptData
        {
            get
            {
                // DeptData is stored under its own key, independent of UserData. A task may carry
                // either, both or neither.
                return this.GetBinary(P_DeptData);
            }
            set
            {
                this.SetBinary(P_DeptData, value);
            }
        }

        /// <summary>
        /// <para>导入状态, 类型为int, 等效于Java类型「int」.</para>
        /// </summary>
        /// <value>类型为 System.Int32</value>
        /// <attribute name="Label">VALRELIO.Org.ImportTask.ImportState.label</attribute>
        /// <attribute name="Index">6</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <attribute name="MaximumLength">4</attribute>
        /// <remarks />
        public int ImportState
        {
            get
            {
                // ImportState is a bare int with MaximumLength 4. No named states are defined
                // here, so every reader and writer must agree on the numbers.
                return this.GetInteger(P_ImportState);
            }
            set
            {
                this.SetInteger(P_ImportState, value);
            }
        }

        /// <summary>
        /// <para>数据类型, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.ImportTask.ExpType.label</attribute>
        /// <attribute name="Index">7</attribute>
        /// <attribute name="MaximumLength">50</attribute>
        /// <remarks />
        public string ExpType
        {
            get
            {
                // ExpType is free text of up to 50 characters per metadata. Nothing here restricts
                // its values.
                return this.GetString(P_ExpType);
            }
            set
            {
                this.SetString(P_ExpType, value);
            }
        }
    }
}
