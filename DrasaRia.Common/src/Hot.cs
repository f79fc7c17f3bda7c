/*
 * Holds a 48-row, two-column key table and converts it to and from the flat byte array of
 * PackDef.KEY_TABLE_INFO, with row i's two entries at indexes 2i and 2i+1.
 */
using System;

namespace DrasaRia.Common
{
    /// <summary>
    /// 案件表格 与下位机表格数据对应
    /// </summary>
    public class Hot
    {
        /// <summary>
        /// 将案件表格转换为上位机使用的结构体 类 通讯时使用
        /// </summary>
        /// <returns>上位机结构体</returns>
        public PackDef.KEY_TABLE_INFO Convert2Struct()
        {
            PackDef.KEY_TABLE_INFO hot = new PackDef.KEY_TABLE_INFO();
            byte[] table = new byte[CGlobal.HOTCOUNT * 2];
            for (int i = 0; i < CGlobal.HOTCOUNT; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    // Row-major flattening: Table[3,1] goes to index 7. Convert.ToByte throws
                    // OverflowException for values outside 0 to 255.
                    table[i * 2 + j] = Convert.ToByte(Table[i, j]);
                }
            }
            hot.Table = table;
            return hot;
        }

        /// <summary>
        /// 将案件表格转换为上位机使用的类
        /// </summary>
        public void Convert2Class(ref PackDef.KEY_TABLE_INFO kEY_TABLE_INFO)
        {
            // Reads a fixed 48 rows, so the incoming Table must hold at least 96 bytes.
            for (int i = 0; i < 48; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    Table[i, j] = kEY_TABLE_INFO.Table[i * 2 + j];
                }
            }
        }
        /// <summary>
        /// 热键表
        /// </summary>
        public int[,] Table = new int[48, 2];
    }
}
