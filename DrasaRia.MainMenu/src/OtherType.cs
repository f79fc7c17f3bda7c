/*
 * AiCode is 0 and YunCloud is 1, by default enum numbering.
 */
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// AI激活/检测窗体的打开来源:AI识别码(AiCode)或云端(YunCloud).
    /// </summary>
    public enum OtherType
    {
        AiCode,
        YunCloud
    }
}
