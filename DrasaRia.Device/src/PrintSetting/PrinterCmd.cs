using System.Windows.Forms;

namespace DrasaRia.Device.PrintSetting
{
   /// <summary>
   /// Holds receipt printer commands as configurable strings, one setting per field, separate from
   /// the fixed byte commands in the Printer namespace.
   /// </summary>
   public class PrinterCmd
    {
        /// <summary>
        /// 走纸
        /// </summary>
        public string RollCmd { get; set; }
        /// <summary>
        /// 走纸参数
        /// </summary>
        public string RollP1 { get; set; }
        /// <summary>
        /// 走纸参数
        /// </summary>
        public string RollP2 { get; set; }
        /// <summary>
        /// 切纸
        /// </summary>
        public string CutCmd { get; set; }
        /// <summary>
        /// 切纸参数
        /// </summary>
        public string CutP { get; set; }
        /// <summary>
        /// 加粗
        /// </summary>
        public string BoldCmd { get; set; }
        /// <summary>
        /// 字号设置
        /// </summary>
        public string ZoomCmd { get; set; }
        /// <summary>
        /// 字号设置参数
        /// </summary>
        public string ZoomP1 { get; set; }
        /// <summary>
        /// 字号设置参数
        /// </summary>
        public string ZoomP2 { get; set; }
        /// <summary>
        /// 字号设置参数
        /// </summary>
        public string ZoomP3 { get; set; }
        /// <summary>
        /// 对齐
        /// </summary>
        public string Align { get; set; }
        /// <summary>
        /// 提示音
        /// </summary>
        public string BeepCmd { get; set; }
    }
}
