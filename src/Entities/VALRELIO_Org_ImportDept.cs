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
    /// ImportDept对象
    /// </summary>
    [Serializable(), Business(ImportDept.METADATA_NAME, MetadataRuntimeType.Default), Generated, Version("1.0.0.0")]
	public class ImportDept : BaseEntity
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
        /// 部门编码的属性常量
        /// </summary>
        public const string P_DeptCode = "DeptCode";
        /// <summary>
        /// 部门名称的属性常量
        /// </summary>
        public const string P_DeptName = "DeptName";
        /// <summary>
        /// 父节点ID的属性常量
        /// </summary>
        public const string P_ParentId = "ParentId";
        /// <summary>
        /// 父节点名称的属性常量
        /// </summary>
        public const string P_ParentName = "ParentName";
        /// <summary>
        /// 全路径机构名称的属性常量
        /// </summary>
        public const string P_FullDeptName = "FullDeptName";
        /// <summary>
        /// 节点类型的属性常量
        /// </summary>
        public const string P_NodeType = "NodeType";
        /// <summary>
        /// 拼接分隔符的属性常量
        /// </summary>
        public const string P_SplitChar = "SplitChar";
        /// <summary>
        /// 配置的属性常量
        /// </summary>
        public const string P_Config = "Config";
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.ImportDept";

        /// <summary>
        /// <para>初始化 <see cref="ImportDept"/> 类的新实例。</para>
        /// </summary>
        /// <param name="typeName">实体的类型名</param>
        public ImportDept(string typeName)
            : base(typeName)
        {
        }

        /// <summary>
        /// <para>初始化 <see cref="ImportDept"/> 类的新实例。</para>
        /// </summary>
        public ImportDept()
            : base("VALRELIO.Org.ImportDept")
        {
        }

        /// <summary>
        /// <para>用指定的序列化和上下文初始化 <see cref="ImportDept"/> 类的新实例。</para>
        /// </summary>
        /// <param name="info">表示要反序列化的对象</param>
        /// <param name="context">表示序列化流的源或目标</param>
        protected ImportDept(SerializationInfo info, StreamingContext context)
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
            // The key comes from Id. Here Id carries no DenyNulls attribute, unlike DeptRel.Id.
            get
            {
                LongKey key = new LongKey(this.TypeName);
                key.Value = this.Id;
                return key;
            }
        }

        /// <summary>
        /// <para>主键标识, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.ImportDept.Id.label</attribute>
        /// <attribute name="Index">1</attribute>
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
        /// <para>数据来自的用户Id, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.ImportDept.UserId.label</attribute>
        /// <attribute name="Index">2</attribute>
        /// <remarks />
        public long UserId
        {
            get
            {
                // UserId records which user the row came from. It is separate from Id and plays no
                // part in the key.
                return this.GetLong(P_UserId);
            }
            set
            {
                this.SetLong(P_UserId, value);
            }
        }

        /// <summary>
        /// <para>部门编码, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.ImportDept.DeptCode.label</attribute>
        /// <attribute name="Index">3</attribute>
        /// <attribute name="MaximumLength">50</attribute>
        /// <remarks />
        public string DeptCode
        {
            get
            {
                // DeptCode, DeptName, ParentName, NodeType and SplitChar share MaximumLength 50,
                // and FullDeptName allows 200. Nothing in this class enforces either limit.
                return this.GetString(P_DeptCode);
            }
            set
            {
                this.SetString(P_DeptCode, value);
            }
        }

        /// <summary>
        /// <para>部门名称, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.ImportDept.DeptName.label</attribute>
        /// <attribute name="Index">4</attribute>
        /// <attribute name="MaximumLength">50</attribute>
        /// <remarks />
        public string DeptName
        {
            get
            {
                return this.GetString(P_DeptName);
            }
            set
            {
                this.SetString(P_DeptName, value);
            }
        }

        /// <summary>
        /// <para>父节点ID, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.ImportDept.ParentId.label</attribute>
        /// <attribute name="Index">5</attribute>
        /// <remarks />
        public long ParentId
        {
            get
            {
                // ParentId and ParentName both describe the parent. Nothing here keeps the two
                // consistent, so one can be set without the other.
                return this.GetLong(P_ParentId);
            }
            set
            {
                this.SetLong(P_ParentId, value);
            }
        }

        /// <summary>
        /// <para>父节点名称, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.ImportDept.ParentName.label</attribute>
        /// <attribute name="Index">6</attribute>
        /// <attribute name="MaximumLength">50</attribute>
        /// <remarks />
        public string ParentName
        {
            get
            {
                return this.GetString(P_ParentName);
            }
            set
            {
                this.SetString(P_ParentName, value);
            }
        }

        /// <summary>
        /// <para>全路径机构名称, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.ImportDept.FullDeptName.label</attribute>
        /// <attribute name="Index">7</attribute>
        /// <attribute name="MaximumLength">200</attribute>
        /// <remarks />
        public string FullDeptName
        {
            get
            {
                // FullDeptName has the largest limit of the strings here, 200 against 50 for the
                // rest.
                return this.GetString(P_FullDeptName);
            }
            set
            {
                this.SetString(P_FullDeptName, value);
            }
        }

        /// <summary>
        /// <para>节点类型, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.ImportDept.NodeType.label</attribute>
        /// <attribute name="Index">8</attribute>
        /// <attribute name="MaximumLength">50</attribute>
        /// <remarks />
        public string NodeType
        {
            get
            {
                // NodeType is plain text here, whereas DeptQueryStr.NodeType holds a DeptNodeType
                // object. Moving a value between the two needs an explicit conversion.
                return this.GetString(P_NodeType);
            }
            set
            {
                this.SetString(P_NodeType, value);
            }
        }

        /// <summary>
        /// <para>拼接分隔符, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.ImportDept.SplitChar.label</attribute>
        /// <attribute name="Index">9</attribute>
        /// <attribute name="MaximumLength">50</attribute>
        /// <remarks />
        public string SplitChar
        {
            get
            {
                // SplitChar is a string, not a char, so a separator of more than one character
                // fits.
                return this.GetString(P_SplitChar);
            }
            set
            {
                this.SetString(P_SplitChar, value);
            }
        }

        /// <summary>
        /// <para>配置, 类型为Integer, 等效于Java类型「int」.</para>
        /// </summary>
        /// <value>类型为 System.Int32</value>
        /// <attribute name="Label">VALRELIO.Org.ImportDept.Config.label</attribute>
        /// <attribute name="Index">10</attribute>
        /// <remarks />
        public int Config
        {
            get
            {
                // Config is a bare int. No meaning for its values is defined in this class.
                return this.GetInteger(P_Config);
            }
            set
            {
                this.SetInteger(P_Config, value);
            }
        }
    }
}
