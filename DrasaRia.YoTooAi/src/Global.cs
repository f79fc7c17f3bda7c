namespace DrasaRia
{
    /// <summary>
    /// State shared by the screens: IsAct tells whether the AI recognition engine started by the
    /// main screen reported itself activated.
    /// </summary>
    public static class Global
    {
        public static bool IsAct { get; set; }
    }
}
