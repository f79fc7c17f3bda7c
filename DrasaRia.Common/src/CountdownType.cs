/*
 * Countdown choices; each value is its position from 0, not its seconds.
 */
namespace DrasaRia.Common
{
    public enum CountdownType
    {
        Zero150 = 0,//150秒
        Two180 =1,//180秒
        Three240 = 2,//240
        Four300 = 3,//300
        Five500 = 4,//500
    }
}
