using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using VALRELIO.Runtime.Core;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;
using VALRELIO.Org.ObjectUpdateInterface;
namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// ImportTaskData对象
    /// </summary>
    [Serializable(), Business(ImportTaskData.METADATA_NAME, MetadataRuntimeType.DataBinder), Generated, Version("1.0.0.0")]
	public class ImportTaskData : SimpleEntity
    {
        /// <summary>
        /// 导入时间的属性常量
        /// </summary>
        public const string P_ImportOrg = "ImportOrg";
        /// <summary>
        /// 元数据名称
        /// </summary>
        public const string METADATA_NAME = "VALRELIO.Org.ImportTaskData";

        /// <summary>
        /// <para>初始化 <see cref="ImportTaskData"/> 类的新实例。</para>
        /// </summary>
        /// <param name="typeName">实体的类型名</param>
        public ImportTaskData(string typeName)
            : base(typeName)
        {
        }

        /// <summary>
        /// <para>初始化 <see cref="ImportTaskData"/> 类的新实例。</para>
        /// </summary>
        public ImportTaskData()
            : base("VALRELIO.Org.ImportTaskData")
        {
        }

        /// <summary>
        /// <para>用指定的序列化和上下文初始化 <see cref="ImportTaskData"/> 类的新实例。</para>
        /// </summary>
        /// <param name="info">表示要反序列化的对象</param>
        /// <param name="context">表示序列化流的源或目标</param>
        protected ImportTaskData(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// <para>导入时间, 类型为DataSet.</para>
        /// </summary>
        /// <value>类型为 System.String[]</value>
        /// <attribute name="Label">VALRELIO.Org.ImportTaskData.ImportOrg.label</attribute>
        /// <attribute name="Index">1</attribute>
        /// <remarks />
        public IList<string> ImportOrg
        {
            // There is no setter. The list can be fetched through this property but never
            // replaced.
            get
            {
                // The cast throws InvalidCastException if the stored list does not implement
                // IList<string>. A null from GetList comes back as null.
                return ((IList<string>)(this.GetList(P_ImportOrg)));
            }
        }
    }
}
