/*
 * Holds seven int settings, one per data area of the device, and packs each into a byte of
 * PackDef.INITIALIZE for sending.
 */
using System;

namespace DrasaRia.Common
{
    /// <summary>
    /// 初始化下位机
    /// </summary>
    public class Init
    {
        /// <summary>
        /// The properties are plain pass-throughs to these fields; no range is enforced when they
        /// are set.
        /// </summary>
        private int time;
        private int sysConfig;
        private int hot;
        private int tab;
        private int plu;
        private int pluSample;
        private int record;
        /// <summary>
        /// 下位机时间
        /// </summary>
        public int Time
        {
            get { return time; }
            set { time = value; }
        }
        /// <summary>
        /// 初始化设置
        /// </summary>
        public int SysConfig
        {
            get { return sysConfig; }
            set { sysConfig = value; }
        }
        /// <summary>
        /// 热键表
        /// </summary>
        public int Hot
        {
            get { return hot; }
            set { hot = value; }
        }
        /// <summary>
        /// 表格数据
        /// </summary>
        public int Tab
        {
            get { return tab; }
            set { tab = value; }
        }
        /// <summary>
        /// 商品数据
        /// </summary>
        public int Plu
        {
            get { return plu; }
            set { plu = value; }
        }
        /// <summary>
        /// 商品附加数据
        /// </summary>
        public int PluSample
        {
            get { return pluSample; }
            set { pluSample = value; }
        }
        /// <summary>
        /// 商品交易数据
        /// </summary>
        public int Record
        {
            get { return record; }
            set { record = value; }
        }

        /// <summary>
        /// 将类转换为结构体
        /// </summary>
        /// <returns>结构体</returns>
        public PackDef.INITIALIZE Convert2Struct()
        {
            // Each value is masked to its low byte before Convert.ToByte, so the conversion cannot
            // overflow: 0x1FF becomes 0xFF and -1 becomes 255. Only the low 8 bits reach the
            // device, so values above 255 lose their upper bits without any error.
            return new PackDef.INITIALIZE
            {
                DateTime = Convert.ToByte(time & 0xFF),
                SystemConfig = Convert.ToByte(sysConfig & 0xFF),
                PLUKey = Convert.ToByte(hot & 0xFF),
                Table = Convert.ToByte(tab & 0xFF),
                PLU = Convert.ToByte(plu & 0xFF),
                PLUS = Convert.ToByte(pluSample & 0xFF),
                Record = Convert.ToByte(record & 0xFF)
            };
        }
    }
}
