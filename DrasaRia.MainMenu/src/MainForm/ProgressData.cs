/*
 * Carries the title, subtitle, progress text and four sizes for a progress display as plain
 * auto-properties, with no checks or logic.
 */
namespace DrasaRia.MainMenu.MainForm
{
    internal class ProgressData
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 副标题
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 进度
        /// </summary>
        public string progress { get; set; }

        /// <summary>
        /// Sizes are plain ints, and nothing here limits their range.
        /// </summary>
        public int ProgressWidth { get; set; }
        public int ProgressHeight { get; set; }
        public int BodyWidth { get; set; }
        public int BodyHeight { get; set; }
    }
}
