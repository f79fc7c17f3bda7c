using DrasaRia.Device;
using System;
using System.Collections.Generic;

namespace DrasaRia.Report
{
    /// <summary>
    /// 参数解析用模型.（输出键值对）
    /// </summary>
    [Serializable]
    public class RptParamParse
    {
        ///key值
        public string Key { get; set; }
        ///key对应的百分比
        public int Per { get; set; }
    }
    /// <summary>
    /// 参数解析Key模型
    /// </summary>
    [Serializable]
    public class RptParamParseKey
    {
        /// <summary>
        /// 行模板
        /// </summary>
        public string LineTemplate { get; set; }
        /// <summary>
        /// Column keys with their percentage share of the line, one entry per key.
        /// </summary>
        public List<RptParamParse> ListRptParam { get; set; }
        /// <summary>
        /// 设置字符大小的值
        /// </summary>
        public byte[] TextWH { get; set; }

        /// <summary>
        /// Font size 7 is the base size, and the size tables map it to a size byte of 0.
        /// </summary>
        public int LineFontSize { get; set; } = 7;
    }

    /// <summary>
    /// 参数解析文字模型
    /// Key不固定位数
    /// </summary>
    public class RptParamFontWordKey
    {
        /// <summary>
        /// 芯燁，臻立，光电
        /// </summary>
        private PrinterMode _printerMode;
        /// <summary>
        /// 每行打印的字号
        /// </summary>
        public int LineFontSize { get; set; } = 7;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="printerMode"></param>
        public RptParamFontWordKey(PrinterMode printerMode)
        {
            // The mode fixes which brand's size table GetTextWH uses, so it is set once and cannot
            // be changed afterwards.
            _printerMode = printerMode;
        }

        /// <summary>
        /// 模板数据
        /// </summary>
        public string TemplateData { get; set; }

        /// <summary>
        /// Builds a new three-byte size command from the current LineFontSize on each call, so
        /// changing the size later takes effect on the next call.
        /// </summary>
        public byte[] GetTextWH()
        {
            return MapCommonZl.GetTextWH(this._printerMode, this.LineFontSize);
        }
    }
}
