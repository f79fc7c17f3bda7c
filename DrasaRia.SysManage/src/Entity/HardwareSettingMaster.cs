/*
 * Holds the till's hardware settings for the scale, LED display, cash box, customer screen and a
 * demagnetizer controller, mostly as raw strings and ints. Read-only members at the end turn those
 * raw values into enums and flags on each read. When a value is missing or does not parse, they
 * fall back to a fixed choice, so no derived member throws on bad input. Scale barcode rules and
 * decimal places sit alongside the link settings.
 */
using System;
using DrasaRia.Common;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 硬件设置（参数类型 HardwareSetting；电子秤、LED、消磁器取自配置文件）
    /// </summary>
    public class HardwareSettingMaster
    {
        /// <summary>
        /// 参数类型
        /// </summary>
        public string ParamType
        { get { return "HardwareSetting"; } }

        public string LastUpdateBy { get; set; }
        public bool LinkElecScale { get; set; }
        public string LinkElecBrand { get; set; }
        public string LinkElecScalePort { get; set; }
        /// <summary>
        /// The scale's baud rate is an int, but the LED and Xc controller keep their baud rates as
        /// strings, so those are not checked as numbers here.
        /// </summary>
        public int LinkElecScaleBaudRate { get; set; }
        public decimal LinkElecScaleXS { get; set; }
        public string LinkElecAccum { get; set; }
        public string LinkElecOpenWin { get; set; }
        public string LinkElecAutoConfirm { get; set; }
        public string LinkElecScaleTransType { get; set; }
        public int LinkElecTimeInterval { get; set; }
        public string LinkStableWeight { get; set; }
        public string LinkChannel { get; set; }
        public string LinkXcIsOpenDemagnetizing { get; set; }
        public string LinkXcControllerType { get; set; }
        public string LinkXcPort { get; set; }
        public string LinkXcBaudrate { get; set; }
        public string LinkXcConnectTime { get; set; }
        public string LinkXcScanDegen { get; set; }
        public string IsOpenLed { get; set; }
        public string LedBrand { get; set; }
        public string LedScalePort { get; set; }
        public string LedBaudRate { get; set; }
        public int LedStunt { get; set; }
        public int LedWidth { get; set; }
        public int Ledheight { get; set; }
        public int LedVelocity { get; set; }
        public bool LinkCashBox { get; set; }
        public string LinkCashBoxInst { get; set; }
        public string LinkCustScreenPort { get; set; }
        public bool LinkCustScreen { get; set; }
        public string LinkCashBoxType { get; set; }
        public int LinkCustScreenBaudRate { get; set; }
        public string LinkElecPrefixItem { get; set; }
        public string LinkElecBarRule { get; set; }
        public string LinkElecDiscount { get; set; }
        public string LinkUseBarCodeAmt { get; set; }
        public string Link18UseAmtQty { get; set; }
        public string Link18UsePriceQty { get; set; }
        public string LinkUseItemPrice { get; set; }
        /// <summary>
        /// Four int place counts for scale barcodes; each starts at 0 when nothing sets it.
        /// </summary>
        public int LinkElecJEPlace { get; set; }
        public int LinkElecZLPlace { get; set; }
        public int LinkElecJEPlaceS { get; set; }
        public int LinkElecZLPlaceS { get; set; }
        public string LinkDownSpecialPrice { get; set; }
        // "0" as for a missing row: without HardwareSetting rows (a fresh store) the till reads it when an item is added.
        public string LinkElecIsRGW { get; set; } = "0";
        public string LinkUsePcsDecimal { get; set; }
        public string LinkElecNsPrice { get; set; }
        public string LinkElecCustPrice { get; set; }
        public int LinkElecPrcRound { get; set; }
        public int LinkElecJeMult { get; set; }

        public string TakeUnitName { get; set; }
        public string DisplayUnit { get; set; }

        // 以下由上面的设置值得出
        public ElecBrandType BrandType
        { get { ElecBrandType t; return Enum.TryParse(LinkElecBrand, true, out t) ? t : ElecBrandType.None; } }
        // LinkChannel is a LinkChannelType value ("2", COM, as WinPageElecSetting saves it); the scale pages that save
        // none (FrmElecSetting, FrmGuideElec) take a serial port, so none is COM.
        public LinkChannelType ChannelType
        { get { LinkChannelType t; return Enum.TryParse(LinkChannel, true, out t) ? t : LinkChannelType.COM; } }
        /// <summary>
        /// BrandType, ChannelType and this member use Enum.TryParse with ignoreCase, which matches
        /// member names in any case and also accepts plain numbers. An undefined number still
        /// parses. Null, empty or an unknown name falls back to None, COM and Auto respectively.
        /// </summary>
        public TransType TransType
        { get { TransType t; return Enum.TryParse(LinkElecScaleTransType, true, out t) ? t : TransType.Auto; } }
        /// <summary>
        /// The four Y flags compare with exact case. Only "Y" selects Open, StableOK, Continu or
        /// Auto, so "y", "1" and null all select the other member.
        /// </summary>
        public ElecOpenWin OpenWin
        { get { return LinkElecOpenWin == "Y" ? ElecOpenWin.Open : ElecOpenWin.Close; } }
        public StableWeight StableType
        { get { return LinkStableWeight == "Y" ? StableWeight.StableOK : StableWeight.StableNo; } }
        public ElecAccum Accum
        { get { return LinkElecAccum == "Y" ? ElecAccum.Continu : ElecAccum.Nomal; } }
        public ElecAutoConfirm AutoConfirm
        { get { return LinkElecAutoConfirm == "Y" ? ElecAutoConfirm.Auto : ElecAutoConfirm.Manual; } }
        /// <summary>
        /// These flags need exactly "1"; "Y", "true" and null all read as false, unlike the Y-based
        /// members above.
        /// </summary>
        public bool UsePcsDecimal { get { return LinkUsePcsDecimal == "1"; } }
        public bool IsUseBarAmt { get { return LinkUseBarCodeAmt == "1"; } }
        public bool IsUseAmtQty { get { return Link18UseAmtQty == "1"; } }
        public bool IsUsePriceQty { get { return Link18UsePriceQty == "1"; } }
        public bool IsUseItemPrice { get { return LinkUseItemPrice == "1"; } }
        public bool IsElecNsPrice { get { return LinkElecNsPrice == "1"; } }
        public bool IsElecCustPrice { get { return LinkElecCustPrice == "1"; } }
        public bool OpenDemagnetizing { get { return LinkXcIsOpenDemagnetizing == "1"; } }
        public bool OpenXcScanDegen { get { return LinkXcScanDegen == "1"; } }
    }
}
