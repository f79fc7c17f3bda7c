namespace DrasaRia.Common
{
    /// <summary>
    /// SysConfig.Skin values the screens compare as (int)SkinType: 2 the wine (diamond) skin, 3 the blue one.
    /// </summary>
    public enum SkinType
    {
        wine = 2,
        blue = 3
    }
}
