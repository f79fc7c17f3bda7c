/*
 * Persists and converts values of type T. Instances are read from and written to JSON text files
 * and turned into JSON or XML strings and back. Objects, lists and DataTables are mapped to each
 * other by matching public property names to column names through reflection. Instance members
 * work on fileName, which the constructor derives from T's name, or on a path passed in; the
 * static members share no state and can be called in any order. The class also holds static
 * helpers for DES string encryption, menu permission lists, base-62 text, duration text and
 * Chinese script conversion.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using DrasaRia.TLog;
using System.Linq;
using System.Security.Cryptography;
using System.Web;

namespace DrasaRia.Common
{
    public class JsonFile<T>
    {
        /// <summary>
        /// Path used by GetInstance() and Save(T); a bare name like the one the constructor builds
        /// is resolved against the process's current directory, so reads and writes see the same
        /// file only while that directory stays the same.
        /// </summary>
        public string fileName { get; set; }

        public JsonFile()
        {
            // ToString on a generic class gives the closed type name, e.g.
            // "DrasaRia.Common.JsonFile`1[App.Settings]"; the pattern takes the last run of
            // characters that are neither '.' nor ']' before the trailing brackets, here
            // "Settings", so fileName becomes "Settings.dat".
            string name = Regex.Match(this.ToString(), @"(?<t>[^\.\]]+)\]*$", RegexOptions.IgnoreCase).Groups["t"].Value;
            this.fileName = name + ".dat";
        }

        /// <summary>
        /// 得到实例
        /// </summary>
        /// <returns></returns>
        public T GetInstance()
        {
            // A missing file gives default(T), which is null for reference types; malformed JSON
            // is not caught, so the serializer's exception reaches the caller.
            FileInfo fi = new FileInfo(fileName);
            if (fi.Exists)
            {
                using (StreamReader sr = fi.OpenText())
                {
                    return JsonConvert.DeserializeObject<T>(sr.ReadToEnd());
                }
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// 得到实例
        /// </summary>
        /// <returns></returns>
        public T GetInstance(string filePath)
        {
            // Getorder and GetorderExect call this on each candidate file, so one file with
            // malformed JSON ends their search with an exception rather than being skipped.
            FileInfo fi = new FileInfo(filePath);
            if (fi.Exists)
            {
                using (StreamReader sr = fi.OpenText())
                {
                    return JsonConvert.DeserializeObject<T>(sr.ReadToEnd());
                }
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// 反序列化json字符串为实体对象
        /// </summary>
        /// <param name="strContent">json字符串</param>
        /// <returns></returns>
        public T GetInstanceByStr(string strContent)
        {
            try
            {
                // Null or empty input falls through to default(T) without logging; only a parse
                // failure is logged, with both the message and the offending text.
                if (!string.IsNullOrEmpty(strContent))
                {
                    return JsonConvert.DeserializeObject<T>(strContent);
                }
            }
            catch (Exception exp)
            {
                Log.SaveLogByError(exp.Message);
                Log.SaveLogByError("json转为对象出错:" + strContent);
                return default(T);
            }
            return default(T);
        }

        /// <summary>
        /// 将一个T对象保存到文件中
        /// </summary>
        public void Save(T obj)
        {
            // CreateText creates the file or truncates an existing one, so each save fully
            // replaces what GetInstance() reads back.
            FileInfo fi = new FileInfo(fileName);
            using (StreamWriter sw = fi.CreateText())
            {
                sw.Write(JsonConvert.SerializeObject(obj));
            }
        }

        /// <summary>
        /// 将一个T对象保存文件
        /// </summary>
        public void Save2Exists(T obj, string name)
        {
            // append = false overwrites any file at name and creates it if absent.
            using (StreamWriter sw = new StreamWriter(name, false))
            {
                string strJson = JsonConvert.SerializeObject(obj);
                sw.Write(strJson);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// 将一个对象转换为json字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public string GetJsonString(T obj)
        {
            // Only DateTime values go through this converter; every other member keeps
            // Newtonsoft's default handling, and Formatting.None writes the JSON on one line with
            // no indentation.
            Newtonsoft.Json.Converters.IsoDateTimeConverter timeConverter = new Newtonsoft.Json.Converters.IsoDateTimeConverter
            {
                DateTimeFormat = "yyyy'-'MM'-'dd HH':'mm':'ss"//格式化时间为标准格式，否则使用json传递到前端，会自动带上“T”
            };
            return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None, timeConverter);
        }

        /// <summary>
        /// List对象转Json
        /// </summary>
        /// <param name="lists"></param>
        /// <returns></returns>
        public string GetListToJson(IList<T> lists)
        {
            // DataContractJsonSerializer follows data-contract rules rather than the Newtonsoft
            // handling used by the other JSON methods here (DateTime, for example, is written in
            // its "\/Date(...)\/" form); JsonToList uses the same serializer and reads this form
            // back.
            var serializer = new DataContractJsonSerializer(lists.GetType());
            string jsonText = "";
            using (MemoryStream memoryStream = new MemoryStream())
            {
                serializer.WriteObject(memoryStream, lists);
                jsonText = Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            return jsonText;
        }

        /// <summary>
        /// Json转List
        /// </summary>
        /// <param name="jsonText"></param>
        /// <returns></returns>
        public static List<T> JsonToList(string jsonText)
        {
            // templist only supplies the List<T> type to the serializer; a null jsonText throws
            // from GetBytes before any parsing.
            List<T> templist = new List<T>();
            DataContractJsonSerializer Serializer1 = new DataContractJsonSerializer(templist.GetType());
            MemoryStream _stream1 = new MemoryStream(Encoding.UTF8.GetBytes(jsonText));
            _stream1.Position = 0;
            return (List<T>)Serializer1.ReadObject(_stream1);
        }

        #region Json转化
        /// <summary>
        /// 返回 Json 格式的 DataTable
        /// </summary>
        /// <param name="json">完整的 Json</param>
        /// <param name="tableName">要获取的 Json 里的表名称</param>
        /// <returns></returns>
        public static DataTable JsonToDataTable(string json, string tableName)
        {
            // Expects a JSON array of objects, e.g. [{"a":1},{"a":2}] gives column a of type Int32
            // and two rows. Columns and their types come from the first object only, so a later
            // object with an unknown key throws, and a null value in the first object makes
            // GetType throw. Every exception is logged and rethrown.
            var dt = new DataTable();
            dt.TableName = tableName;

            try
            {
                var js = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };
                var ht = js.Deserialize<ArrayList>(json);

                // An empty array returns a table that has only its name and no columns.
                if (ht.Count > 0)
                {
                    foreach (Dictionary<string, object> hash in ht)
                    {
                        // An object with no keys stops the loop and returns the rows gathered so
                        // far.
                        if (hash.Keys.Count() == 0)
                        {
                            return dt;
                        }

                        if (dt.Columns.Count == 0)
                        {
                            foreach (string item in hash.Keys)
                            {
                                dt.Columns.Add(item, hash[item].GetType());
                            }
                        }

                        DataRow dr = dt.NewRow();
                        foreach (string item in hash.Keys)
                        {
                            dr[item] = hash[item];
                        }

                        dt.Rows.Add(dr);
                    }
                }
            }
            catch (Exception exp)
            {
                Log.SaveLogByError(exp.Message);
                throw;
              
            }

            return dt;
        }

        /// <summary>
        /// 返回 Json 格式的 DataTable
        /// </summary>
        public static DataTable JsonToDataTable(string str)
        {
            // Column types come from T's properties, not from the JSON; Nullable<X> is unwrapped
            // to X because DataColumn does not accept Nullable types, and null property values are
            // stored as DBNull.
            var data = new DataTable();

            var ser = new JavaScriptSerializer { MaxJsonLength = Int32.MaxValue };

            // A leading '[' selects the array path and anything else is parsed as one object, so
            // whitespace before '[' goes down the single-object path; an empty string throws on
            // str[0].
            List<T> items = str[0] == '[' ? ser.Deserialize<List<T>>(str) : new List<T> { ser.Deserialize<T>(str) };
            foreach (PropertyInfo info in typeof(T).GetProperties())
            {
                Type type2 = info.PropertyType;
                if ((type2.IsGenericType && (type2.GetGenericTypeDefinition() == typeof(Nullable<>))))
                {
                    type2 = type2.GetGenericArguments()[0];
                }
                DataColumn column = new DataColumn(info.Name, type2);
                data.Columns.Add(column);
            }

            for (int i = 0; i < items.Count; i++)
            {
                DataRow dr = data.NewRow();

                var temp = items[i];
                foreach (PropertyInfo info in typeof(T).GetProperties())
                {
                    dr[info.Name] = info.GetValue(temp, null) ?? DBNull.Value;
                }

                data.Rows.Add(dr);
            }

            return data;
        }

        /// <summary>
        /// 将DataRow转换为对应的类型对象
        /// </summary>
        /// <typeparam name="T">T为实体类</typeparam>
        /// <param name="row">数据行：如果要用linq查询后的结果传进来，必须是 select xxx.* </param>
        public static T DataRowToType(DataRow row)
        {
            // A null row gives default(T). Each column is copied to the property of the same name.
            // A column with no such property, a DBNull value or a type mismatch throws inside the
            // try and is ignored, leaving that property at its default. T needs a public
            // parameterless constructor for Activator.CreateInstance.
            T t = default(T);
            if (row != null)
            {
                t = Activator.CreateInstance<T>();
                foreach (DataColumn column in row.Table.Columns)
                {
                    PropertyInfo info = t.GetType().GetProperty(column.ColumnName);
                    try
                    {
                        object v = row[column.ColumnName];
                        info.SetValue(t, v, null);
                    }
                    catch
                    {
                    }
                }
            }
            return t;
        }

        /// <summary>
        /// 将table转为List
        /// </summary>
        public static List<T> TableToList(DataTable dt, bool isStoreDB = true)
        {
            // Properties of T drive the loop, so a property without a matching column keeps its
            // default, and null or DBNull cells are skipped the same way.
            List<T> ts = new List<T>();//定义集合
            PropertyInfo[] propertyInfos = typeof(T).GetProperties();
            foreach (DataRow row in dt.Rows)
            {
                T t = Activator.CreateInstance<T>();//创建T对象

                foreach (PropertyInfo p in propertyInfos)
                {
                    if (dt.Columns.Contains(p.Name) && row[p.Name] != null && row[p.Name] != DBNull.Value)//属性名称是否匹配并赋值
                    {
                        //判断是否为入库时间
                        if (isStoreDB && p.PropertyType == typeof(DateTime)
                            && Convert.ToDateTime(row[p.Name]) < Convert.ToDateTime("1753-01-01"))
                        {
                            // With isStoreDB, a value before 1753-01-01 is skipped and the
                            // property keeps DateTime's default; only properties declared exactly
                            // as DateTime are tested, not DateTime?.
                            continue;
                        }

                        try
                        {
                            // Converting to the core type lets nullable properties receive widened
                            // cells. For example, an int? property with an Int64 cell of 5 gets
                            // Int32 from GetCoreType, so ChangeType yields 5 as Int32, which the
                            // setter accepts. Any conversion or set failure is swallowed.
                            object dbValue = Convert.ChangeType(row[p.Name], GetCoreType(p.PropertyType));
                            p.SetValue(t, dbValue, null);//属性赋值
                        }
                        catch
                        {
                        }
                    }
                }
                ts.Add(t);
            }
            return ts;
        }

        /// <summary>
        /// 方法名：DataTableToList
        /// 功    能：将DataTable集合类转换成Model集合对象
        /// </summary>
        /// <typeparam name="T">类</typeparam>
        /// <param name="dt">DataTable</param>
        /// <returns></returns>
        public static List<T> DataTableToList(DataTable dt)
        {
            // Unlike TableToList, nothing is caught here: a cell whose type still differs from its
            // property after the Int32 and Decimal conversions throws out of the method. Read-only
            // properties are skipped through CanWrite.
            List<T> result = new List<T>();     //结果集
            string propertyName = "";

            foreach (DataRow dr in dt.Rows)
            {
                T target = Activator.CreateInstance<T>();   //创建T对象
                //获得传入对象的所有属性，返回属性数组 
                PropertyInfo[] proInfos = target.GetType().GetProperties();

                //遍历对象的所有属性
                foreach (PropertyInfo proInfo in proInfos)
                {
                    propertyName = proInfo.Name; //得到实体对象的属性名称
                    if (dt.Columns.Contains(propertyName) && proInfo.CanWrite) //查看DataTable是否包含实体类对象中的此属性！
                    {                  
                        object value = dr[propertyName]; //得到该属性的值     

                        if (value != DBNull.Value)      //如果属性数据库中的值不为空或不为null      
                        {
                            // Only properties whose declared type is exactly Int32 or Decimal are
                            // converted, e.g. an Int64 cell for an int property; an int? property
                            // has the type name "Nullable`1" and gets the raw cell value.
                            if (proInfo.GetGetMethod().ReturnParameter.ParameterType.Name == "Int32")
                            {
                                value = Convert.ToInt32(value);
                            }

                            if(proInfo.GetGetMethod().ReturnParameter.ParameterType.Name == "Decimal")
                            {
                                value = Convert.ToDecimal(value);
                            }

                            proInfo.SetValue(target, value, null); //设值实体类属性的值
                        }

                       
                    }
                }
                result.Add(target);  //将赋完值的实体对象添加到集合中
            }
            return result;
        }
        #endregion

        #region list 集合转换 DataTable

        /// <summary>
        /// 方法名：ToDataTable
        /// 功    能：将集合转换成DataTable
        /// </summary>
        /// <param name="items">List集合</param>
        /// <returns>DataTable</returns>
        public static DataTable ToDataTable(List<T> items)
        {
            //创建一个DataTable，以泛型类的名称为表名
            DataTable tb = new DataTable(typeof(T).Name);

            //获取类型的属性数组
            PropertyInfo[] props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            // 给表创建对应属性的数据列column

            foreach (PropertyInfo prop in props)
            {
                // GetCoreType unwraps Nullable<X> so the column gets X, which DataColumn accepts.
                Type colType = GetCoreType(prop.PropertyType);
                tb.Columns.Add(prop.Name, colType);
            }

            // An empty list gives a table with columns and no rows.
            foreach (T item in items)
            {
                var values = new object[props.Length];
                for (int i = 0; i < props.Length; i++)
                {
                    // Values are filled in props order, which is also the column order, so
                    // Rows.Add(object[]) puts each value in its own column.
                    values[i] = props[i].GetValue(item, null);
                }
                tb.Rows.Add(values);
            }
            return tb;
        }

        public static bool IsNullable(Type type)
        {
            // True for every reference type and for Nullable<X>; false for plain value types such
            // as int.
            return (!type.IsValueType || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>)));
        }

        public static Type GetCoreType(Type type)
        {
            // Examples: int? gives int, string gives string, int gives int, and null is returned
            // as null.
            if (type != null && IsNullable(type))
            {
                if (!type.IsValueType)
                {
                    return type;
                }
                else
                {
                    return Nullable.GetUnderlyingType(type);
                }
            }
            else
            {
                return type;
            }
        }
        #endregion

        #region 获取订单接口文档
        /// <summary>
        /// 获取订单接口文档
        /// </summary>
        public T Getorder(T obj, string strFileName)
        {
            // The directory comes from Utils.GetGoodDir; if it does not exist, obj is returned
            // unchanged.
            string path = Utils.GetGoodDir();
            if (!Directory.Exists(path))
            {
                return obj;
            }

            List<FileInfo> files = new List<FileInfo>();
            foreach (var f in Directory.GetFiles(path))
            {
                // Matches files whose path ends with strFileName + ".bat" ignoring case, so for
                // "order" both "a_order.bat" and "X_ORDER.BAT" match.
                string fileFull = strFileName + ".bat";
                if (f.EndsWith(fileFull, StringComparison.OrdinalIgnoreCase))
                {
                    files.Add(new FileInfo(f));
                }
            }

            string filePath = "";
            JsonFile<T> jsObj = new JsonFile<T>();
            // Newest creation time first, so the most recently created file that deserializes to
            // non-null wins; if none does, obj is returned.
            foreach (var f in files.OrderByDescending((p) =>
             {
                 return p.CreationTime;
             }))
            {
                filePath = f.FullName;
                if (!string.IsNullOrEmpty(filePath))
                {
                    T dataObj = jsObj.GetInstance(filePath);
                    if (dataObj != null)
                    {
                        return dataObj;
                    }
                }
            }
            return obj;
        }

        /// <summary>
        /// 获取订单接口文档
        /// </summary>
        public List<T> GetorderExect(List<T> listT, string strFileName)
        {
            // listT comes back only when the directory is missing; otherwise a new list is
            // returned, which is empty when nothing matches, and listT is not used.
            string path = Utils.GetGoodDir();
            if (!Directory.Exists(path))
            {
                return listT;
            }

            List<FileInfo> files = new List<FileInfo>();
            foreach (var f in Directory.GetFiles(path))
            {
                // Matches strFileName anywhere in the full path, including the directory part,
                // case-sensitively and with no extension check.
                string fileFull = strFileName;
                if (f.Contains(fileFull))
                {
                    files.Add(new FileInfo(f));
                }
            }

            List<T> listResult = new List<T>();
            string filePath = "";
            JsonFile<T> jsObj = new JsonFile<T>();
            // Every file that deserializes to non-null is collected, newest creation time first.
            foreach (var f in files.OrderByDescending((p) =>
            {
                return p.CreationTime;
            }))
            {
                filePath = f.FullName;
                if (!string.IsNullOrEmpty(filePath))
                {
                    T dataObj = jsObj.GetInstance(filePath);
                    if (dataObj != null)
                    {
                        listResult.Add(dataObj);
                    }
                }
            }
            return listResult;
        }

        #endregion

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public  T DeserializeToObject(string xml)
        {
            // Errors from XmlSerializer reach the caller, unlike the static Deserialize below,
            // which returns null.
            XmlSerializer xmldes = new XmlSerializer(typeof(T));
            System.IO.StringReader sr = new System.IO.StringReader(xml);
            T xmlobj = (T)xmldes.Deserialize(sr);
            sr.Close();
            return xmlobj;
        }

        /// <summary>
        /// 反序列化，返回一个测构
        /// </summary>
        /// <param name="type">要转换为类型</param>
        /// <param name="xml">xml资料</param>
        /// <returns></returns>
        public static object Deserialize(Type type, string xml)
        {
            try
            {
                // Any failure, including building the XmlSerializer for type, returns null, and
                // the caller must cast the result to type.
                using (StringReader sr = new StringReader(xml))
                {
                    XmlSerializer xmldes = new XmlSerializer(type);
                    return xmldes.Deserialize(sr);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// des加密
        /// </summary>
        /// <param name="pToEncrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string AesEncrypt(string pToEncrypt, string sKey)
        {
            // Encrypts with DES (CBC mode and PKCS7 padding by default); Key and IV are both the
            // ASCII bytes of sKey, and DES takes exactly 8 bytes for each, so sKey must have
            // exactly 8 characters or setting Key throws.
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] inputByteArray = Encoding.UTF8.GetBytes(pToEncrypt);
                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    cs.FlushFinalBlock();
                    cs.Close();
                }
                // The result is Base64 of the ciphertext, e.g. a 5-byte UTF-8 input pads to one
                // 8-byte block and gives 12 Base64 characters.
                string encrypted = Convert.ToBase64String(ms.ToArray());
                ms.Close();
                return encrypted;
            }
        }

        /// <summary>
        /// des解密
        /// </summary>
        /// <param name="pToDecrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string AesDecrypt(string pToDecrypt, string sKey)
        {
            // Empty or null input returns "" before decoding; text that is not valid Base64 throws
            // FormatException.
            if (string.IsNullOrEmpty(pToDecrypt))
            {
                return "";
            }
            //如果解密时参数是无效的，应该是传入的字符串少了前面字符串中的“+”号
            byte[] inputByteArray = Convert.FromBase64String(pToDecrypt);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                // Must use the same 8-character sKey as AesEncrypt, since Key and IV are derived
                // the same way.
                des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    cs.FlushFinalBlock();
                    cs.Close();
                }
                //字符编码问题，如果加密加密用的是UTF8，解密也要用UTF8，否则出错
                string decrypted = Encoding.UTF8.GetString(ms.ToArray());
                ms.Close();
                return decrypted;
            }
        }

        /// <summary>  
        /// DESEncrypt加密
        /// </summary>  
        /// <param name="Text">密码明文</param>  
        /// <param name="sKey">p_key密钥</param>  
        /// <returns>密码密文</returns>  
        public static string DESEncrypt(string Text, string sKey)
        {
            // Key and IV are both the first 8 characters of the uppercase hex MD5 of sKey, so any
            // sKey length works. DESDecrypt derives them the same way. Text bytes come from
            // Encoding.Default, the machine's ANSI code page on .NET Framework, so non-ASCII text
            // depends on that machine setting.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray = Encoding.Default.GetBytes(Text);
            des.Key = ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            // Each ciphertext byte becomes two uppercase hex digits, e.g. 8 input bytes pad to 16
            // and give 32 characters.
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }

        /// <summary>  
        /// DESDecrypt解密
        /// </summary>  
        /// <param name="pToDecrypt">密码密文</param>  
        /// <param name="sKey">p_key密钥</param>  
        /// <returns>密码明文</returns>  
        public static string DESDecrypt(string pToDecrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            // Hex is read in pairs, so an odd trailing character is ignored, and a non-hex pair
            // throws FormatException.
            byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
            for (int x = 0; x < pToDecrypt.Length / 2; x++)
            {
                int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }

            des.Key = ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();

            // Decoded with Encoding.Default to mirror DESEncrypt.
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }


        public static bool IsSubstorePermmgr(string menuId, List<string> SubstorePermmgrList)
        {
            // Entries have the form "menuId:flag", and the first entry whose part before ':'
            // equals menuId decides: "1" gives true, anything else false. No match, a null list or
            // an empty list gives false. Example with ["3:1","5:0"]: "3" is true, "5" and "7" are
            // false.
            bool falg = false;
            if (SubstorePermmgrList != null && SubstorePermmgrList.Count > 0)
            {
                for (int i = 0; i < SubstorePermmgrList.Count; i++)
                {
                    string[] permParts = new string[2];
                    permParts = SubstorePermmgrList[i].Split(':');
                    if (permParts[0] == menuId)
                    {
                        if (permParts[1] == "1")
                        {
                            falg = true;
                            break;
                        }
                        else
                        {
                            falg = false;
                            break;
                        }
                    }
                }
            }
            return falg;
        }

        public static bool IsSubstorePermmgrCustRecharge(string menuId, List<string> SubstorePermmgrList)
        {
            // Here the first matching entry denies only with flag "0", and each non-matching entry
            // sets true, so an id missing from a non-empty list is allowed while a null or empty
            // list gives false. Example with ["5:0"]: "5" is false, "6" is true.
            bool falg = false;
            if (SubstorePermmgrList != null && SubstorePermmgrList.Count > 0)
            {
                for (int i = 0; i < SubstorePermmgrList.Count; i++)
                {
                    string[] permParts = new string[2];
                    permParts = SubstorePermmgrList[i].Split(':');
                    if (permParts[0] == menuId)
                    {
                        if (permParts[1] == "0")
                        {
                            falg = false;
                            break;
                        }
                        else
                        {
                            falg = true;
                            break;
                        }
                    }
                    else
                    {
                        falg = true;
                    }
                }
            }
            return falg;
        }
        public static bool IsSubstorePermmgrCustomRecharge(string menuId, List<string> SubstorePermmgrList)
        {
            // Same rule as IsSubstorePermmgrCustRecharge: a matching "0" denies, other matches and
            // absent ids in a non-empty list allow, and a null or empty list gives false.
            bool falg = false;
            if (SubstorePermmgrList != null && SubstorePermmgrList.Count > 0)
            {
                for (int i = 0; i < SubstorePermmgrList.Count; i++)
                {
                    string[] permParts = new string[2];
                    permParts = SubstorePermmgrList[i].Split(':');
                    if (permParts[0] == menuId)
                    {
                        if (permParts[1] == "0")
                        {
                            falg = false;
                            break;
                        }
                        else
                        {
                            falg = true;
                            break;
                        }
                    }
                    else
                    {
                        falg = true;
                    }
                }
            }
            return falg;
        }

        public static string ForeachFile(string filePathByForeach, ref string result)
        {
            // Only files directly in the folder are listed, not subfolders; each full path is
            // appended to result with no separator between paths, and the same text is returned. A
            // missing folder throws DirectoryNotFoundException.
            System.IO.DirectoryInfo theFolder = new System.IO.DirectoryInfo(filePathByForeach);
            theFolder.GetDirectories();
            //遍历path包含的文件 
            foreach (FileInfo NextFile in theFolder.GetFiles())
            {
                result += NextFile.DirectoryName + "\\" + NextFile.Name;
            }
            return result;
        }

        /// <summary>
        /// 转换为62位进制
        /// </summary>
        /// <param name="no"></param>
        /// <returns></returns>
        public static string Encode10To62String(long no, string preFlag = "")
        {
            // Digits are appended after preFlag, least significant first. For 125: 125 % 62 = 1
            // gives '1', no becomes 2, and the final step adds '2', so the result is "12". For 62
            // the result is "01". The loop always runs once, so 5 gives "50". A negative no
            // produces a negative index and throws.
            int baseNumber = 62;
            StringBuilder sb = new StringBuilder();
            char[] digits = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ".ToCharArray();
            if (!string.IsNullOrEmpty(preFlag))
            {
                sb.Append(preFlag);
            }
            do
            {
                long index = no % baseNumber;
                sb.Append(digits[index]);
                no = no / baseNumber;
            } while (no > (baseNumber - 1));
            sb.Append(digits[no]);
            return sb.ToString();
        }

        /// <summary>
        /// 翻译时间格式
        /// </summary>
        public static string HoursMinutesSeconds(TimeSpan ts)
        {
            string hms = "";
            int dayToHour = 0;
            // Whole days are folded into the hour count, and zero parts are left out: 1 day, 2
            // hours, 0 minutes, 5 seconds gives "26小时5秒".
            if (ts.Days > 0)
            {
                dayToHour = ts.Days * 24;
            }

            if (dayToHour > 0 || ts.Hours > 0)
            {
                hms = (ts.Hours + dayToHour).ToString() + "小时";
            }

            if (ts.Minutes > 0)
            {
                hms = hms + ts.Minutes.ToString() + "分钟";
            }

            if (ts.Seconds > 0)
            {
                hms = hms + ts.Seconds + "秒";
            }

            // When days, hours and minutes are all zero the text is seconds only, and a zero span
            // gives "0秒".
            if (ts.Days == 0 && ts.Hours == 0 && ts.Minutes == 0)
            {
                if (ts.Seconds <= 0)
                {
                    hms = 0 + "秒";
                }
                else
                {
                    hms = ts.Seconds + "秒";
                }
            }
            return hms;
        }

        /// <summary>
        /// 繁体字转换
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetTraditional(string str)
        {
            // Null or empty text is returned as given; otherwise the
            // Microsoft.International.Converters ChineseConverter maps simplified characters to
            // traditional.
            string outStr = str;
            if (!string.IsNullOrEmpty(str))
            {
                outStr = Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.ChineseConverter
                    .Convert(str, Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter
                    .ChineseConversionDirection.SimplifiedToTraditional);
            }
            return outStr;
        }

        /// <summary>
        /// 简体字转换
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetSimplified(string str)
        {
            // Null or empty text is returned as given; otherwise traditional characters are mapped
            // to simplified.
            string outStr = str;
            if (!string.IsNullOrEmpty(str))
            {
                outStr = Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter.
                    ChineseConverter.Convert(str, Microsoft.International.Converters.TraditionalChineseToSimplifiedConverter
                    .ChineseConversionDirection.TraditionalToSimplified);
            }
            return outStr;
        }
    }
}
