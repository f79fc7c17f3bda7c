/*
 * Holds shared enums for language and port modes, plus read-only static counts that other code can
 * use to size tables and loops.
 */
namespace DrasaRia.Common
{
    /// <summary>
    /// //定义全局变量值
    /// </summary>
    public class CGlobal
    {
        /// <summary>
        /// The class has nothing to initialize, since all its values are static or enum members.
        /// </summary>
        public CGlobal() { }

        /// <summary>
        /// 语言模式
        /// </summary>
        public enum LANGMODE
        {
            ///<summary>简体</summary>
            CHS = 0,
            /// <summary>繁体</summary> 
            CHT = 1,
            /// <summary>英文</summary> 
            EN = 2,
            /// <summary>未知</summary>
            UNKNOW = 9999

        }
        /// <summary>
        /// 端口模式
        /// </summary>
        public enum PORTTYPE
        {
            /// <summary>COM口</summary>
            COM = 0,
            /// <summary>SCOKET</summary>
            SOCKET = 1
        }
        /// <summary> 允许打印的灰度等级总数（含系统预设的和用户自定义的）</summary> 
        public static readonly int PRNTITEMCOUNT = 7;
        //特殊提示语总数
        public static readonly int SPECIALCOUNT = 24;
        //文本栏位总数
        public static readonly int TEXTCOUNT = 32;

        //用户热键定义数
        public static readonly int HOTCOUNT = 48;
        /// <summary>
        /// Like the other counts, this is static readonly and not const, so its value is read at
        /// run time and not copied into callers at compile time.
        /// </summary>
        public static readonly int PLUTABLECOUNT = 50;

    }
}
