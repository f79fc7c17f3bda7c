namespace DrasaRia.MainMenu
{
    // 操作日志类型: the values are the operateType codes of DailyOperateLog.SaveOpeLog
    public enum OptLogType
    {
        DeleteSale = 1,
        UpdateSale = 3,
        CancelSale = 7,
        PriceChange = 9,
        GetOrderDet = 14,
    }
}
