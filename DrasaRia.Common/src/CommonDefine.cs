namespace DrasaRia.Common
{
    public static class CommonDefine
    {
        /// <summary>
        /// Section of Config/POS.INI that holds the POS settings (INIType keys).
        /// </summary>
        public const string PosHelperIniSectionName = "POS";
    }
}
