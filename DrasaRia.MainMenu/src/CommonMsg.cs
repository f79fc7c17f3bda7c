namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 提示框自动关闭的秒数, 以 (int) 传给 DrasaRiaMessageBox.ShowMsg
    /// </summary>
    public enum CommonMsg
    {
        售票提醒 = 10,
        售票失败 = 20
    }
}
