/*
 * Maps the device's key codes to display names and looks codes up by name; 255 is both the code of
 * the unset entry and the failure result.
 */
using System.Collections.Generic;

namespace DrasaRia.Common
{
    /// <summary>
    /// 定义下位机按键编号
    /// </summary>
    public class KeyTable
    {
        /// <summary>
        /// 获取失败返回255 否则返回编号
        /// </summary>
        public static int GetKey(string value)
        {
            int result = 255;
            if (value == null || value == "")
            {
                return result;
            }
            // Linear search over the values; the names are distinct, so the first match is the
            // only one. A name not in the table returns 255, as does the unset entry's own name,
            // so callers cannot tell the two apart.
            foreach (int key in keyTable.Keys)
            {
                if (keyTable[key] == value)
                {
                    result = key;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 字符串对应的编号
        /// </summary>
        public static readonly Dictionary<int, string> keyTable = new Dictionary<int, string>()
        {
{ 0xFF,"未设置" },
{ 0,"数字0" },
{ 1,"数字1" },
{ 2,"数字2" },
{ 3,"数字3" },
{ 4,"数字4" },
{ 5,"数字5" },
{ 6,"数字6" },
{ 7,"数字7" },
{ 8,"数字8" },
{ 9,"数字9" },
{ 10,"PLU" },
{ 11,"PLU1" },
{ 12,"PLU2" },
{ 13,"PLU3" },
{ 14,"PLU4" },
{ 15,"PLU5" },
{ 16,"PLU6" },
{ 17,"PLU7" },
{ 18,"PLU8" },
{ 19,"PLU9" },
{ 20,"PLU10" },
{ 21,"PLU11" },
{ 22,"PLU12" },
{ 23,"PLU13" },
{ 24,"PLU14" },
{ 25,"PLU15" },
{ 26,"PLU16" },
{ 27,"PLU17" },
{ 28,"PLU18" },
{ 29,"PLU19" },
{ 30,"PLU20" },
{ 31,"PLU21" },
{ 32,"PLU22" },
{ 33,"PLU23" },
{ 34,"PLU24" },
{ 35,"PLU25" },
{ 36,"PLU26" },
{ 37,"PLU27" },
{ 38,"PLU28" },
{ 39,"PLU29" },
{ 40,"PLU30" },
{ 41,"PLU31" },
{ 42,"PLU32" },
{ 43,"PLU33" },
{ 44,"PLU34" },
{ 45,"PLU35" },
{ 46,"PLU36" },
{ 47,"PLU37" },
{ 48,"PLU38" },
{ 49,"PLU39" },
{ 50,"PLU40" },
{ 51,"PLU41" },
{ 52,"PLU42" },
{ 53,"PLU43" },
{ 54,"PLU44" },
{ 55,"PLU45" },
{ 56,"PLU46" },
{ 57,"PLU47" },
{ 58,"PLU48" },
{ 59,"PLU49" },
{ 60,"PLU50" },
{ 61,"修正" },
{ 62,"功能" },
{ 63,"乘.时" },
{ 64,"折扣" },
{ 65,"清除" },
{ 66,"确认" },
{ 67,"打印" },
{ 68,"+A" },
{ 69,"+B" },
{ 70,"+C" },
{ 71,"置零" },
{ 72,"去皮" },
{ 73,"功能2" }


        };
    }
}
