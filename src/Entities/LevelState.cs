/*
 * Defines a two-member enumeration built on VALRELIOEnum and registered under METADATA_NAME:
 * Normal with value "0" and Stop with value "1". Conversions from strings go through EnumFactory,
 * by value or by name. The explicit string conversion returns the member's Value.
 */
using System;
using System.Linq;

using System.Runtime.Serialization;
using VALRELIO.Runtime.Core.Loaders;
using VALRELIO.Runtime.DataObject.Enums;

namespace VALRELIO.Org.Entities
{
    [Serializable]
    [GeneratedAttribute()]
    [VersionAttribute("1.0.0.0")]
    [BusinessAttribute("VALRELIO.Org.LevelState", MetadataRuntimeType.ENUM)]
    public class LevelState : VALRELIOEnum
    {
        public const string METADATA_NAME = "VALRELIO.Org.LevelState";
		public static readonly LevelState Normal = new LevelState("Normal","0");
		public static readonly LevelState Stop = new LevelState("Stop","1");
        private LevelState(String name,String value) : base(METADATA_NAME, name, value, false) { }
        /// <summary>
        /// 反序列化构造函数
        /// </summary>
        protected LevelState(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #region Operator
        public static explicit operator LevelState(String value)
        {
            return (LevelState)EnumFactory.ValueOf(METADATA_NAME, value);
        }
        /// <summary>
        /// Converting a null LevelState to String throws NullReferenceException, because e.Value is
        /// read without a check.
        /// </summary>
        public static explicit operator String(LevelState e)
        {
            return e.Value;
        }
        #endregion
        #region Methods

        public static LevelState[] GetEnumItems()
        {
            return (LevelState[]) InnerGetEnumItems(METADATA_NAME).ToArray(typeof(LevelState));
        }

        /// <summary>
        /// Parser looks a member up by its name, such as "Stop". ValueOf and the explicit string
        /// operator look it up by value, such as "1".
        /// </summary>
        public static LevelState Parser(String name)
        {
            return (LevelState) EnumFactory.Parse(METADATA_NAME,name);
        }

        public static LevelState ValueOf(String value)
        {
            return (LevelState) EnumFactory.ValueOf(METADATA_NAME,value);
        }


        #endregion
    }
}
