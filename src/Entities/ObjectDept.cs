/*
 * Defines a relation entity that pairs a Dept with two lists of long ids, UserRelIds and DeptIds.
 * All three are kept in the base entity's property store under the P_ constant keys. It has no Id
 * or EntityKey, and the two list properties have only getters, so neither list can be replaced
 * through them.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;
using System.Xml.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    [Serializable]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.ObjectDept", MetadataRuntimeType.RELATION)]
    public class ObjectDept : SimpleEntity	
    {
        #region 构造函数
        /// <param name="typeName">一般为元数据名称</param>
        public ObjectDept(string typeName)
            : base(typeName)
        {

        }

        public ObjectDept()
            : base(METADATA_NAME)
        {

        }

        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected ObjectDept(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion

        #region METADATA

        public const String P_Dept = "Dept";
        public const String P_UserRelIds = "UserRelIds";
        public const String P_DeptIds = "DeptIds";
        
        public const String METADATA_NAME = "VALRELIO.Org.ObjectDept";

        #region Dept
        /// <summary>
        /// The getter casts whatever is stored under P_Dept to Dept, so a value of another type
        /// there throws InvalidCastException.
        /// </summary>
        public Dept Dept
        {
            get
            {
                return (Dept)this.GetEntity(P_Dept);
            }

            set
            {
                this.SetEntity<Dept>(P_Dept, value);
            }
        }
        #endregion

        #region UserRelIds
        /// <summary>
        /// The cast to IList&lt;long&gt; likewise throws if the stored list is of another type.
        /// </summary>
        public IList<long> UserRelIds
        {
            get
            {
                return (IList<long>) GetList(P_UserRelIds);
            }            
        }
        #endregion

        #region DeptIds
        public IList<long> DeptIds
        {
            get
            {
                return (IList<long>)GetList(P_DeptIds);
            }
        }
        #endregion

        #endregion
    }
}
