/*
 * Makes deep copies by round-tripping an object through BinaryFormatter in memory: it is
 * serialized to a MemoryStream, and the bytes are deserialized from a second stream into a new
 * object graph. CommonClone.ObjClone and Clone make the same copy. On failure the first shows the
 * exception text in a message box and returns null, while the second returns null silently. Every
 * type in the graph must be serializable for the copy to succeed.
 */
using System;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace DrasaRia.Common
{
    public class CommonClone
    {
        #region  克隆类
        /// <summary>
        /// 克隆类
        /// </summary>
        public class ObjClone<T> where T : class
        {
            /// <summary>
            /// 深clone
            /// </summary>
            /// <param name="t"></param>
            /// <returns></returns>
            public static T DeepClone(T t)
            {
                try
                {
                    using (MemoryStream msStream = new MemoryStream())
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Serialize(msStream, t);
                        var buffer = msStream.ToArray();
                        msStream.Seek(0, SeekOrigin.Begin);

                        object copy = bf.Deserialize(new MemoryStream(buffer));
                        msStream.Close();
                        // The as cast gives null rather than throwing when the copy is not a T.
                        return copy as T;
                    }
                }
                catch (Exception ex)
                {
                    DrasaRiaMessageBox.ShowMsg(ex.Message);
                    return null;
                }
            }
        }
      #endregion
    }

    #region //克隆类
    public class Clone<T> where T : class
    {
        /// <summary>
        /// 深复制
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public static T GetObject(T t)
        {
            try
            {
                using (MemoryStream msStream = new MemoryStream())
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(msStream, t);
                    var buffer = msStream.ToArray();
                    msStream.Seek(0, SeekOrigin.Begin);

                    object copy = bf.Deserialize(new MemoryStream(buffer));
                    msStream.Close();
                    // The direct cast throws when the copy is not a T, but the catch turns that
                    // into null as well.
                    return (T)copy;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    } 
    #endregion
}
