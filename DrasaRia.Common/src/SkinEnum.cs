namespace DrasaRia.Common
{
    /// <summary>
    /// SysConfig.Skin values that screens compare with the int Skin directly: 2 the diamond skin, 3 the blue one.
    /// </summary>
    public static class SkinEnum
    {
        public const int White_Cizuan = 2;
        public const int Blue = 3;
    }
}
