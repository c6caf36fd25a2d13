/*
 * Defines a flat, query-shaped view of an imported user built on SimpleEntity. It carries the
 * basic user fields of ImportUser but leaves out the password, leader, work-phone and location
 * fields. In place of the ImportDept entity reference it has separate ImportDept-prefixed columns
 * for the department's id, code, name and full name. All properties read and write the base
 * entity's property store through GetLong and GetString, keyed by the P_ constants. EntityKey
 * wraps Id with the instance's TypeName.
 */
using System;
using System.Data;
using System.Text;

using System.Runtime.Serialization;
using System.Xml.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Runtime.DataObject.Extensions;

namespace VALRELIO.Org.Entities
{
    /// <summary>
    /// BusinessAttribute carries the same string as METADATA_NAME; keep the two equal when
    /// renaming.
    /// </summary>
    [Serializable]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.ImportUserQuery", MetadataRuntimeType.PERSISTENT)]
    public class ImportUserQuery : SimpleEntity
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="typeName">元数据名称</param>
        public ImportUserQuery(string typeName)
            : base(typeName)
        {

        }

        /// <summary>
        /// Without an argument the query entity is bound to METADATA_NAME, which differs from
        /// ImportUser's name. The two types are therefore distinct metadata even though many of
        /// their property keys coincide.
        /// </summary>
        public ImportUserQuery()
            : base(METADATA_NAME)
        {

        }

        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected ImportUserQuery(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion

        #region METADATA

        /// <summary>
        /// The first ten keys are the same strings ImportUser uses. The last four exist only here
        /// and hold department data flattened into this record.
        /// </summary>
        public const String P_Id = "Id";
        public const String P_UserId = "UserId";
        public const String P_UserName = "UserName";
        public const String P_UserCode = "UserCode";
        public const String P_UserSex = "UserSex";
        public const String P_DeptName = "DeptName";
        public const String P_MobilePhone = "MobilePhone";
        public const String P_DocumentsType = "DocumentsType";
        public const String P_IdNumber = "IdNumber";
        public const String P_Email = "Email";
        /// <summary>
        /// These four keys flatten the department. ImportDeptId is a plain long rather than an
        /// entity, and the three strings are plain values, so setting them does not touch any
        /// ImportDept entity.
        /// </summary>
        public const String P_ImportDeptId = "ImportDeptId";
        public const String P_ImportDeptDeptCode = "ImportDeptDeptCode";
        public const String P_ImportDeptDeptName = "ImportDeptDeptName";
        public const String P_ImportDeptFullDeptName = "ImportDeptFullDeptName";
        public const String METADATA_NAME = "VALRELIO.Org.ImportUserQuery";

        #region EntityKey
        /// <summary>
        /// EntityKey is rebuilt on each read from the current Id, so a key taken earlier keeps the
        /// old Id. It uses the TypeName property where ImportUser calls GetTypeName().
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey(TypeName);
                key.Value = this.Id;
                return key;
            }
        }
        #endregion

        #region Id
        /// <summary>
        /// Id feeds EntityKey; UserId is stored under its own key and plays no part in the key.
        /// </summary>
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
        #endregion

        #region UserId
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
        #endregion

        #region UserName
        public string UserName
        {
            get
            {
                return this.GetString(P_UserName);
            }

            set
            {
                this.SetString(P_UserName, value);
            }
        }
        #endregion

        #region UserCode
        public string UserCode
        {
            get
            {
                return this.GetString(P_UserCode);
            }

            set
            {
                this.SetString(P_UserCode, value);
            }
        }
        #endregion

        #region UserSex
        public string UserSex
        {
            get
            {
                return this.GetString(P_UserSex);
            }

            set
            {
                this.SetString(P_UserSex, value);
            }
        }
        #endregion

        #region DeptName
        /// <summary>
        /// DeptName sits alongside the ImportDept-prefixed name fields, and this class does not
        /// keep them in step.
        /// </summary>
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
        #endregion

        #region MobilePhone
        public string MobilePhone
        {
            get
            {
                return this.GetString(P_MobilePhone);
            }

            set
            {
                this.SetString(P_MobilePhone, value);
            }
        }
        #endregion

        #region DocumentsType
        /// <summary>
        /// DocumentsType and IdNumber are independent strings; nothing here checks that an id
        /// number fits its document type.
        /// </summary>
        public string DocumentsType
        {
            get
            {
                return this.GetString(P_DocumentsType);
            }

            set
            {
                this.SetString(P_DocumentsType, value);
            }
        }
        #endregion

        #region IdNumber
        public string IdNumber
        {
            get
            {
                return this.GetString(P_IdNumber);
            }

            set
            {
                this.SetString(P_IdNumber, value);
            }
        }
        #endregion

        #region Email
        public string Email
        {
            get
            {
                return this.GetString(P_Email);
            }

            set
            {
                this.SetString(P_Email, value);
            }
        }
        #endregion

        #region ImportDeptId
        /// <summary>
        /// ImportDeptId is the only department field held as a long. No department is loaded or
        /// checked when it is set or read in this class.
        /// </summary>
        public long ImportDeptId
        {
            get
            {
                return this.GetLong(P_ImportDeptId);
            }

            set
            {
                this.SetLong(P_ImportDeptId, value);
            }
        }
        #endregion

        #region ImportDeptDeptCode
        public string ImportDeptDeptCode
        {
            get
            {
                return this.GetString(P_ImportDeptDeptCode);
            }

            set
            {
                this.SetString(P_ImportDeptDeptCode, value);
            }
        }
        #endregion

        #region ImportDeptDeptName
        public string ImportDeptDeptName
        {
            get
            {
                return this.GetString(P_ImportDeptDeptName);
            }

            set
            {
                this.SetString(P_ImportDeptDeptName, value);
            }
        }
        #endregion

        #region ImportDeptFullDeptName
        /// <summary>
        /// ImportDeptFullDeptName is kept apart from ImportDeptDeptName. Nothing here derives one
        /// from the other, so both must be set to have both.
        /// </summary>
        public string ImportDeptFullDeptName
        {
            get
            {
                return this.GetString(P_ImportDeptFullDeptName);
            }

            set
            {
                this.SetString(P_ImportDeptFullDeptName, value);
            }
        }
        #endregion

        #endregion
    }

}
