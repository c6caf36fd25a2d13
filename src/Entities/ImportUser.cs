/*
 * Defines a persistent business entity for one imported user record: identifiers, name, code,
 * contact fields, identity-document fields, password fields and a link to its imported department.
 * Every property reads and writes through the inherited typed accessors (GetLong, GetString,
 * GetEntity and their setters), keyed by the P_ string constants. The values therefore live in the
 * base entity's property store, not in fields of this class. EntityKey wraps Id together with the
 * instance's type name, and that name comes from whichever constructor built the object.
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
    /// The name given to BusinessAttribute is the same string as METADATA_NAME, but the two are
    /// written separately. Renaming one without the other leaves the class and its metadata name
    /// out of step.
    /// </summary>
    [Serializable]
    [GeneratedAttribute]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.ImportUser", MetadataRuntimeType.PERSISTENT)]
    public class ImportUser : BaseEntity	
    {
        #region 构造函数
        /// <param name="typeName">一般为元数据名称</param>
        public ImportUser(string typeName)
            : base(typeName)
        {

        }

        /// <summary>
        /// The parameterless constructor binds the instance to METADATA_NAME. The typeName overload
        /// above lets a caller bind the same property set to a different metadata name.
        /// </summary>
        public ImportUser()
            : base(METADATA_NAME)
        {

        }

        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected ImportUser(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion

        #region METADATA

        /// <summary>
        /// Each P_ constant is the key that the property of the same name passes to the base
        /// accessors. Changing a constant's value changes which stored property that accessor reads
        /// and writes.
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
        public const String P_PassWordMd5 = "PassWordMd5";
        public const String P_PassWord = "PassWord";
        public const String P_IsLeader = "IsLeader";
        public const String P_WorkPhone = "WorkPhone";
        public const String P_WorkingLocation = "WorkingLocation";
        /// <summary>
        /// ImportDept is an entity reference, unlike the flat string DeptName above; the two are
        /// kept and set independently.
        /// </summary>
        public const String P_ImportDept = "ImportDept";
        
        public const String METADATA_NAME = "VALRELIO.Org.ImportUser";

        #region EntityKey
        /// <summary>
        /// A new LongKey is built on every read, so a key obtained earlier does not follow later
        /// changes to Id. The key takes its type name from GetTypeName(), not from METADATA_NAME.
        /// </summary>
        public LongKey EntityKey
        {
            get
            {
                LongKey key = new LongKey(GetTypeName());
                key.Value = this.Id;
                return key;
            }
        }
        #endregion

        #region Id
        /// <summary>
        /// Id is the value that EntityKey wraps, so it is what identifies this record through that
        /// key. UserId is a separate long stored under its own key.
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

        #region PassWordMd5
        /// <summary>
        /// PassWordMd5 and PassWord are two independent string properties; setting one does not
        /// compute or change the other here.
        /// </summary>
        public string PassWordMd5
        {
            get
            {
                return this.GetString(P_PassWordMd5);
            }

            set
            {
                this.SetString(P_PassWordMd5, value);
            }
        }
        #endregion

        #region PassWord
        public string PassWord
        {
            get
            {
                return this.GetString(P_PassWord);
            }

            set
            {
                this.SetString(P_PassWord, value);
            }
        }
        #endregion

        #region IsLeader
        /// <summary>
        /// IsLeader is stored and returned as a string, not a bool, so callers compare its text
        /// themselves.
        /// </summary>
        public string IsLeader
        {
            get
            {
                return this.GetString(P_IsLeader);
            }

            set
            {
                this.SetString(P_IsLeader, value);
            }
        }
        #endregion

        #region WorkPhone
        public string WorkPhone
        {
            get
            {
                return this.GetString(P_WorkPhone);
            }

            set
            {
                this.SetString(P_WorkPhone, value);
            }
        }
        #endregion

        #region WorkingLocation
        public string WorkingLocation
        {
            get
            {
                return this.GetString(P_WorkingLocation);
            }

            set
            {
                this.SetString(P_WorkingLocation, value);
            }
        }
        #endregion

        #region ImportDept
        /// <summary>
        /// The getter casts the stored entity to ImportDept, and anything of another type under
        /// P_ImportDept makes that cast throw InvalidCastException. The setter goes through the
        /// generic SetEntity&lt;ImportDept&gt;, so only ImportDept values can be assigned.
        /// </summary>
        public ImportDept ImportDept
        {
            get
            {
                return (ImportDept)this.GetEntity(P_ImportDept);
            }

            set
            {
                this.SetEntity<ImportDept>(P_ImportDept, value);
            }
        }
        #endregion

        #endregion
    }
}
