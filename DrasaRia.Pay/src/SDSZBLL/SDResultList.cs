/*
 * On and off switches for API logging and automatic template updates, with off as 0 and on as 1.
 */
namespace DrasaRia.Pay.SDSZBLL
{
    public enum EnApiLog
    {
        SD_API_E_LOG_OFF = 0,
        SD_API_E_LOG_ON = 1
    }

    public enum EnApiAutoUpdTmplenAutoUpdateTmpl
    {
        SD_API_E_AUTOUPD_OFF = 0,
        SD_API_E_AUTOUPD_ON = 1
    }
}
