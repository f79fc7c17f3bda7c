using System.Drawing;

namespace DrasaRia.Report
{
    /// <summary>
    /// 打印字型大小
    /// </summary>
    public enum FontSize
    {
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8,
        Nine = 9,
        Large = 10,
        Eleven = 11,
        Twelve = 12,
        Thirteen = 13,
        Fourteen = 14,
        Fifteen = 15,
        Sixteen = 16,
        Seventeen = 17,
        Eighteen = 18,
        Nineteen = 19,
        Twenty = 20
    }

    /// <summary>
    /// 打印接口
    /// </summary>
    public interface IPrinter
    {
        /// <summary>
        /// 打印文字
        /// </summary>
        /// <param name="content"></param>
        /// <param name="fontSize"></param>
        void PrintText(string content, FontSize fontSize = FontSize.Nine, StringAlignment stringAlignment = StringAlignment.Near, float x = 1.0f, float width = 0f);

        /// <summary>
        /// 打印图片
        /// </summary>
        /// <param name="image"></param>
        void PrintImage(System.Drawing.Image image, StringAlignment stringAlignment = StringAlignment.Near);

        /// <summary>
        /// 打印分隔线
        /// </summary>
        /// <param name="fontSize"></param>
        void PrintLine(FontSize fontSize = FontSize.Nine);

        /// <summary>
        /// Moves on to the next printed row.
        /// </summary>
        void NewRow();

        /// <summary>
        /// 打印结束
        /// </summary>
        void Finish();
    }
}
