namespace DrasaRia.Common
{
    /// <summary>
    /// Section names of POS.INI, passed to INIFile as they are.
    /// </summary>
    public static class INIPath
    {
        public const string POS = "POS";
    }
}
