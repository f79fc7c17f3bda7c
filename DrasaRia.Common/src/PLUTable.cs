/*
 * Holds the PLU hotkey map as UInt16 values and copies it to and from PackDef.KEY_PLU_INFO for
 * communication.
 */
using System;

namespace DrasaRia.Common
{
    /// <summary>
    /// PLU热键
    /// </summary>
    public  class PLUTable
    {
        /// <summary>
        /// PLU数组 数据类型转换为下位机结构体 用于通信
        /// </summary>
        public PackDef.KEY_PLU_INFO Convert2Struct()
        {
            PackDef.KEY_PLU_INFO key_PLU = new PackDef.KEY_PLU_INFO();
            UInt16[] table = new UInt16[CGlobal.PLUTABLECOUNT];
            // Both directions copy CGlobal.PLUTABLECOUNT entries, so that count must not exceed
            // the 50 entries of Table or of the array being read.
            for (int i = 0; i < CGlobal.PLUTABLECOUNT; i++)
            {
                table[i] = Convert.ToUInt16(Table[i]);
            }
            key_PLU.PLUKeyMap = table;
            return key_PLU;
        }

        /// <summary>
        /// 从下位机获取数据并且更新Table的值
        /// </summary>
        /// <param name="kEY_PLU_INFO">下位机数据</param>
        public void Convert2Class(ref PackDef.KEY_PLU_INFO kEY_PLU_INFO)
        {
            for (int i = 0; i < CGlobal.PLUTABLECOUNT; i++)
            {
                Table[i] = (kEY_PLU_INFO.PLUKeyMap[i]);
            }
        }
        public UInt16[] Table = new UInt16[50];

    }
}
