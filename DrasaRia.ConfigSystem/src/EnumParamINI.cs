namespace DrasaRia.ConfigSystem
{
    /// <summary>
    /// Values of the INI parameters, named as the pay codes they stand for.
    /// </summary>
    public class EnumParamINI
    {
        /// <summary>
        /// Pay codes that the cash-voice setting picks out: RB cash, YHJ coupon, GWK shopping card.
        /// </summary>
        public enum XJPayVoiceType
        {
            RB,
            YHJ,
            GWK
        }
    }
}
