namespace DrasaRia.TControl
{
    /// <summary>
    /// 确认框的扩展内容（DrasaRiaMessageBox.ShowConfirmMsg 的 ExtContent）。
    /// </summary>
    public class MessageParam
    {
        /// <summary>在提示正文下方另行显示的文字。</summary>
        public string Content { get; set; }
    }
}
