namespace DrasaRia.Device
{
    /// <summary>
    /// Scale display modes. The values 0x30 to 0x34 are the ASCII digits '0' to '4'.
    /// </summary>
    public enum ShowType
    {
        ALLDARK = 0x30,
        UNIT = 0x31,
        TOTAL = 0x32,
        PAY = 0x33,
        CHANGE = 0x34,
        UnKnown = 0x00,
        // Other names the callers use, by what they show: the unit price, the total, the amount
        // to pay, the change.
        单价 = UNIT,
        Price = UNIT,
        Prices = UNIT,
        PriceShow = UNIT,
        Cash = UNIT,
        ShopNameAndPrice = UNIT,
        SHOW_BY_SALES_PRICE = UNIT,
        Wallet_ShowPrice = UNIT,
        Total = TOTAL,
        TotalShow = TOTAL,
        TotalConsumption = TOTAL,
        SinglePricePurchaseTotal = TOTAL,
        SHOW_BY_SALES_TTLAMT = TOTAL,
        Wallet_ShowPriceOrTotal = TOTAL,
        应付金额 = TOTAL,
        Payment = PAY,
        等待用户支付 = PAY,
        Pay = CHANGE,
        Backup = CHANGE,
        YSZREND = CHANGE,
        Type17 = CHANGE,
    }

}
