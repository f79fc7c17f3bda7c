namespace DrasaRia
{
    /// <summary>
    /// Seconds after which DrasaRiaMessageBox.ShowMsg closes a message of this kind; 0 keeps it
    /// open until the user closes it.
    /// </summary>
    public enum CommonMsg
    {
        售票失败 = 0,
        售票提醒 = 5
    }
}
