using System.Windows.Forms;

namespace DrasaRia.Report
{
    /// <summary>
    /// 打印纸纸宽度
    /// </summary>
    public enum PaperWidth
    {
        /// <summary>
        /// 大价格小票
        /// </summary>
        Paper110mm = 110,
        /// <summary>
        /// 标准小票宽度
        /// </summary>
        Paper80mm = 80,
        /// <summary>
        /// 机械收银打印机
        /// </summary>
        Paper76mm = 76,
        /// <summary>
        /// 小钱箱用
        /// </summary>
        Paper58mm = 58
    }

    /// <summary>
    /// 打印机模式
    /// </summary>
    public enum PrinterMode
    {
        /// <summary>
        /// XY模式
        /// </summary>
        XY = 0,

        /// <summary>
        /// GB模式
        /// </summary>
        GB,

        /// <summary>
        /// RD模式
        /// </summary>
        RD,

        /// <summary>
        /// AB模式
        /// </summary>
        AB
    }

    /// <summary>
    /// 打印纸类型
    /// </summary>
    public enum ReportPaper
    {
        /// <summary>
        /// 二等分纸
        /// </summary>
        SecondPaper = 0,

        /// <summary>
        /// A4纸
        /// </summary>
        A4,

        /// <summary>
        /// 三等分纸
        /// </summary>
        ThreePaper,

        // The names of the paper setting (PFPrintPaper "A4", "A4Half", other), largest to
        // smallest like A4, 二等分, 三等分.
        A4Half = SecondPaper,
        A4HALF = SecondPaper,
        A5 = ThreePaper,
    }
}
