namespace DrasaRia.Common
{
    /// <summary>
    /// Section names of POS.INI; INIFile takes the member name as the section.
    /// </summary>
    public enum INISection
    {
        POS
    }
}
