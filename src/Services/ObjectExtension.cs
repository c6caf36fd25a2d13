/*
 * Extension and helper methods for an organisation module: value conversion, unique code
 * generation, password encoding, thumbnails, JSON, role-cache upkeep, change logs and sync
 * notifications. Most database work builds SQL text and runs it through GSqlDataAccess against the
 * data source that DsName resolves from the department service. A user or department change is
 * recorded with GetOrgUnitChangeLog, turned into an OrgUnitUpdateInfo by a GetOrgUintUpdate*Info
 * builder, then passed to DeptSyncsService or UserSyncsService, as stopUserRel does. Those
 * services fan the info out to the providers that OrgDataSyncProviderList reloads from
 * T_ORG_SYNC_DISPOSER_INFO, and store each provider's latest change id after a successful push.
 * The GetDynamic*Sql methods add role-cache rows for a new department, post or user relation,
 * reserving row ids from a sequence first.
 */
using System;
using VALRELIO.Runtime.EntityService.Entity;
using System.Collections.Generic;
using VALRELIO.Org.Entities;
using VALRELIO.Runtime.EntityService.Query;
using VALRELIO.Runtime.Biz.Query;
using VALRELIO.Runtime.Biz.Service;
using VALRELIO.Runtime.EntityService.Conditions;
using VALRELIO.Runtime.EntityService.Projections;
using VALRELIO.Runtime.EntityService;
using VALRELIO.Runtime.DataService;
using System.Linq;
using VALRELIO.Org.Utils;
using VALRELIO.Runtime.DataObject.Entity;
using VALRELIO.Org.ObjectUpdateInterface;
using VALRELIO.Runtime.Common.Context;
using VALRELIO.Org.Entities.Impl;
using VALRELIO.Services.Identification.Encode;
using VALRELIO.Runtime.Common;
using VALRELIO.Services.Preference;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Text;
using System.Data;
using System.Security.Cryptography;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization ;
using VALRELIO.Org.Entities.CustomQuery;
using VALRELIO.Org.Core.Config;
using VALRELIO.Auth.Entity;
using VALRELIO.Services.Identification.Util;
using VALRELIO.Runtime.Messaging;
using VALRELIO.Runtime.Common.Cultures;
using VALRELIO.Auth.Service;
using VALRELIO.Org.Entities.Model;

namespace VALRELIO.Org.Services
{
    /// <summary>
    /// Static holder of the extension methods; it keeps no state of its own apart from the two
    /// provider lists near the end.
    /// </summary>
    public static class ObjectExtension
    {
        /// <summary>
        /// Data source name for every GSqlDataAccess call that has no dsName argument. It is looked
        /// up anew on each read, by resolving IDeptService and casting it to IEntityServiceConfig.
        /// </summary>
        internal static string DsName
        {
            get
            {
                return ((IEntityServiceConfig)ServiceFactory.GetService<IDeptService>()).DataSourceName;
            }
        }

        /// <summary>
        /// Id of the logged-in user, parsed from the session context. A missing or non-numeric
        /// UserID makes long.Parse throw, so this needs a session with a numeric id.
        /// </summary>
        internal static long CurrentUserId
        {
            get
            {
                return long.Parse(DataContextManager.SessionContext.UserID);
            }
        }
        #region 基础方法

        /// <summary>
        /// object 转 int
        /// </summary>
        /// <param name="o"></param>
        /// <param name="defaultValue">默认值</param>
        /// <returns></returns>
        public static int ToInteger(this object o, int defaultValue = 0)
        {
            // Converts through ToString and int.TryParse, so null, "abc", "12.5" or a value beyond
            // the int range all return defaultValue; "12" returns 12. The SQL helpers below rely
            // on this to turn a count or max scalar into 0 when it can't be parsed.
            int result;
            if (o != null)
            {
                if (int.TryParse(o.ToString(), out result))
                {
                    return result;
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// Same as ToInteger but for long; it has no null check, so o must be non-null before
        /// ToString is called. DeptSyncsService uses it to read the MAX(F_CHANGE_ID) scalar.
        /// </summary>
        public static long ToLong(this object o, long defaultValue = 0)
        {
            long result;
            if (long.TryParse(o.ToString(), out result))
            {
                return result;
            }
            return defaultValue;
        }

        #endregion

        #region 公共方法
        /// <summary>
        /// Opens an entity session on the named data source. With boatUpdate true the flag goes to
        /// GetSession(bool); with false the parameterless overload is used, so the factory's
        /// default applies.
        /// </summary>
        public static IEntitySession GetEntitySession(string dsName,bool boatUpdate)
        {
            IEntitySessionFactory sessionFactory = EntitySessionFactory.GetSessionFactory(dsName, true);
            if (boatUpdate)
            {
                return sessionFactory.GetSession(boatUpdate);
            }
            else
            {
                return sessionFactory.GetSession();
            }
        }

        /// <summary>
        /// Loads QueryUser rows matching the caller's filter through the query service registered
        /// under the QueryUser entity name. Results are ordered leaders first, then by RelType
        /// descending, then by UserOrder ascending.
        /// </summary>
        internal static QueryUser[] getQueryUserByFilter(Filter filter)
        {
            IList<QueryUser> queryUsers = null;
            // Sort order matters to callers that take the first user: a leader outranks a
            // non-leader, and within equal leader flags a higher RelType comes first.
            Criteria userCriteria = new Criteria().SetFilter(filter)
                                                  .AddSortsDesc("IsLeader")//是负责人
                                                  .AddSortsDesc("RelType")//主部门
                                                  .AddSortsAsc("UserOrder");
            IQueryEntityService queryService = (IQueryEntityService)ServiceFactory.GetService("VALRELIO.Org.QueryUser");
            queryUsers = (IList<QueryUser>)queryService.GetEntityList(userCriteria);
            return queryUsers.ToArray();
        }

        /// <summary>
        /// Finds departments whose full id path is a prefix of FullDeptId, that is the department
        /// itself and every ancestor. Optional filters narrow them by level type code or level type
        /// id, and results come highest NodeLevel first.
        /// </summary>
        internal static DeptQuery[] getParentDeptByLevelCodeAndFudeptId(string levelCode, long levleId, string FullDeptId)
        {
            // The test is 'FullDeptId/' LIKE F_FULL_DEPT_ID + '/%'. For FullDeptId "1/4/9" the
            // rows "1", "1/4" and "1/4/9" match, since "1/4/9/" starts with "1/", "1/4/" and
            // "1/4/9/". A row "1/40" gives the pattern "1/40/%", which does not match. The added
            // slashes keep one id from matching as the start of a longer id.
            Condition cond = Condition.LikeExpression(Projection.NewExpression("'" + FullDeptId + "/'"),
                                                            Projection.NewExpression("CONCAT(F_FULL_DEPT_ID,'/%')"));

            IPlainQuery query = (QueryFactory.Create("VALRELIO.Org.DeptQuery", "default") as IPlainQuery);
            // An empty or null level code adds no code filter.
            if (!string.IsNullOrEmpty(levelCode))
            {
                cond &= Condition.Equal("LevelTypeCode", levelCode);
            }
            // A negative level id, such as -1, adds no level filter; 0 and above are compared
            // exactly.
            if (levleId >= 0)
            {
                cond &= Condition.Equal("LevelTypeId", levleId);
            }
            query.Condition = cond;
            query.AddSort(Sort.Desc("NodeLevel"));
            return EntityServiceUtils.SelectEntityList<DeptQuery>(DsName, query).ToArray();
        }

        /// <summary>
        /// Reads one column of one user row as a string, putting the table name, column name and
        /// user id straight into the SQL text. Convert.ToString turns a null scalar into an empty
        /// string. GetPassword uses it to collect encoder parameters.
        /// </summary>
        public static string GetUserFieldValue(long UserID, string TableName, string FieldName)
        {
            return Convert.ToString(GSqlDataAccess.SelectScalar(DsName, string.Format("select {0} from {1} where F_USER_ID={2}", FieldName, TableName, UserID)));
        }

        /// <summary>
        /// 获取通过用户关系ID获取该关系对应用户的所有父级部门OrLevelXDept实体。
        /// 主要处理在等级类型模板下配置了单位领导时，通过用户关系ID反向获取其所有父级部门。
        /// 
        /// 提供此方法的作用，是因为参与授权框架反向查询同样的OrLevelXDept集合时，其根源查询用户，可以另外扩展，反向查询OrLevelXDept集合相同。
        /// 所以提供此方法，这样使用授权框架计算的缓存更改时，当用户的部门发生变化，框架得到的是OrLevelXDept集合，而不是DeptId集合。否则
        /// 由于无法反向通过DeptId获取所属等级ID，报错无法计算出对应的集合。
        /// </summary>
        /// <param name="userRelId">用户关系ID</param>
        /// <param name="levelId">所属等级ID</param>
        /// <returns>父级部门LevelXDept集合</returns>
        internal static DeptQuery[] GetAllParentDeptsByLevelIdAndUserRelId(long userRelId, long levelId)
        {
            // Resolves the user relation, takes its department's full id path and passes it to
            // getParentDeptByLevelCodeAndFudeptId with no level code, so only levelId filters the
            // result. An unknown relation id or a relation without a Dept fails at the property
            // access.
            IUserRelService service = ServiceFactory.GetService<IUserRelService>();
            UserRel userRel = service.GetEntity(userRelId);
            string fullDeptId = userRel.Dept.FullDeptId;
            return getParentDeptByLevelCodeAndFudeptId(string.Empty, levelId, fullDeptId);
        }

        /// <summary>
        /// Despite its name, this sets the password fields on user rather than returning one. For
        /// each configured password field it reads that config's parameter columns for user.UserId
        /// from the database, in config order, and encodes pwd with them. The result goes to
        /// PassWord, PwdMd5 or PwdSha1 when the config's field name is F_PASSWORD, F_PWD_MD5 or
        /// F_PWD_SHA1. A config naming any other field is encoded but not stored. The user row must
        /// already exist for the parameter lookups to find values.
        /// </summary>
        public static void GetPassword(this User user, string pwd)
        {
            List<PasswordFieldEncodeConfig> encodelist = EncodeManager.PasswordFieldEncodeConfig;
            List<string> paras;
            string tableName, fieldName, fieldValue, passwordValue;
            foreach (PasswordFieldEncodeConfig config in encodelist)
            {
                paras = new List<string>();
                foreach (ParametersSourceField field in config.ParametersSourceConfig)
                {
                    tableName = field.TableName;
                    fieldName = field.FieldName;
                    fieldValue = GetUserFieldValue(user.UserId, tableName, fieldName);
                    paras.Add(fieldValue);
                }
                passwordValue = config.Encoder.EncodePassword(pwd, paras, "");
                if (config.PasswordFieldName.Equals("F_PASSWORD")) { user.PassWord = passwordValue; }
                if (config.PasswordFieldName.Equals("F_PWD_MD5")) { user.PwdMd5 = passwordValue; }
                if (config.PasswordFieldName.Equals("F_PWD_SHA1")) { user.PwdSha1 = passwordValue; }
            }
        }

        /// <summary>
        /// 获取当前平台用户默认密码
        /// </summary>
        /// <returns></returns>
        public static string GetPlatDefaultUserPassword()
        {
            // Reads DefaultPassword from the platform preference for the org platform code. An
            // empty SectionID means no section is configured, and the method returns "" instead of
            // reading the key.
            string platformCode = "VALRELIO.Org";
            string defaultPasswordKey = "DefaultPassword";
            string result = "";
            IPlatPreference preference = PreferenceFactory.GetPlatPreference(platformCode);
            if (!string.IsNullOrEmpty(preference.SectionID))
            {
                result = preference.GetValue(defaultPasswordKey);
            }
            return result;
        }

        /// <summary> 解决遇到重复code自动加1
        /// 
        /// </summary>
        /// <param name="DeptCode"></param>
        /// <param name="dsName"></param>
        /// <returns></returns>
        public static string CreateDeptCode(string DeptCode,string dsName)
        {
            // Builds a department code that no active department uses, by appending "_" and a
            // counter to DeptCode and testing each candidate with IsExitsDeptCode. Passing -1 as
            // the id means no department is excluded from that test. The first candidate is
            // DeptCode + "_0", so a free base code still gets a suffix.
            int order = 0;
            string candidateCode = DeptCode + "_" + order;
            while (IsExitsDeptCode(candidateCode, -1, dsName) == true)
            {
                candidateCode = DeptCode + "_" + order;
                order = order + 1;                
            }
            return candidateCode;
        }

        /// <summary> 解决遇到重复code自动追加字母
        /// 
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        public static string CreateUserCode(string UserCode)
        {
            // Builds a user code that no active user has, trying UserCode + "_a", then "_b", and
            // so on through codeSuffixLetters. The suffix comes only from those 26 letters, so the
            // loop has at most 26 candidates to try.
            int order = 0;
            string candidateCode = UserCode + "_" + codeSuffixLetters[order];
            while (IsExitsUserCode(candidateCode) == true)
            {
                order= order + 1;
                candidateCode = UserCode + "_" + codeSuffixLetters[order];
            }
            return candidateCode;
        }

        /// <summary>
        /// Lowercase a through z, in order, used as suffixes by CreateUserCode.
        /// </summary>
        private static string[] codeSuffixLetters = new string[] {"a","b","c","d","e","f","g","h","i","j","k","l","m","n","o","p","q","r","s","t","u","v","w","x","y","z"};

        /// <summary>
        /// 
        /// </summary>
        /// <param name="rangList"></param>
        /// <returns></returns>
        public static bool IsFullId(string[] rangList)
        {
            // Reports whether any entry is a full path rather than a bare id, judged by a '/'
            // after the first character. ["3","1/3"] gives true, ["3","4"] gives false, and "/3"
            // alone gives false because its slash is at index 0. An empty array returns false.
            bool hasFullId=false;
            foreach(string onId in rangList)
            {                
                if (onId.IndexOf('/')>0)
                {
                    hasFullId=true;
                    break;
                }
            }
            return hasFullId;
        }

        /// <summary>
        /// Counts active users (F_STATE=0) with the same code, ignoring case: both sides are
        /// upper-cased and single quotes in the input are doubled before it goes into the SQL
        /// literal. Any count above 0 means the code is taken.
        /// </summary>
        public static bool IsExitsUserCode(string userCode)
        {
            string sql = string.Format("select count(0) from T_ORG_USER where F_STATE=0 and  UPPER(F_CODE)='{0}'", userCode.ToUpper().Replace("'", "''"));
            return ToInteger(GSqlDataAccess.SelectScalar(DsName, sql))>0;
        }

        /// <summary>
        /// Counts active departments with the code, ignoring case. A positive deptid excludes that
        /// department, so an edit can keep its own code; 0 or a negative id checks every active
        /// department.
        /// </summary>
        public static bool IsExitsDeptCode(this string deptCode,long deptid,string dsName)
        {
            string whereSql = string.Empty;
            if (deptid > 0)
            {
                whereSql = " and F_DEPT_ID !=" + deptid;
            }
            string sql = string.Format("select count(0) from T_ORG_DEPT where F_STATE='0' " + whereSql + " and  UPPER(F_CODE)='{0}'", deptCode.ToUpper().Replace("'", "''"));
            return ToInteger(GSqlDataAccess.SelectScalar(dsName, sql)) > 0;
        }

        /// <summary>
        /// True when an active relation between exactly this department and this user already
        /// exists on the given data source.
        /// </summary>
        public static bool IsExitsUserRel(long deptId,long userId,string dsName)
        {
            string sql = string.Format("select count(0) from T_ORG_USER_REL where F_STATE='0' and  F_DEPT_ID={0} and F_USER_ID={1}", deptId, userId);
            return ToInteger(GSqlDataAccess.SelectScalar(dsName, sql)) > 0;
        }

        /// <summary>
        /// Highest F_ORDER_NUM among users of one department, or among users with no department
        /// when DeptId is null. That is why the condition switches between "is null" and "= id":
        /// SQL equality never matches NULL. If the max is null or doesn't parse as int, ToInteger
        /// makes the result 0.
        /// </summary>
        public static int GetMaxUserOrderId(long? DeptId)
        {
            string deptCondition;
            if (DeptId == null)
            {
                deptCondition = "is null";
            }
            else
            {
                deptCondition = string.Format("= {0}", DeptId);
            }

            string sql = string.Format("select max(F_ORDER_NUM) from T_ORG_USER where F_DEPT_ID {0}", deptCondition);

            return ToInteger(GSqlDataAccess.SelectScalar(DsName, sql));
        }

        /// <summary>
        /// Stops one user relation and everything hanging off it. Either the entity is passed in,
        /// or a null entity makes it load by userRelId. In order it marks the relation stopped and
        /// saves it, closes its history row if there is one, drops the cached users for the
        /// relation, and then, for non-mapped users only, writes a change log and notifies sync
        /// providers.
        /// </summary>
        public static void stopUserRel(UserRel userRel, long userRelId, string dsname)
        {
            IUserRelService userRelService = ServiceFactory.GetService<IUserRelService>();
            if (userRel == null)
            {
                userRel = userRelService.GetEntity(userRelId);
            }
            IUserRelHistoryService userRelHistoryService = ServiceFactory.GetService<IUserRelHistoryService>();
            // The same LastUpdateTime is reused below as the change-log timestamp, so the relation
            // and its log entry share one time value.
            userRel.LastUpdateTime = System.DateTime.Now;
            userRel.State = UserState.Stop;
            userRelService.SaveChanges(userRel);
            // The history row is found through UserRelHstrId. When no history exists, the lookup
            // yields null and the history step is skipped.
            UserRelHistory userRelHstr = userRelHistoryService.GetEntity(userRel.UserRelHstrId);

            if (userRelHstr != null)
            {
                userRelHstr.EndTime = System.DateTime.Now;
                userRelHstr.State = UserState.Stop;
                userRelHistoryService.SaveChanges(userRelHstr);
            }

            UserSqlUtils.DeleteCacheUsersByUserRelId(userRel.UserRelId, DateTime.Now,dsname);

            // Mapped users arrive from another platform, so their stop is not logged or pushed
            // back out to the sync providers.
            if (userRel.User.IsMapUser == false)
            {
                // Logs the relation as org unit type 1 with operation type 1, with its department
                // as the new parent and no old parent, since OldParentId -1 is not stored. The log
                // must be inserted before UserSyncsService runs, because that method reads the max
                // change id afterwards.
                var stopLog = GetOrgUnitChangeLog(userRel.UserRelId, userRel.User.Code, userRel.LastUpdateTime, userRel.Dept.DeptId, userRel.Dept.Code, string.Empty, string.Empty, -1, 1, 1);
                OrgUnitUpdateInfo updateInfo = GetOrgUintUpdateUserInfo(userRel, stopLog);
                // RelType 0 is sent as StopUser and every other relation type as StopRel.
                if (userRel.RelType == 0)
                {
                    UserSyncsService(updateInfo, OperationType.StopUser);
                }
                else
                {
                    UserSyncsService(updateInfo, OperationType.StopRel);
                }
            }
        }

        #region 用户头像
        /// <summary>
        ///  获取将原图片压缩成100*140的byte
        /// </summary>
        public static byte[] GetUserImageBySrc(string imageSrc)
        {
            // Loads the image file and redraws it as a JPEG whose sides are capped at 100 wide and
            // 140 high. Each side is capped on its own, so a 200x100 source becomes 100x100, while
            // a 60x50 source keeps its size. An unreadable path or file throws from the Bitmap
            // constructor.
            byte[] thumbnail = null;
            using (Bitmap original = new Bitmap(imageSrc))
            { //上传原图片
                int width = original.Width > 100 ? 100 : original.Width;
                int height = original.Height > 140 ? 140 : original.Height; ;
                using (System.Drawing.Image img = new Bitmap(original, width, height))
                {
                    MemoryStream mem = new MemoryStream();    //创建内存流
                    ((Bitmap)img).Save(mem, System.Drawing.Imaging.ImageFormat.Jpeg);       //将压缩后的图片放到内存
                    thumbnail = mem.ToArray();
                    mem.Dispose();
                }
            }
            return thumbnail;
        }
        #endregion

        /*扩展数据对象序列化和反序列化到json的方法*/
        #region Json
        /// <summary>
        /// 对象序列化为json
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string Serialize(this object obj)
        {
            // Returns null for a null object; otherwise JavaScriptSerializer's JSON. Any
            // serializer exception is rethrown unchanged.
            if (obj == null)
            {
                return null;
            }
            try
            {
                var serializer = new JavaScriptSerializer();//初始化
                return serializer.Serialize(obj);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// json反序列化为对象
        /// </summary>
        /// <param name="json"></param>
        /// <param name="targetType"></param>
        /// <returns></returns>
        public static object Deserialize(string json, Type targetType)
        {
            // Reads json as UTF-8 into a DataContractJsonSerializer for targetType. Null or empty
            // text returns null without touching the serializer. The stream is closed in finally,
            // so it is released even when ReadObject throws on bad JSON.
            if (json == null || json.Length == 0) return null;


            MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json));
            try
            {

                DataContractJsonSerializer ser = new DataContractJsonSerializer(targetType);
                return ser.ReadObject(ms);
            }
            finally
            {
                ms.Close();
            }
        }

        #endregion 

        #endregion

        #region 返回List的Params集合

        /// <summary>
        /// 重新装载多个参数
        /// </summary>
        /// <param name="str">以逗号分隔的参数</param>
        /// <returns>返回List<long>的泛型集合</returns>
        public static List<long> ConvertStringToLIst(string str)
        {
            // Splits a comma-separated id string into longs: "1,2,3" gives [1,2,3], and null or ""
            // gives an empty list. Each piece goes through long.Parse, so "1,,2" or "1, x" throws
            // FormatException instead of skipping the bad piece.
            List<long> ids = new List<long>();

            if (!string.IsNullOrEmpty(str))
            {
                string[] parts = str.Split(',');

                foreach (string part in parts)
                {
                    ids.Add(long.Parse(part));
                }
            }
            return ids;
        }
        #endregion


        #region md5加密
        /// <summary>
        /// 密码加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string md5_Encode(string str)
        {
            // Hashes the text's bytes in the system default encoding and returns 32 lowercase hex
            // characters. Each byte is written as hex and left-padded to two characters, so 0x0A
            // becomes "0a" rather than "a". The catch returns the input unchanged if the loop
            // throws; the hashing calls above it are outside the try.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] inputBytes = System.Text.Encoding.Default.GetBytes(str); //输入字符串
            byte[] buffer = md5.ComputeHash(inputBytes); //返回加密后的字节数
            string md5Str = "";
            try
            {
                for (int i = 0; i < buffer.Length; i++)//循环遍历字节数组进字符串拼接
                {
                    md5Str += buffer[i].ToString("x").PadLeft(2, '0');
                }//拼接的时候小x表示以十六进制的形式拼接，2表示补位，‘0’表示如果位数不足2以0补位，X则表示大写。
                return md5Str;
            }
            catch
            {
                return str;
            }
        }
        #endregion

        #region 角色缓存
        /// <summary>
        /// 根据部门含下级属性更新，角色的缓存状态。F_NodeType为0部门属性，为1岗位属性
        /// </summary>
        /// <param name="NodeType"></param>
        public static void UpdateRoleDeptCondition(string NodeType)
        {
            // Marks roles as needing their cache rebuilt (F_CACHE_STATE=0). "1" selects roles with
            // the post attribute; any other value selects roles with the department attribute.
            string sql = "update T_ORG_ROLE set F_CACHE_STATE=0 where F_INCLUDE_DEPT_ATTR=1 ";
            if (NodeType.Equals("1"))
                sql = "update T_ORG_ROLE set F_CACHE_STATE=0 where F_INCLUDE_POST_ATTR=1 ";
            GSqlDataAccess.ExecuteNonQuery(DsName, sql);
        }

        /// <summary>
        /// 把包含Dept数据角色更新缓存状态
        /// </summary>
        /// <param name="deptId"></param>
        public static void UpdateRoleCacheStateByDeptID(long deptId)
        {
            // Invalidates roles that hold an include-children department cache entry (F_IS_DIRECT
            // 1 or 2) on any department listed as a parent of deptId in T_ORG_DEPT_REL, i.e. roles
            // whose child coverage reaches this department.
            string sql = string.Format("update T_ORG_ROLE set F_CACHE_STATE=0 where F_ROLE_ID in(select  F_ROLE_ID from T_ORG_ROLE_CACHE_DEPT where F_IS_DIRECT in(1,2) and F_IN_CLUDE_CHILD=1 and F_DEPT_ID in( select  F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID={0} ))", deptId);
            GSqlDataAccess.ExecuteNonQuery(DsName, sql);
        }

        /// <summary>
        /// 把引用属性,单位/部门类型、业务类型、领导
        /// ,是否主要关系、所属等级、岗位类型、职务类型、人员排序、负责的部门和人性别
        /// 更新缓存状态,并且删除引用表
        /// </summary>
        /// <param name="id"></param>
        /// <param name="attr"></param>
        public static void DelRoleAttrAndUpdateRoleCacheState(long id, string attr)
        {
            // For the four attribute kinds LevelType, BizType, PostType and FunctionType,
            // invalidates the roles that reference the given attribute id and then deletes those
            // reference rows. Any other attr value builds no SQL and does nothing.
            string sql = string.Empty;
            string del = string.Empty;
            switch (attr)
            {
                case "LevelType":
                    sql = " update T_ORG_ROLE set F_CACHE_STATE=0 where F_ROLE_ID in(select distinct F_ROLE_ID from T_ORG_ROLE_ATTR_LEVEL_TYPE where F_LEVEL_TYPE_ID=" + id + ");";
                    del = " delete T_ORG_ROLE_ATTR_LEVEL_TYPE where  F_LEVEL_TYPE_ID=" + id;
                    break;
                case "BizType":
                    sql = " update T_ORG_ROLE set F_CACHE_STATE=0 where F_ROLE_ID in(select distinct F_ROLE_ID from T_ORG_ROLE_ATTR_BIZ_TYPE where F_BIZ_TYPE_ID=" + id + ");";
                    del = " delete T_ORG_ROLE_ATTR_BIZ_TYPE where  F_BIZ_TYPE_ID=" + id;
                    break;
                case "PostType":
                    sql = " update T_ORG_ROLE set F_CACHE_STATE=0 where F_ROLE_ID in(select distinct F_ROLE_ID from T_ORG_ROLE_ATTR_POST_TYPE where F_POST_TYPE_ID=" + id + ");";
                    del = " delete T_ORG_ROLE_ATTR_POST_TYPE where  F_POST_TYPE_ID=" + id;
                    break;
                case "FunctionType":
                    sql = " update T_ORG_ROLE set F_CACHE_STATE=0 where F_ROLE_ID in(select distinct F_ROLE_ID from T_ORG_ROLE_ATTR_FUNCTION_TYPE where F_FUNCTION_TYPE_ID=" + id + ");";
                    del = " delete T_ORG_ROLE_ATTR_FUNCTION_TYPE where  F_FUNCTION_TYPE_ID=" + id;
                    break;
            }
            // The update must run before the delete: its subquery finds the affected roles through
            // the very attribute rows the delete removes.
            if (!string.IsNullOrEmpty(sql))
            {
                GSqlDataAccess.ExecuteNonQuery(DsName, sql);
                GSqlDataAccess.ExecuteNonQuery(DsName, del);
            }
        }

        /// <summary>
        /// 根据部门ID更新Role的缓存状态
        /// </summary>
        /// <param name="oldFullParentDeptId"></param>
        /// <param name="newFullParentDeptId"></param>
        public static void UpdateRoleCacheStateByDeptID(string oldFullParentDeptId, string newFullParentDeptId)
        {
            // After a department moves, invalidates roles covering, with children included, any
            // ancestor that is in the new path but not the old. Old "1/2/3" and new "1/4/5" leave
            // [4,5] to invalidate, while a move within the same ancestors leaves nothing. An empty
            // old path skips the whole step.
            if (!string.IsNullOrEmpty(oldFullParentDeptId))
            {
                List<string> newAncestorIds = newFullParentDeptId.Split('/').ToList();
                var oldAncestorIds = oldFullParentDeptId.Split('/');
                foreach (string id in oldAncestorIds)
                {
                    // List.Remove drops only the first match, so an id repeated in the new path
                    // survives once per extra copy.
                    if (newAncestorIds.Contains(id))
                    {
                        newAncestorIds.Remove(id);
                    }
                }
                if (newAncestorIds.Count > 0)
                {
                    // The remaining ids are joined straight into an IN list, so they must be
                    // numeric path segments.
                    string sql = "update T_ORG_ROLE set F_CACHE_STATE=0 where F_ROLE_ID in(select  F_ROLE_ID from T_ORG_ROLE_CACHE_DEPT where F_IS_DIRECT in(1,2) and F_IN_CLUDE_CHILD=1 and F_DEPT_ID in(" + string.Join(",", newAncestorIds) + "))";
                    GSqlDataAccess.ExecuteNonQuery(DsName, sql);
                }
            }
        }

        /// <summary>
        /// 删除原始部门的传递性权限
        /// </summary>
        /// <param name="deptId"></param>
        public static void DeleteRoleCacheStateByDeptID(long oldParentId, long newParentId, long deptId)
        {
            /*
             * 删除原父部门传递性到User
             */
            string sql = "delete from T_ORG_ROLE_CACHE_USER where F_ROLE_ID in "
                + "(select distinct F_ROLE_ID from T_ORG_ROLE_CACHE_DEPT  where F_ROLE_ID in "
                + "(select F_ROLE_ID from T_ORG_ROLE_CACHE_DEPT where (F_IS_DIRECT in (1,2) and F_IN_CLUDE_CHILD = 1)  "
                + "and	F_DEPT_ID in (select distinct F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID = " + oldParentId + "))"
                + "and not F_ROLE_ID in ( select F_ROLE_ID from T_ORG_ROLE_CACHE_DEPT where (F_IS_DIRECT in (1,2) and F_IN_CLUDE_CHILD = 1) "
                + "and	F_DEPT_ID in ( select distinct F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID = " + newParentId + "))) and F_DEPT_ID in"
                + "(select F_DEPT_ID from T_ORG_DEPT_REL where F_PARENT_ID=" + deptId + ")";

            // Removes cached users, below deptId in T_ORG_DEPT_REL, for roles that covered the old
            // parent's ancestors with children included but do not cover the new parent's
            // ancestors. Roles covering both keep their cached users.
            GSqlDataAccess.ExecuteNonQuery(DsName, sql);
        }


        #endregion

        #region 操作记录对象

        /// <summary>
        /// 获取GTP.Org.Entities.OrgUnitChangeLog
        /// </summary>
        /// <param name="objId"></param>
        /// <param name="Code"></param>
        /// <param name="strTime"></param>
        /// <param name="parentId"></param>
        /// <param name="parentCode"></param>
        /// <param name="oldCode"></param>
        /// <param name="oldParentCode"></param>
        /// <param name="OldParentId"></param>
        /// <param name="OrgUnitType"></param>
        /// <param name="optType"></param>
        /// <returns></returns>
        public static OrgUnitChangeLog GetOrgUnitChangeLog(long objId, string Code, System.DateTime strTime, long parentId = -1, string parentCode = null, string oldCode = null, string oldParentCode = null, long OldParentId = -1, int OrgUnitType = 0, int optType = 0)
        {
            // Creates a change-log entry, inserts it through IOrgUnitChangeLogService and returns
            // it, so callers can build the matching update info from the stored values. Parent and
            // old-parent ids are stored only when above 0, and old code and old parent code only
            // when non-empty; -1, null or "" leave the entity's defaults.
            OrgUnitChangeLog Orglog = new OrgUnitChangeLog();
            Orglog.Code = Code;
            Orglog.OrgUnitId = objId;
            Orglog.OrgUnitType = OrgUnitType;
            Orglog.OperationType = optType;
            Orglog.ParentCode = parentCode;
            Orglog.Timestamp = strTime;
            if (parentId > 0)
            {
                Orglog.ParentId = parentId;
            }
            if (!string.IsNullOrEmpty(oldCode))
            {
                Orglog.OldCode = oldCode;
            }
            if (!string.IsNullOrEmpty(oldParentCode))
            {
                Orglog.OldParentCode = oldParentCode;
            }
            if (OldParentId > 0)
            {
                Orglog.OldParentId = OldParentId;
            }
            if (!string.IsNullOrEmpty(parentCode))
            {
                Orglog.ParentCode = parentCode;
            }
            
            IOrgUnitChangeLogService service = ServiceFactory.GetService<IOrgUnitChangeLogService>();
            service.InsertEntity(Orglog);

            return Orglog;
        }

        /// <summary>
        /// Same fill-in rules as GetOrgUnitChangeLog, but builds the Tex change-log entity and
        /// inserts it through the Tex IOrgUnitChangeLogService. It is a separate log and gives no
        /// input to the MAX(F_CHANGE_ID) read in the sync methods.
        /// </summary>
        public static VALRELIO.Org.Tex.Entities.OrgUnitChangeLog AddTexOrgUnitChangeLog(long objId, string Code, System.DateTime strTime, long parentId, string parentCode, string oldCode, string oldParentCode, long OldParentId, int OrgUnitType, int optType)
        {
          VALRELIO.Org.Tex.Entities.OrgUnitChangeLog OrglogTex = new VALRELIO.Org.Tex.Entities.OrgUnitChangeLog();

            OrglogTex.Code = Code;
            OrglogTex.OrgUnitId = objId;
            OrglogTex.OrgUnitType = OrgUnitType;
            OrglogTex.OperationType = optType;
            OrglogTex.ParentCode = parentCode;
            OrglogTex.Timestamp = strTime;
            if (parentId > 0)
            {
                OrglogTex.ParentId = parentId;
            }
            if (!string.IsNullOrEmpty(oldCode))
            {
                OrglogTex.OldCode = oldCode;
            }
            if (!string.IsNullOrEmpty(oldParentCode))
            {
                OrglogTex.OldParentCode = oldParentCode;
            }
            if (OldParentId > 0)
            {
                OrglogTex.OldParentId = OldParentId;
            }
            if (!string.IsNullOrEmpty(parentCode))
            {
                OrglogTex.ParentCode = parentCode;
            }

            var tService = ServiceFactory.GetService<VALRELIO.Org.Tex.Services.IOrgUnitChangeLogService>();
            tService.InsertEntity(OrglogTex);

            return OrglogTex;
        }
        #endregion

        #region 事件通知


        /// <summary>
        /// 发送机构同步部门消息
        /// </summary>
        /// <param name="orgDept"></param>
        public static void DeptSyncsService(OrgUnitUpdateInfo orgDept,OperationType operationType)
        {
            // Sends a department change to every active sync provider whose NotifyType contains
            // "Dept", a case-sensitive substring test. Reading OrgDataSyncProviderList queries the
            // disposer table again each time, so the Count check and the loop each load their own
            // list.
            if (OrgDataSyncProviderList.Count > 0)
            {
                IOrgSyncDisposerInfoService disposerService = ServiceFactory.GetService<IOrgSyncDisposerInfoService>();
                foreach (OrgDataSyncProvider providerDept in OrgDataSyncProviderList)
                {
                    if(providerDept.NotifyType.IndexOf("Dept")>-1)
                    {
                        // After a successful push, the newest change id in T_ORG_UNIT_CHANGE_LOG
                        // is recorded for the provider, but only if it is larger than the id the
                        // provider already had. A failed push or an unchanged log leaves the
                        // disposer row untouched. With LastSyncChangeId 40 and a log max of 42,
                        // the row is saved with 42 and the current time.
                        bool issuccess = providerDept.OrgDataSyncLoader().UpdateOrgUnit(orgDept, operationType);
                        long changeId = GSqlDataAccess.SelectScalar(DsName, "select MAX(F_CHANGE_ID) from T_ORG_UNIT_CHANGE_LOG").ToLong();
                        if (issuccess && changeId > providerDept.LastSyncChangeId)
                        {
                            var disposerInfo = disposerService.GetEntity(providerDept.DisposerId);
                            disposerInfo.LastSyncChangeId = changeId;
                            disposerInfo.LastSyncTime = DateTime.Now;
                            disposerService.SaveChanges(disposerInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 发送机构同步用户消息
        /// </summary>
        /// <param name="orgUser"></param>
        public static void UserSyncsService(OrgUnitUpdateInfo orgUser, OperationType operationType)
        {
            // Same flow as DeptSyncsService for providers whose NotifyType contains "User".
            // Callers such as stopUserRel insert the change log first, so the recorded max change
            // id includes this change.
            if (OrgDataSyncProviderList.Count > 0)
            {
                IOrgSyncDisposerInfoService disposerService = ServiceFactory.GetService<IOrgSyncDisposerInfoService>();
                foreach (OrgDataSyncProvider providerUser in OrgDataSyncProviderList)
                {
                    if(providerUser.NotifyType.IndexOf("User")>-1)
                    {
                        bool issuccess = providerUser.OrgDataSyncLoader().UpdateOrgUnit(orgUser, operationType);
                        long changeId = GSqlDataAccess.SelectScalar(DsName, "select MAX(F_CHANGE_ID) from T_ORG_UNIT_CHANGE_LOG").ToLong();
                        if (issuccess && changeId > providerUser.LastSyncChangeId)
                        {
                            var disposerInfo = disposerService.GetEntity(providerUser.DisposerId);
                            disposerInfo.LastSyncChangeId = changeId;
                            disposerInfo.LastSyncTime = DateTime.Now;
                            disposerService.SaveChanges(disposerInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 返回通知的部门信息
        /// </summary>
        /// <param name="dept"></param>
        /// <param name="orgUnitLog"></param>
        /// <returns></returns>
        public static OrgUnitUpdateInfo GetOrgUintUpdateDeptInfo(this Dept dept, OrgUnitChangeLog orgUnitLog = null)
        {
            // Builds the outgoing notice for a department. With a log, codes, ids, type and
            // parents come from the log, which keeps the old values for a move or rename. Without
            // one, they come from the department itself, with type 0 and no old values. The name
            // and the detail dictionary always come from dept.
            OrgUnitUpdateInfo orgUpdateInfo = new OrgUnitUpdateInfo();

            if (orgUnitLog != null)
            {
                orgUpdateInfo.OldCode = orgUnitLog.OldCode;
                orgUpdateInfo.OldParentId = orgUnitLog.OldParentId;
                orgUpdateInfo.OldParentIdCode = orgUnitLog.OldParentCode;
                orgUpdateInfo.OrgUnitCode = orgUnitLog.Code;
                orgUpdateInfo.OrgUnitId = orgUnitLog.OrgUnitId;
                orgUpdateInfo.OrgUnitName = dept.Name;
                orgUpdateInfo.OrgUnitType = orgUnitLog.OrgUnitType;
                orgUpdateInfo.ParentId = orgUnitLog.ParentId;
                orgUpdateInfo.ParentCode = orgUnitLog.ParentCode;
            }
            else
            {
                orgUpdateInfo.OrgUnitCode = dept.Code;
                orgUpdateInfo.OrgUnitId = dept.DeptId;
                orgUpdateInfo.OrgUnitName = dept.Name;
                orgUpdateInfo.OrgUnitType = 0;//0为部门
                orgUpdateInfo.ParentId = dept.ParentNodeId;
                if (!string.IsNullOrEmpty(dept.ParentCode))
                {
                    orgUpdateInfo.ParentCode = dept.ParentCode;
                }
            }

            // Detail keys use the table column names. F_VIEW_TYPE_CODE is omitted when empty and
            // F_SOURCE_DEPT_ID when 0. NodeType and State must be set, since their Value is read
            // directly.
            SerializableDictionary<string, string> details = new SerializableDictionary<string, string>();
            details.Add("F_NODE_TYPE", dept.NodeType.Value);
            details.Add("F_ORDER_NUM", dept.OrderNum.ToString());
            details.Add("F_NODE_LEVEL", dept.NodeLevel.ToString());
            details.Add("F_PINYIN", dept.PinYin);
            details.Add("F_JIANPIN", dept.JianPin);
            details.Add("F_FULL_DEPT_ID", dept.FullDeptId);
            details.Add("F_FULL_DEPT_NAME", dept.FullDeptName);
            if(!string.IsNullOrEmpty(dept.ViewTypeCode))
            {
                details.Add("F_VIEW_TYPE_CODE", dept.ViewTypeCode);
            }
            details.Add("F_INDEX_CODE", dept.IndexCode);
            if (dept.SourceDeptId != 0)
            {
                details.Add("F_SOURCE_DEPT_ID", dept.SourceDeptId.ToString());
            }
            details.Add("F_STATE", dept.State.Value);

            orgUpdateInfo.OrgDetails = details;

            return orgUpdateInfo;
        }
        

        /// <summary>
        /// 返回用户的通知信息
        /// </summary>
        /// <param name="userRel"></param>
        /// <param name="orgUnitLog"></param>
        /// <returns></returns>
        public static OrgUnitUpdateInfo GetOrgUintUpdateUserInfo(this UserRel userRel, OrgUnitChangeLog orgUnitLog = null)
        {
           
            // Builds the outgoing notice for a user relation, type 1 when no log is given. In that
            // case OrgUnitId is the relation id, not the user id, and the parent is the relation's
            // department. The user id goes into details as F_USER_ID.
            User user = userRel.User;
            OrgUnitUpdateInfo orgUpdateInfo = new OrgUnitUpdateInfo();
            if (orgUnitLog != null)
            {
                orgUpdateInfo.OldCode = orgUnitLog.OldCode;
                orgUpdateInfo.OldParentId = orgUnitLog.OldParentId;
                orgUpdateInfo.OldParentIdCode = orgUnitLog.OldParentCode;
                orgUpdateInfo.OrgUnitCode = orgUnitLog.Code;
                orgUpdateInfo.OrgUnitId = orgUnitLog.OrgUnitId;
                orgUpdateInfo.OrgUnitName = userRel.User.Name;
                orgUpdateInfo.OrgUnitType = orgUnitLog.OrgUnitType;
                orgUpdateInfo.ParentId = orgUnitLog.ParentId;
                orgUpdateInfo.ParentCode = orgUnitLog.ParentCode;
            }
            else
            {
                orgUpdateInfo.OrgUnitCode = user.Code;
                orgUpdateInfo.OrgUnitId = userRel.UserRelId;
                orgUpdateInfo.OrgUnitName = user.Name;
                orgUpdateInfo.OrgUnitType = 1;//1为用户
                orgUpdateInfo.ParentId = userRel.Dept.DeptId;
                orgUpdateInfo.ParentCode = userRel.Dept.Code;
            }

            SerializableDictionary<string, string> details = new SerializableDictionary<string, string>();
            details.Add("F_USER_ID", user.UserId.ToString());
            details.Add("F_FULL_DEPT_ID", userRel.Dept.FullDeptId);
            // F_DEPT_ID comes from the user's own Dept, while F_FULL_DEPT_ID comes from the
            // relation's department; for a secondary relation these can differ.
            details.Add("F_DEPT_ID",user.Dept.DeptId.ToString());
            details.Add("F_IS_MAINREL", userRel.IsMainRel.ToString());
            details.Add("F_IS_LEADER", userRel.IsLeader.ToString());
            details.Add("F_REL_TYPE", userRel.RelType.ToString());
            details.Add("F_PINYIN", user.PinYin);
            details.Add("F_JIANPIN", user.JianPin);
            details.Add("F_IS_MAP_USER", user.IsMapUser.ToString());
            details.Add("F_PWD_MD5", user.PwdMd5);
            details.Add("F_PWD_SHA1", user.PwdSha1);
            details.Add("F_PASSWORD", user.PassWord);
            details.Add("F_ID_NUMBER", user.IdNumber);
            details.Add("F_DOCUMENTS_TYPE", user.DocumentsType);
            details.Add("F_EMAIL", user.Email);
            details.Add("F_MOBILE_PHONE", user.MobilePhone);
            details.Add("F_ORDER_NUM", user.OrderNum.ToString());
            details.Add("F_SEX", user.Sex.Value);
            details.Add("F_SOURCE_PLATFORM_ID", user.SourcePlatformId.ToString());
            details.Add("F_SOURCE_USER_ID", user.SourceUserId.ToString());
            details.Add("F_STATE", user.State.Value);
            details.Add("F_WORK_PHONE", user.WorkPhone);
            details.Add("F_WORKING_LOCATION", user.WorkingLocation);
            orgUpdateInfo.OrgDetails = details;
            return orgUpdateInfo;
        }

        /// <summary>
        /// 通过通知信息获取Dept信息
        /// </summary>
        /// <param name="OrgInfo"></param>
        /// <returns></returns>
        public static Dept GetDeptInfoByOrgUnit(this OrgUnitUpdateInfo OrgInfo)
        {
            // Turns an incoming notice into an unsaved mapped department. Codes get "@" plus
            // F_PLANTFORM_CODE appended, so "D01" with platform code "P2" becomes "D01@P2",
            // keeping codes from different platforms apart. The source platform id is parsed from
            // F_PLATFORM_ID. Neither key is written by the builders above, so the sender must
            // supply them.
            Dept dept = new Dept();
            dept.SourceDeptId = OrgInfo.OrgUnitId;
            dept.Code = OrgInfo.OrgUnitCode + "@" + OrgInfo.OrgDetails["F_PLANTFORM_CODE"];
            dept.DeptGroup = new DeptGroup() { 
                    IsMapOrg = true,
                    SourcePlatformId = long.Parse(OrgInfo.OrgDetails["F_PLATFORM_ID"])
            };
            dept.State = DeptState.ValueOf(OrgInfo.OrgDetails["F_STATE"]);
            dept.Name = OrgInfo.OrgUnitName;
            dept.NodeType = DeptNodeType.ValueOf(OrgInfo.OrgDetails["F_NODE_TYPE"]);
            // With no parent code in the notice, ParentCode stays unset and no "@" suffix is
            // added.
            if (!string.IsNullOrEmpty(OrgInfo.ParentCode))
            {
                dept.ParentCode = OrgInfo.ParentCode +"@"+ OrgInfo.OrgDetails["F_PLANTFORM_CODE"];
            }      
            dept.PinYin = OrgInfo.OrgDetails["F_PINYIN"];
            dept.JianPin = OrgInfo.OrgDetails["F_JIANPIN"];
            dept.NodeLevel = int.Parse(OrgInfo.OrgDetails["F_NODE_LEVEL"]);
            return dept;
        }

        /// <summary>
        /// 通过通知信息获取User信息
        /// </summary>
        /// <param name="OrgInfo"></param>
        /// <returns></returns>
        public static UserRel GetUserRelInfoByOrgUnit(this OrgUnitUpdateInfo OrgInfo)
        {
            // Turns an incoming user notice into an unsaved mapped user and relation. The
            // relation's department is the local department mapped to the notice's ParentId for
            // the user's source platform, found through IDeptService.GetOrgMapDept, so that
            // mapping must already exist.
            UserRel userRel = new UserRel();
            
            User user = new User();
            userRel.User = user;
            user.Code = OrgInfo.OrgUnitCode + "@" + OrgInfo.OrgDetails["F_PLANTFORM_CODE"];
            user.State = UserState.ValueOf(OrgInfo.OrgDetails["F_STATE"]);
            user.Name = OrgInfo.OrgUnitName;
            // A null F_SEX falls back to Male.
            user.Sex = (OrgInfo.OrgDetails["F_SEX"] != null)? Gender.ValueOf(OrgInfo.OrgDetails["F_SEX"]):Gender.Male;
            user.IsMapUser = true;
            user.IdNumber = OrgInfo.OrgDetails["F_ID_NUMBER"];
            user.DocumentsType = OrgInfo.OrgDetails["F_DOCUMENTS_TYPE"];
            user.SourcePlatformId = long.Parse(OrgInfo.OrgDetails["F_PLATFORM_ID"]);
            user.SourceUserId = OrgInfo.OrgUnitId;
            user.MobilePhone = OrgInfo.OrgDetails["F_MOBILE_PHONE"];
            user.WorkingLocation = OrgInfo.OrgDetails["F_WORKING_LOCATION"];
            user.WorkPhone = OrgInfo.OrgDetails["F_WORK_PHONE"];
            user.Email = OrgInfo.OrgDetails["F_EMAIL"];
            user.PinYin = OrgInfo.OrgDetails["F_PINYIN"];
            user.JianPin = OrgInfo.OrgDetails["F_JIANPIN"];
            // Compared case-insensitively to "true", so the "True" that bool.ToString writes on
            // the sending side is read back as true.
            userRel.IsLeader = (OrgInfo.OrgDetails["F_IS_LEADER"].ToLower().Equals("true"))?true:false;
            userRel.IsMainRel = int.Parse(OrgInfo.OrgDetails["F_IS_MAINREL"]);
            userRel.RelType = int.Parse(OrgInfo.OrgDetails["F_REL_TYPE"]);
            userRel.State = UserState.ValueOf(OrgInfo.OrgDetails["F_STATE"]);
            
            DeptQuery mappedDept= ServiceFactory.GetService<IDeptService>().GetOrgMapDept(OrgInfo.ParentId, user.SourcePlatformId);
            userRel.Dept = new Dept() { 
                DeptId = mappedDept.DeptId,
                SourceDeptId = mappedDept.SourceDeptId,
                DeptGroup = new DeptGroup()
                {
                    DeptGroupId = mappedDept.DeptGroupId,
                    ViewType = new ViewType(){
                        Id = mappedDept.OrgViewTypeId
                    },
                    IsMapOrg = true
                }
            };
            // Only a relation of type 0 that is also the main relation sets the user's own
            // department; other relations leave user.Dept unset.
            if (userRel.RelType == 0 && userRel.IsMainRel == 1)
            {
                user.Dept = userRel.Dept;
            }

            return userRel;
        }

        /// <summary>
        /// Builds a user notice from a query row instead of entities, with the same keys as the
        /// entity version apart from F_DEPT_ID. It has no log input, so no old values are carried
        /// and OrgUnitId is the relation id.
        /// </summary>
        public static OrgUnitUpdateInfo GetOrgUintUpdateUserInfo(this UserRelQuery userRelQuery)
        {
            OrgUnitUpdateInfo orgUpdateInfo = new OrgUnitUpdateInfo();
            orgUpdateInfo.OrgUnitCode = userRelQuery.UserCode;
            orgUpdateInfo.OrgUnitId = userRelQuery.UserRelId;
            orgUpdateInfo.OrgUnitName = userRelQuery.UserName;
            orgUpdateInfo.OrgUnitType = 1;
            orgUpdateInfo.ParentId = userRelQuery.DeptId;
            orgUpdateInfo.ParentCode = userRelQuery.DeptCode;

            SerializableDictionary<string, string> details = new SerializableDictionary<string, string>();
            details.Add("F_USER_ID",userRelQuery.UserId.ToString());
            details.Add("F_FULL_DEPT_ID",userRelQuery.FullDeptId);
            details.Add("F_IS_MAINREL",userRelQuery.IsMainRel.ToString());
            details.Add("F_IS_LEADER",userRelQuery.IsLeader.ToString());
            details.Add("F_REL_TYPE",userRelQuery.RelType.ToString());
            details.Add("F_PINYIN",userRelQuery.PinYin);
            details.Add("F_JIANPIN",userRelQuery.JianPin);
            details.Add("F_IS_MAP_USER",userRelQuery.IsMapUser.ToString());
            details.Add("F_PWD_MD5",userRelQuery.PwdMd5);
            details.Add("F_PWD_SHA1",userRelQuery.PwdSha1);
            details.Add("F_PASSWORD",userRelQuery.PassWord);
            details.Add("F_ID_NUMBER",userRelQuery.IdNumber);
            details.Add("F_MOBILE_PHONE",userRelQuery.MobilePhone);
            details.Add("F_ORDER_NUM",userRelQuery.UserOrderNum.ToString());
            details.Add("F_SEX",userRelQuery.UserSex.Value);
            details.Add("F_SOURCE_PLATFORM_ID",userRelQuery.SourcePlatformId.ToString());
            details.Add("F_SOURCE_USER_ID",userRelQuery.SourceUserId.ToString());
            details.Add("F_STATE",userRelQuery.State.Value);
            details.Add("F_EMAIL", userRelQuery.Email);
            details.Add("F_DOCUMENTS_TYPE", userRelQuery.DocumentsType);
            details.Add("F_WORK_PHONE", userRelQuery.WorkPhone);
            details.Add("F_WORKING_LOCATION", userRelQuery.WorkingLocation);
            orgUpdateInfo.OrgDetails = details;
            return orgUpdateInfo;
        }
        #endregion

        #region 授权框架

        /// <summary>
        /// 获取业务类型中其他平台的授权实例条件的运行期获取项             
        /// </summary>
        /// <param name="comItem"></param>
        /// <param name="item"></param>
        public static void GetCommonVariableItems(this CommonAuthUintItem comItem, AuthorizeInstanceCondition item)
        {
            // Expands the runtime variables of an authorization condition into ids on comItem.
            // ObjectId is parsed as the platform id. "GetCurrentUser" adds the current user id.
            // Any other value is read as text ending in ":levelId"; "Level:12" gives 12. Without a
            // ':', IndexOf is -1 and the whole value is parsed.
            long platformId = long.Parse(item.OptRuleInfo.ObjectId);
            var variables = item.Values;

            foreach (var varibableName in variables)
            {
                if (varibableName.Equals("GetCurrentUser"))
                {
                    comItem.UserIds.Add(CurrentUserId.ToString());

                }
                else
                {
                    long levelId = long.Parse(varibableName.Substring(varibableName.IndexOf(':') + 1));

                    string[] deptIds = null;
                    //计算当前用户的获取项.
                    switch (item.OptRuleInfo.ObjectType)
                    {
                        // The object type picks the mode passed to GetCurrentUserLevelXDept: User
                        // 0, Dept 1, Post 2, Right 3. Its keys are used as department ids. Any
                        // other type leaves deptIds null and the variable adds nothing.
                        case AuthorizationObjectType.User:
                            {
                                deptIds = OrgUtils.GetCurrentUserLevelXDept(platformId, 0, levelId).Keys.ToArray();
                                break;
                            }
                        case AuthorizationObjectType.Dept:
                            {
                                deptIds = OrgUtils.GetCurrentUserLevelXDept(platformId, 1, levelId).Keys.ToArray();
                                break;
                            }
                        case AuthorizationObjectType.Post:
                            {
                                deptIds = OrgUtils.GetCurrentUserLevelXDept(platformId, 2, levelId).Keys.ToArray();
                                break;
                            }
                        case AuthorizationObjectType.Right:
                            {
                                deptIds = OrgUtils.GetCurrentUserLevelXDept(platformId, 3, levelId).Keys.ToArray();
                                break;
                            }
                    }

                    if (deptIds != null && deptIds.Length > 0)
                    {
                        foreach (string deptId in deptIds)
                        {
                            // IncludeChild puts the id in both lists, OnlyChild only in the child
                            // list, and neither flag only in DeptIds. IncludeChild is checked
                            // first, so it wins when both are set.
                            if (item.IncludeChild)
                            {
                                comItem.DeptIdOnlyInCludeChilds.Add(deptId);
                                comItem.DeptIds.Add(deptId.ToString());
                            }
                            else if (item.OnlyChild)
                            {
                                comItem.DeptIdOnlyInCludeChilds.Add(deptId);
                            }
                            else
                            {
                                comItem.DeptIds.Add(deptId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取授权实例条件的运行期获取项，结果以组织单元集合返回
        /// </summary>
        /// <param name="orgList">用户为1，部门为0</param>
        /// <param name="item"></param>
        public static void GetCommonVariableItems(List<OrgUnit> orgList, AuthorizeInstanceCondition item)
        {
            // Same expansion as the CommonAuthUintItem overload, but the results go to orgList as
            // OrgUnit entries. The current user is added with ObjType 1 and every id found through
            // GetCurrentUserLevelXDept with ObjType 0. Child flags are not applied here, and every
            // key must parse as a long.
            long sourcePlatformId = long.Parse(item.OptRuleInfo.ObjectId);

            foreach (string variable in item.Values)
            {
                if (variable.Equals("GetCurrentUser"))
                {
                    orgList.Add(new OrgUnit() { Id = CurrentUserId, ObjType = 1 });
                    continue;
                }

                long levelTypeId = long.Parse(variable.Substring(variable.IndexOf(':') + 1));
                string[] objIds = null;
                switch (item.OptRuleInfo.ObjectType)
                {
                    case AuthorizationObjectType.User:
                        objIds = OrgUtils.GetCurrentUserLevelXDept(sourcePlatformId, 0, levelTypeId).Keys.ToArray();
                        break;
                    case AuthorizationObjectType.Dept:
                        objIds = OrgUtils.GetCurrentUserLevelXDept(sourcePlatformId, 1, levelTypeId).Keys.ToArray();
                        break;
                    case AuthorizationObjectType.Post:
                        objIds = OrgUtils.GetCurrentUserLevelXDept(sourcePlatformId, 2, levelTypeId).Keys.ToArray();
                        break;
                    case AuthorizationObjectType.Right:
                        objIds = OrgUtils.GetCurrentUserLevelXDept(sourcePlatformId, 3, levelTypeId).Keys.ToArray();
                        break;
                }

                if (objIds == null || objIds.Length == 0)
                {
                    continue;
                }
                foreach (string objId in objIds)
                {
                    orgList.Add(new OrgUnit() { Id = long.Parse(objId), ObjType = 0 });
                }
            }
        }

        #endregion

        //判断是否是自己有权限的部门以及子部门
        public static bool IsHavePremission(string DeptId, List<string> DeptList, List<string> ListIncludeChild)
        {
            // True when DeptId is listed directly, or is a strict descendant of any id in
            // ListIncludeChild according to T_ORG_DEPT_REL. With DeptList ["3"], ListIncludeChild
            // ["5"] and a row (dept 7, parent 5), "7" returns true. The self-rows of
            // T_ORG_DEPT_REL are excluded, so "5" itself only passes through DeptList.
            if (DeptList.Contains(DeptId))
            {
                return true;
            }
            string sql = string.Empty;
            string parentIds = string.Empty;
            DataTable childRows = null;

            if (ListIncludeChild != null && ListIncludeChild.Count > 0)
            {
                parentIds = string.Join(",", ListIncludeChild);
                if (!string.IsNullOrEmpty(parentIds))
                {
                    // The include-child ids are joined into the IN list unquoted, so they must be
                    // numeric.
                    sql = "SELECT DISTINCT  F_DEPT_ID FROM T_ORG_DEPT_REL where F_PARENT_ID in(" + parentIds + ") and F_DEPT_ID !=F_PARENT_ID ";
		            childRows = GSqlDataAccess.SelectDataSet(((IEntityServiceConfig)ServiceFactory.GetService<IDeptService>()).DataSourceName, sql).Tables[0];
                    if(childRows!=null && childRows.Rows.Count>0)
			        {
				        foreach(DataRow dr in childRows.Rows)
				        {
					        if(dr["F_DEPT_ID"].ToString().Equals(DeptId))
					        { 
						        return true;
					        }
				        }		
			        }

                }
            }
			
            return false;
        }

        #region 动态缓存

        // 增动态角色缓存部门信息
        public static void GetDynamicDeptSql(Dept dept, string dsName = "valrelio_org")
        {
            //	1.新增节点类型为部门的部门
            //	a.查询出包含部门属性的角色集合（含岗位属性的角色记为所属 F_IS_BELONGS=1）					
            string sql = " select distinct a.F_ROLE_ID,e.F_INCLUDE_CHILD,e.F_INCLUDE_POST_ATTR from T_ORG_ROLE_CACHE_DEPT a " +
                          " inner join  T_ORG_ROLE e " +
                          "on a.F_ROLE_ID=e.F_ROLE_ID " +
                          "  full join T_ORG_ROLE_ATTR_BIZ_TYPE b " +
                          "on a.F_ROLE_ID=b.F_ROLE_ID " +
                          "  full join T_ORG_ROLE_ATTR_LEVEL_TYPE c " +
                          "on a.F_ROLE_ID=c.F_ROLE_ID " +
                          "where e.F_INCLUDE_DEPT_ATTR=1 and a.F_DEPT_ID in (select F_DEPT_ID from T_ORG_DEPT_REL where F_PARENT_ID in" +
                          "(select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT " +
                          " where  F_IS_DIRECT =2 and F_IN_CLUDE_CHILD=1 )" +
                          "and a.F_DEPT_ID in(select F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID=" + dept.DeptId + ")) "+
                          " and a.F_IS_DIRECT =2 and a.F_IN_CLUDE_CHILD=1";
            //  UnitBizTypeId有值
            if(!string.IsNullOrEmpty(dept.UnitBizTypeId))
            {
                // A department with business types matches roles whose biz attribute is one of
                // them or is absent (NULL from the full join). A department without business types
                // matches only roles with no biz attribute.
                sql = sql + " and (F_BIZ_TYPE_ID in (" + dept.UnitBizTypeId + ")or F_BIZ_TYPE_ID is null) ";
            }
            else
            {
                sql = sql + " and F_BIZ_TYPE_ID is null  ";
            }
            // UnitLevelTypeId等级有值
            if(!string.IsNullOrEmpty(dept.UnitLevelTypeId))
            {
                // Level types are filtered the same way as business types: listed ids or no
                // restriction.
                sql = sql + " and (F_LEVEL_TYPE_ID in (" + dept.UnitLevelTypeId + ") or F_LEVEL_TYPE_ID is null) ";
            }
            else
            {
                sql = sql + " and F_LEVEL_TYPE_ID is null ";
            }

            // The role query is first run wrapped in a count, because the sequence block reserved
            // below must be exactly as large as the number of rows to insert. No matches means
            // nothing is reserved or inserted.
            int count = GSqlDataAccess.SelectScalar(dsName,"select count(0) from (" + sql + ")b").ToInteger();
            if (count > 0)
            {
                // idBase is one less than the value GetNextSequence returns, and row_number starts
                // at 1, so the first new F_ID equals that returned value. With 3 rows and 101
                // returned, the ids are 101, 102 and 103.
                long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", count) - 1;
                // New department cache rows are written with F_IS_DIRECT 0, F_NODE_TYPE 0 and no
                // F_REL_ID. The role's post-attribute flag becomes F_IS_BELONGS and its
                // include-child flag becomes F_IN_CLUDE_CHILD.
                sql = "select " + idBase + "+row_number()OVER (ORDER BY a.F_ROLE_ID),0,0,a.F_INCLUDE_POST_ATTR,a.F_INCLUDE_CHILD,NULL," + dept.DeptId + ",a.F_ROLE_ID from(" + sql + ") as a";
                sql = "insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_DEPT_ID,F_ROLE_ID) " + sql;    
                GSqlDataAccess.ExecuteNonQuery(dsName,sql);
            }
        }


        // 增动态角色缓存岗位信息
        public static void GetDynamicPostSql(Dept dept, string dsName = "valrelio_org")
        {
            // Gathers roles with the post attribute for a new post-type node and caches them on
            // it. The first branch, present only when PostTypeId is set, takes roles that also
            // have the department attribute and are active on the parent node or inherited through
            // an include-child belongs entry, and ends with "union" so the always-present second
            // branch joins on.
            string sql = string.Empty;
            //	1.新增节点类型为岗位的部门
            //	a.新增部门的父级部门是否包含(含下级部门)部门缓存，如果包含,查询不包含部门属性的二级角色。				
            //	b.查询出在新增部门module_Role表中是否存在不包含部门属性的一级角色。				
            //	c.DeptType为0、DeptType为1							
            if (!string.IsNullOrEmpty(dept.PostTypeId))
            {
                sql = " select distinct a.F_ROLE_ID from T_ORG_ROLE_CACHE_DEPT  a " +
                      " inner join  T_ORG_ROLE e on a.F_ROLE_ID=e.F_ROLE_ID " +
                      "  full  join T_ORG_ROLE_ATTR_POST_TYPE d on a.F_ROLE_ID=d.F_ROLE_ID " +
                      "where e.F_INCLUDE_POST_ATTR=1 and  e.F_INCLUDE_DEPT_ATTR=1 and a.F_ROLE_ID in" +
                      "(select t0.F_Role_ID from T_ORG_ROLE_CACHE_DEPT t0 " +
                      " inner join T_ORG_ROLE t1 on t1.F_ROLE_ID=t0.F_Role_Id and t1.F_STATE=0 " +
                      " where F_DEPT_ID = " + dept.ParentNodeId + " AND F_IS_DIRECT <> 2 " +
                      " union " +
                      "select t2.F_ROLE_ID from T_ORG_ROLE t2 " +
                      " inner join T_ORG_ROLE_CACHE_DEPT t3 on t3.F_ROLE_ID=t2.F_ROLE_ID and t2.F_INCLUDE_CHILD=1 " +
                      " inner join T_ORG_DEPT_REL t4 on t4.F_PARENT_ID = t3.F_DEPT_ID and t4.F_DEPT_ID=" + dept.DeptId +
                      " where t2.F_STATE=0 AND F_IS_DIRECT <> 2 and t3.F_IS_BELONGS=1) and d.F_POST_TYPE_ID in (" + dept.PostTypeId + ") union ";
            }

            sql = sql + " select distinct a.F_ROLE_ID from T_ORG_ROLE_CACHE_DEPT  a " +
                        " inner join  T_ORG_ROLE e on a.F_ROLE_ID=e.F_ROLE_ID " +
                        "  full  join T_ORG_ROLE_ATTR_POST_TYPE d on a.F_ROLE_ID=d.F_ROLE_ID " +
                        "where e.F_INCLUDE_POST_ATTR=1 and " +
                        "F_DEPT_ID in (select F_DEPT_ID from T_ORG_DEPT_REL where F_PARENT_ID in" +
                        "(select F_DEPT_ID from T_ORG_ROLE_CACHE_DEPT " +
                        " where e.F_INCLUDE_DEPT_ATTR=0 and a.F_IS_DIRECT =2 and a.F_IN_CLUDE_CHILD=1 )" +
                        "and F_DEPT_ID in(select F_PARENT_ID from T_ORG_DEPT_REL where F_DEPT_ID=" + dept.DeptId + "))" +
                        "and a.F_IS_DIRECT =2 ";

            // 岗位类型有传值
            if (!string.IsNullOrEmpty(dept.PostTypeId))
            {
                // As with business types, a post type matches roles listing it or carrying no
                // post-type restriction; without a post type, only unrestricted roles match.
                sql = sql + " and (F_POST_TYPE_ID in (" + dept.PostTypeId + ") or F_POST_TYPE_ID is null)";
            }
            else
            {
                sql = sql + " and F_POST_TYPE_ID is null  ";
            }
            int count = GSqlDataAccess.SelectScalar(dsName, "select count(0) from (" + sql + ")b").ToInteger();
            if (count > 0)
            {
                long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_DEPT", count) - 1;
                // Rows are added with every flag column 0, unlike GetDynamicDeptSql, which copies
                // flags from the role. Ids follow the same sequence arithmetic.
                sql = "select " + idBase + "+row_number()OVER (ORDER BY a.F_ROLE_ID),0,0,0,0,NULL," + dept.DeptId + ",a.F_ROLE_ID from(" + sql + ") as a";
                sql = "insert into T_ORG_ROLE_CACHE_DEPT(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_IN_CLUDE_CHILD,F_REL_ID,F_DEPT_ID,F_ROLE_ID) " + sql;
                GSqlDataAccess.ExecuteNonQuery(dsName, sql);
            }
        }

        /// <summary>
        /// Caches, for this user relation, every active role with a non-F_IS_DIRECT=2 department
        /// cache entry on the relation's department. No attribute filtering is applied. Ids come
        /// from the user-cache sequence, using the same one-less-plus-row_number scheme as the
        /// department inserts.
        /// </summary>
        public static void GetDynamicPostUserSql(UserRel userRel, string dsName = "valrelio_org")
        {
            string sql = string.Format(@"SELECT t0.F_Role_ID FROM T_ORG_ROLE_CACHE_DEPT t0
						INNER JOIN T_ORG_ROLE t1 ON t1.F_ROLE_ID = t0.F_Role_Id
						AND t1.F_STATE = 0 
						    WHERE
							F_DEPT_ID = {0}
							AND F_IS_DIRECT <> 2 ", userRel.Dept.DeptId);



            int count = GSqlDataAccess.SelectScalar(dsName, "select count(0) from (" + sql + ")b").ToInteger();
            if (count > 0)
            {
                long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_USER", count).ToLong() - 1;
                sql = "select " + idBase + "+row_number()OVER (ORDER BY a.F_ROLE_ID),0,0,0," + userRel.User.UserId + "," + userRel.Dept.DeptId + "," + userRel.UserRelId + ",a.F_ROLE_ID from(" + sql + ") as a";
                sql = "insert into T_ORG_ROLE_CACHE_USER(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_USER_ID,F_DEPT_ID,F_USER_REL_ID,F_ROLE_ID) " + sql;
                GSqlDataAccess.ExecuteNonQuery(dsName, sql);
            }

        }


        /// <summary>
        /// 新增人员时，按其部门增加动态角色的用户缓存信息。
        /// </summary>
        public static void GetDynamicUserSql(UserRel userRel, string dsName = "valrelio_org")
        {
            // Adds user-cache rows for a new relation. The candidate roles are those active on its
            // department or reaching it through an include-child entry on an ancestor. For RelType
            // 1 the where clause keeps roles without the department attribute, or with the post
            // attribute on this department. Otherwise it needs roles without the post attribute,
            // and also with the department attribute when the relation belongs to a post. The user
            // attribute filters below then narrow the set.
            string sql = "select distinct a.F_ROLE_ID from T_ORG_ROLE_CACHE_DEPT a " +
                         "  inner  join T_ORG_ROLE g on a.F_ROLE_ID=g.F_ROLE_ID " +
                         "  full  join T_ORG_ROLE_ATTR_FUNCTION_TYPE c on a.F_ROLE_ID=c.F_ROLE_ID " +
                         "  full  join T_ORG_ROLE_ATTR_IS_LEADER d on a.F_ROLE_ID=d.F_ROLE_ID " +
                         "  full  join T_ORG_ROLE_ATTR_IS_MAINREL e on a.F_ROLE_ID=e.F_ROLE_ID " +
                         "  full  join T_ORG_ROLE_ATTR_USER_SEX f on a.F_ROLE_ID=f.F_ROLE_ID " +
                         "  where " + (userRel.RelType == 1 ? "(g.F_INCLUDE_DEPT_ATTR=0 or g.F_INCLUDE_POST_ATTR=1 and a.F_DEPT_ID=" + userRel.Dept.DeptId + ")" : "g.F_INCLUDE_POST_ATTR=0" + (userRel.IsBelongsPost ? " and g.F_INCLUDE_DEPT_ATTR=1" : "")) + " and a.F_ROLE_ID in(select t0.F_Role_ID from T_ORG_ROLE_CACHE_DEPT t0 " +
                         " inner join T_ORG_ROLE t1 on t1.F_ROLE_ID=t0.F_Role_Id and t1.F_STATE=0 " +
                         " where F_DEPT_ID = " + userRel.Dept.DeptId + " AND F_IS_DIRECT <> 2 " +
                         " union " +
                         "select t2.F_ROLE_ID from T_ORG_ROLE t2 " +
                         " inner join T_ORG_ROLE_CACHE_DEPT t3 on t3.F_ROLE_ID=t2.F_ROLE_ID and t2.F_INCLUDE_CHILD=1 " +
                         " inner join T_ORG_DEPT_REL t4 on t4.F_PARENT_ID = t3.F_DEPT_ID and t4.F_DEPT_ID=" + userRel.Dept.DeptId +
                         " where t2.F_STATE=0 AND F_IS_DIRECT <> 2 " +
                         " UNION " +
                         " SELECT t2.F_ROLE_ID FROM T_ORG_ROLE t2\r\n" +
                              "\tINNER JOIN T_ORG_ROLE_CACHE_DEPT t3\r\n" +
                              "\tON t3.F_ROLE_ID = t2.F_ROLE_ID" +
							  " AND t3.F_IN_CLUDE_CHILD = 1" +
							  "\r\n\tINNER JOIN T_ORG_DEPT_REL t4 ON t4.F_PARENT_ID = t3.F_DEPT_ID" +
							  " AND t4.F_DEPT_ID = " + userRel.Dept.DeptId + " WHERE" +
							  "\tt2.F_STATE = 0" +
							  "\r\n\tAND F_IS_DIRECT <> 2" +

                              // 自己包含下级数据角色，它的下级的二级角色的动态与用户相关的角色可见。
                              // 单位、部门、岗位类型与业务、领导、主关系属性，不继承下级的二级角色。
   						      "\r\n   UNION " +
						      " SELECT t2.F_ROLE_ID FROM T_ORG_ROLE t2 INNER JOIN T_ORG_ROLE_CACHE_DEPT t3 ON t3.F_ROLE_ID = t2.F_ROLE_ID" +
							  "\tAND t3.F_IN_CLUDE_CHILD = 1" +
							  "\r\n\tINNER JOIN T_ORG_DEPT_REL t4   ON t4.F_PARENT_ID = t3.F_DEPT_ID" +
							  "\tAND t4.F_DEPT_ID = " + userRel.Dept.DeptId + " WHERE" +
							  "\tt2.F_STATE = 0 AND t2.F_INCLUDE_DEPT_ATTR=0 AND t2.F_INCLUDE_POST_ATTR=0 AND " +
                              " t2.F_INCLUDE_USER_ATTR=1 AND F_IS_DIRECT = 2 ) ";


            // Each attribute table is full-joined, so a NULL column means the role puts no limit
            // on that attribute and matches any user; a set value must equal the user's.
            if (userRel.IsLeader == true)
            {
                sql = sql + " and (d.F_IS_LEADER  =1 OR d.F_IS_LEADER is null) ";
            }
            else
            {
                sql = sql + " and (d.F_IS_LEADER  =0  OR d.F_IS_LEADER is null) ";
            }
            sql = sql + "and (e.F_IS_MAIN_REL =" + userRel.IsMainRel + " or e.F_IS_MAIN_REL is null) ";

            // The FunctionType and Sex checks follow the same rule; a user without a function type
            // only matches roles with no function-type limit.
            if (userRel.User.FunctionType != null)
            {
                sql = sql + " and (c.F_FUNCTION_TYPE_ID =" + userRel.User.FunctionType.Id + " or c.F_FUNCTION_TYPE_ID is null)";
            }
            else
            {
                sql = sql + "and F_FUNCTION_TYPE_ID is null ";
            }

            //User.sex=0				
            if (userRel.User.Sex.Equals(Gender.Male))
            {
                sql = sql + "and (f.F_USER_SEX  =0 OR f.F_USER_SEX is null) ";
            }/*user.Sex=1*/
            else
            {
                sql = sql + "and (f.F_USER_SEX  =1 OR f.F_USER_SEX is null) ";
            }

            int count = GSqlDataAccess.SelectScalar(dsName, "select count(0) from (" + sql + ")b").ToInteger();
            if (count > 0)
            {
                // The insert uses the same count-then-reserve id scheme, storing user, department
                // and relation ids with all flags 0.
                long idBase = GSqlDataAccess.GetNextSequence("VALRELIO.Org.T_ORG_ROLE_CACHE_USER", count).ToLong() - 1;
                sql = "select " + idBase + "+row_number()OVER (ORDER BY a.F_ROLE_ID),0,0,0," + userRel.User.UserId + "," + userRel.Dept.DeptId + "," + userRel.UserRelId + ",a.F_ROLE_ID from(" + sql + ") as a";
                sql = "insert into T_ORG_ROLE_CACHE_USER(F_ID,F_IS_DIRECT,F_NODE_TYPE,F_IS_BELONGS,F_USER_ID,F_DEPT_ID,F_USER_REL_ID,F_ROLE_ID) " + sql;
                GSqlDataAccess.ExecuteNonQuery(dsName, sql);
            }
        }

        #endregion

        #region 用户信息获取
        /// <summary>
        /// 用户信息更新的消费者提供者启动类
        /// </summary>       
        private static List<UserProvider> _userUpdateProviderList = null;
        /// <summary>
        /// Built on first read and kept afterwards, holding one UserProvider created from the type
        /// name in _identificationUpdateDataSourceClass.
        /// </summary>
        public static List<UserProvider> UserUpdateProviderList
        {
            get {
                if(_userUpdateProviderList == null)
                {
                    _userUpdateProviderList = new List<UserProvider>();
                    _userUpdateProviderList.Add(new UserProvider(_identificationUpdateDataSourceClass));
                }
                return _userUpdateProviderList;
            }            
        }

        /// <summary>
        /// Assembly-qualified type name handed to UserProvider, in "type,assembly" form.
        /// </summary>
        const string _identificationUpdateDataSourceClass = "VALRELIO.Services.Identification.UpdateDataSource.Updater,VALRELIO.Services.Identification.UpdateDataSource";

        #endregion

        #region 用户信息同步
        /// <summary>
        /// Holds the list built by the latest read of OrgDataSyncProviderList; it is replaced on
        /// every read.
        /// </summary>
        private static List<OrgDataSyncProvider> _orgDataSyncProviderList = null;
        /// <summary>
        /// Each read queries T_ORG_SYNC_DISPOSER_INFO again and builds a fresh provider per row
        /// with a positive id and F_SYNC_STATUS 0. Changes to the table therefore show up on the
        /// next read, at the cost of one query per read. Each provider is created from its stored
        /// assembly name and carries its notify type, disposer id and last synced change id; a null
        /// id column makes Convert.ToInt64 throw.
        /// </summary>
        public static List<OrgDataSyncProvider> OrgDataSyncProviderList
        {
            get
            {
                _orgDataSyncProviderList = new List<OrgDataSyncProvider>();
                OrgDataSyncProvider provider = null;
                string sql = "select F_DISPOSER_ID,F_LAST_SYNC_CHANGE_ID,F_LAST_SYNC_TIME,F_NOTIFY_TYPE,F_ASSAMBLY_NAME from T_ORG_SYNC_DISPOSER_INFO where F_DISPOSER_ID>0 and F_SYNC_STATUS=0";
		        DataTable disposerRows = GSqlDataAccess.SelectDataSet(DsName, sql).Tables[0];
                if (disposerRows != null && disposerRows.Rows.Count > 0)
                {
                    foreach (DataRow row in disposerRows.Rows)
                    {
                        provider = new OrgDataSyncProvider(row["F_ASSAMBLY_NAME"].ToString());
                        provider.NotifyType = row["F_NOTIFY_TYPE"].ToString();
                        provider.DisposerId = Convert.ToInt64(row["F_DISPOSER_ID"]);
                        provider.LastSyncChangeId = Convert.ToInt64(row["F_LAST_SYNC_CHANGE_ID"]);
                        _orgDataSyncProviderList.Add(provider);
                    }
                }

                return _orgDataSyncProviderList;
            }
        }

        #endregion   
    }
}
