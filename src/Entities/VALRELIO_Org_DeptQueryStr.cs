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
    /// DeptQueryStr对象
    /// </summary>
    [Serializable(), Business(DeptQueryStr.METADATA_NAME, MetadataRuntimeType.Default), Generated, Version("1.0.0.0")]
	public class DeptQueryStr : SimpleEntity
    {
        /// <summary>
        /// 机构Id的属性常量
        /// </summary>
        public const string P_DeptId = "DeptId";
        /// <summary>
        /// 父机构Id的属性常量
        /// </summary>
        public const string P_ParentNodeId = "ParentNodeId";
        /// <summary>
        /// 父机构的属性常量
        /// </summary>
        public const string P_ParentDeptId = "ParentDeptId";
        /// <summary>
        /// 机构名称的属性常量
        /// </summary>
        public const string P_Name = "Name";
        /// <summary>
        /// 机构编码的属性常量
        /// </summary>
        public const string P_Code = "Code";
        /// <summary>
        /// 机构索引的属性常量
        /// </summary>
        public const string P_IndexCode = "IndexCode";
        /// <summary>
        /// 全路径机构Id的属性常量
        /// </summary>
        public const string P_FullDeptId = "FullDeptId";
        /// <summary>
        /// 全路径机构名称的属性常量
        /// </summary>
        public const string P_FullDeptName = "FullDeptName";
        /// <summary>
        /// 机构状态的属性常量
        /// </summary>
        public const string P_State = "State";
        /// <summary>
        /// 机构类型的属性常量
        /// </summary>
        public const string P_NodeType = "NodeType";
        /// <summary>
        /// 机构索引的属性常量
        /// </summary>
        public const string P_PinYin = "PinYin";
        /// <summary>
        /// 机构简拼的属性常量
        /// </summary>
        public const string P_JianPin = "JianPin";
        /// <summary>
        /// 排序号的属性常量
        /// </summary>
        public const string P_OrderNum = "OrderNum";
        /// <summary>
        /// 视图类型Id的属性常量
        /// </summary>
        public const string P_ViewTypeId = "ViewTypeId";
        /// <summary>
        /// 视图类型名称的属性常量
        /// </summary>
        public const string P_ViewTypeValue = "ViewTypeValue";
        /// <summary>
        /// 视图类型编码的属性常量
        /// </summary>
        public const string P_ViewTypeCode = "ViewTypeCode";
        /// <summary>
        /// 机构组Id的属性常量
        /// </summary>
        public const string P_DeptGroupId = "DeptGroupId";
        /// <summary>
        /// 是否映射到组织单位的属性常量
        /// </summary>
        public const string P_IsMapOrg = "IsMapOrg";
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.DeptQueryStr";

        /// <summary>
        /// <para>初始化 <see cref="DeptQueryStr"/> 类的新实例。</para>
        /// </summary>
        /// <param name="typeName">实体的类型名</param>
        public DeptQueryStr(string typeName)
            : base(typeName)
        {
        }

        /// <summary>
        /// <para>初始化 <see cref="DeptQueryStr"/> 类的新实例。</para>
        /// </summary>
        public DeptQueryStr()
            : base("VALRELIO.Org.DeptQueryStr")
        {
        }

        /// <summary>
        /// <para>用指定的序列化和上下文初始化 <see cref="DeptQueryStr"/> 类的新实例。</para>
        /// </summary>
        /// <param name="info">表示要反序列化的对象</param>
        /// <param name="context">表示序列化流的源或目标</param>
        protected DeptQueryStr(SerializationInfo info, StreamingContext context)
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
            // A new key is built on every read from the current DeptId, so nothing is cached
            // between reads. Its type name comes from the instance through GetTypeName(), not from
            // the METADATA_NAME constant.
            get
            {
                LongKey key = new LongKey(GetTypeName());
                // DeptId is the only value in the key. ParentNodeId and ParentDeptId never take
                // part in it.
                key.Value = this.DeptId;
                return key;
            }
        }

        /// <summary>
        /// <para>机构Id, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.DeptId.label</attribute>
        /// <attribute name="Index">1</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public long DeptId
        {
            // Both accessors read and write the slot named by P_DeptId. Changing that constant's
            // string changes which stored slot is used, so getter and setter must keep sharing the
            // same constant.
            get
            {
                return this.GetLong(P_DeptId);
            }
            set
            {
                this.SetLong(P_DeptId, value);
            }
        }

        /// <summary>
        /// <para>父机构Id, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.ParentNodeId.label</attribute>
        /// <attribute name="Index">2</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public long ParentNodeId
        {
            // ParentNodeId and ParentDeptId are stored under separate keys. Setting one leaves the
            // other unchanged, and nothing here keeps them in step.
            get
            {
                return this.GetLong(P_ParentNodeId);
            }
            set
            {
                this.SetLong(P_ParentNodeId, value);
            }
        }

        /// <summary>
        /// <para>父机构, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.ParentDeptId.label</attribute>
        /// <attribute name="Index">3</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public long ParentDeptId
        {
            get
            {
                return this.GetLong(P_ParentDeptId);
            }
            set
            {
                this.SetLong(P_ParentDeptId, value);
            }
        }

        /// <summary>
        /// <para>机构名称, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.Name.label</attribute>
        /// <attribute name="Index">4</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public string Name
        {
            // Name, Code, IndexCode, FullDeptId and FullDeptName are marked DenyNulls in metadata.
            // These accessors pass values through without a null or length check of their own.
            get
            {
                return this.GetString(P_Name);
            }
            set
            {
                this.SetString(P_Name, value);
            }
        }

        /// <summary>
        /// <para>机构编码, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.Code.label</attribute>
        /// <attribute name="Index">5</attribute>
        /// <attribute name="DenyNulls">True</attribute>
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

        /// <summary>
        /// <para>机构索引, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.IndexCode.label</attribute>
        /// <attribute name="Index">6</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public string IndexCode
        {
            get
            {
                return this.GetString(P_IndexCode);
            }
            set
            {
                this.SetString(P_IndexCode, value);
            }
        }

        /// <summary>
        /// <para>全路径机构Id, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.FullDeptId.label</attribute>
        /// <attribute name="Index">7</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public string FullDeptId
        {
            // FullDeptId is held as a string, not a long like DeptId.
            get
            {
                return this.GetString(P_FullDeptId);
            }
            set
            {
                this.SetString(P_FullDeptId, value);
            }
        }

        /// <summary>
        /// <para>全路径机构名称, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.FullDeptName.label</attribute>
        /// <attribute name="Index">8</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public string FullDeptName
        {
            get
            {
                return this.GetString(P_FullDeptName);
            }
            set
            {
                this.SetString(P_FullDeptName, value);
            }
        }

        /// <summary>
        /// <para>机构状态, 类型为DeptState.</para>
        /// </summary>
        /// <value>类型为 DeptState</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.State.label</attribute>
        /// <attribute name="Index">9</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public DeptState State
        {
            get
            {
                // The value from Get is cast by reference. A stored null comes back as null. A
                // stored object of another type throws InvalidCastException here on read, not in
                // the setter.
                return ((DeptState)(this.Get(P_State)));
            }
            set
            {
                // Any DeptState, including null, is accepted. The DenyNulls attribute is metadata
                // and is not checked in this class.
                this.Set(P_State, value);
            }
        }

        /// <summary>
        /// <para>机构类型, 类型为DeptNodeType.</para>
        /// </summary>
        /// <value>类型为 DeptNodeType</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.NodeType.label</attribute>
        /// <attribute name="Index">10</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public DeptNodeType NodeType
        {
            get
            {
                // The same cast rule as State applies: null passes through, and a value of another
                // type throws InvalidCastException on read.
                return ((DeptNodeType)(this.Get(P_NodeType)));
            }
            set
            {
                this.Set(P_NodeType, value);
            }
        }

        /// <summary>
        /// <para>机构索引, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.PinYin.label</attribute>
        /// <attribute name="Index">11</attribute>
        /// <remarks />
        public string PinYin
        {
            // PinYin and JianPin carry no DenyNulls attribute, unlike most other string properties
            // here.
            get
            {
                return this.GetString(P_PinYin);
            }
            set
            {
                this.SetString(P_PinYin, value);
            }
        }

        /// <summary>
        /// <para>机构简拼, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.JianPin.label</attribute>
        /// <attribute name="Index">12</attribute>
        /// <remarks />
        public string JianPin
        {
            get
            {
                return this.GetString(P_JianPin);
            }
            set
            {
                this.SetString(P_JianPin, value);
            }
        }

        /// <summary>
        /// <para>排序号, 类型为Int, 等效于Java类型「int」.</para>
        /// </summary>
        /// <value>类型为 System.Int32</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.OrderNum.label</attribute>
        /// <attribute name="Index">13</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <remarks />
        public int OrderNum
        {
            get
            {
                // OrderNum is an Int32 while the id properties are Int64. A caller holding a long
                // must narrow it before assigning.
                return this.GetInteger(P_OrderNum);
            }
            set
            {
                this.SetInteger(P_OrderNum, value);
            }
        }

        /// <summary>
        /// <para>视图类型Id, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.ViewTypeId.label</attribute>
        /// <attribute name="Index">14</attribute>
        /// <attribute name="MaximumLength">38</attribute>
        /// <remarks />
        public long ViewTypeId
        {
            // ViewTypeId and DeptGroupId carry MaximumLength 38 and no DenyNulls, although the
            // property type is a non-nullable long.
            get
            {
                return this.GetLong(P_ViewTypeId);
            }
            set
            {
                this.SetLong(P_ViewTypeId, value);
            }
        }

        /// <summary>
        /// <para>视图类型名称, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.ViewTypeValue.label</attribute>
        /// <attribute name="Index">15</attribute>
        /// <remarks />
        public string ViewTypeValue
        {
            // ViewTypeValue and ViewTypeCode are stored alongside ViewTypeId. Nothing in this
            // class keeps the three consistent.
            get
            {
                return this.GetString(P_ViewTypeValue);
            }
            set
            {
                this.SetString(P_ViewTypeValue, value);
            }
        }

        /// <summary>
        /// <para>视图类型编码, 类型为String, 等效于Java类型「String」.</para>
        /// </summary>
        /// <value>类型为 System.String</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.ViewTypeCode.label</attribute>
        /// <attribute name="Index">16</attribute>
        /// <remarks />
        public string ViewTypeCode
        {
            get
            {
                return this.GetString(P_ViewTypeCode);
            }
            set
            {
                this.SetString(P_ViewTypeCode, value);
            }
        }

        /// <summary>
        /// <para>机构组Id, 类型为Long, 等效于Java类型「long」.</para>
        /// </summary>
        /// <value>类型为 System.Int64</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.DeptGroupId.label</attribute>
        /// <attribute name="Index">17</attribute>
        /// <attribute name="MaximumLength">38</attribute>
        /// <remarks />
        public long DeptGroupId
        {
            get
            {
                return this.GetLong(P_DeptGroupId);
            }
            set
            {
                this.SetLong(P_DeptGroupId, value);
            }
        }

        /// <summary>
        /// <para>是否映射到组织单位, 类型为Boolean, 等效于Java类型「boolean」.</para>
        /// </summary>
        /// <value>类型为 System.Boolean</value>
        /// <attribute name="Label">VALRELIO.Org.DeptQueryStr.IsMapOrg.label</attribute>
        /// <attribute name="Index">18</attribute>
        /// <attribute name="DenyNulls">True</attribute>
        /// <attribute name="MaximumLength">1</attribute>
        /// <remarks />
        public bool IsMapOrg
        {
            get
            {
                // Metadata gives IsMapOrg a MaximumLength of 1, while the accessors deal only in
                // bool.
                return this.GetBoolean(P_IsMapOrg);
            }
            set
            {
                this.SetBoolean(P_IsMapOrg, value);
            }
        }
    }
}
