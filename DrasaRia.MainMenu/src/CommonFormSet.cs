using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using FrmHelper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using static DrasaRia.BaseForm;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Instance members (the weight buffer, the coupon lists and the coupon rule fields) belong to
    /// the one object from GetInstance, and everything else is static. Because the constructor is
    /// private and GetInstance creates a single object, the GetInstance().lstCoupons that CouponTip
    /// reads and the lstCoupons that CalcCouponByUsed and AddCoupon change are the same list.
    /// </summary>
    public class CommonFormSet
    {
        /// <summary>
        /// Access rights for OpenProcessToken and the enabled attribute for AdjustTokenPrivileges,
        /// used by DoExitWin to switch on the shutdown privilege named by SE_SHUTDOWN_NAME on this
        /// process's token.
        /// </summary>
        internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const int TOKEN_QUERY = 0x00000008;
        internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
        /// <summary>
        /// ExitWindowsEx action flags. The public power methods combine exactly one action with
        /// EWX_FORCE and pass the result to DoExitWin.
        /// </summary>
        internal const int EWX_LOGOFF = 0x00000000;
        internal const int EWX_SHUTDOWN = 0x00000001;
        internal const int EWX_REBOOT = 0x00000002;
        internal const int EWX_FORCE = 0x00000004;
        internal const int EWX_POWEROFF = 0x00000008;
        internal const int EWX_FORCEIFHUNG = 0x00000010;
        /// <summary>
        /// Hooks an existing control's window procedure once SetScrollBar assigns its handle.
        /// m_Horz goes to ShowScrollBar as the bar selector and m_Show as the show flag, where
        /// nonzero shows, whatever the field descriptions above say.
        /// </summary>
        public class ScrollBar : NativeWindow
        {
            /// <summary>
            /// 是否显示水平滚动条 1：显示 0：隐藏
            /// </summary>
            private int m_Horz;
            /// <summary>
            /// 是否显示垂直滚动条 1：显示 0：隐藏
            /// </summary>
            private int m_Show;

            /// <summary>
            /// 构造
            /// </summary>
            /// <param name="p_Horz"></param>
            /// <param name="p_Show"></param>
            public ScrollBar(int p_Horz, int p_Show)
            {
                this.m_Horz = p_Horz;
                this.m_Show = p_Show;
            }

            /// <summary>
            /// Called for every message the hooked window receives, so the scrollbar state is
            /// reasserted continually, not just once when the hook is attached.
            /// </summary>
            protected override void WndProc(ref Message m_Msg)
            {
                // Reapplied before default handling, so the control cannot bring the bar back
                // (user32 is there on Windows only).
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    CommonFormSet.ShowScrollBar(m_Msg.HWnd, this.m_Horz, this.m_Show);
                }
                // The message must still reach the default procedure; dropping this call would
                // stop the control painting and handling input altogether.
                base.WndProc(ref m_Msg);
            }
        }

        /// <summary>
        /// Packed layout matching the single-privilege token structure passed to
        /// AdjustTokenPrivileges.
        /// </summary>
        [StructLayoutAttribute(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            /// <summary>
            /// Number of privilege entries in the structure. DoExitWin sets 1, matching the single
            /// Luid and Attr pair that follows it.
            /// </summary>
            public int Count;
            /// <summary>
            /// Locally unique identifier of the privilege, filled in by LookupPrivilegeValue from
            /// the privilege name.
            /// </summary>
            public long Luid;
            /// <summary>
            /// Privilege attributes; SE_PRIVILEGE_ENABLED switches the privilege on when the
            /// structure is passed to AdjustTokenPrivileges.
            /// </summary>
            public int Attr;
        }
        /// <summary>
        /// Set on the first GetInstance call and never replaced, so the weight buffer and coupon
        /// lists it holds persist for the whole process.
        /// </summary>
        private static CommonFormSet instance;
        #region 颜色定义
        /// <summary>
        /// Public, static and writable, so any form reads the header colour for the current skin
        /// from here, and a change made by one form is seen by all.
        /// </summary>
        public static Color GreenHeadBackColor = Color.FromArgb(103, 181, 70);//浅绿
        public static Color CiZuanHeadBackColor = Color.FromArgb(133, 80, 38);//瓷砖
        public static Color BlueHeadBackColor = Color.FromArgb(0, 153, 203);//浅蓝背景色
        #endregion
        /// <summary>
        /// Win32 ShowScrollBar: hWnd is the control, bar selects the scrollbar and show is treated
        /// as a boolean. ScrollBar.WndProc does not check the return value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowScrollBar", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int ShowScrollBar(System.IntPtr hWnd, int bar, int show);

        /// <summary>
        /// 称重数据记录
        /// </summary>
        public List<string> LstWeight { get; set; } = new List<string>();

        /// <summary>
        /// 存放小于2kg的重量
        /// </summary>
        public string PreviousWeight { get; set; }

        private readonly object CloseObj = new object();

        /// <summary>
        /// Private so the only instance is the one GetInstance creates.
        /// </summary>
        private CommonFormSet() { }

        /// <summary>
        /// Lazy and not locked, so the first call is expected on the UI thread.
        /// </summary>
        public static CommonFormSet GetInstance()
        {
            if (instance == null)
            {
                instance = new CommonFormSet();
            }
            return instance;
        }
        /// <summary>
        /// 获取打印灰度照片
        /// </summary>
        /// <param name="AllowPrint"></param>
        public static void GetPrintPicture(bool AllowPrint, string StaffCode, ref Image img, bool isInit)
        {
            string strLog = "";
            // AllowPrint is the printing state before the call. Outside initialisation the call
            // flips it: true writes IsPrint "0" and returns the no-print icon, false writes "1"
            // and returns the print icon. During initialisation nothing is written and the icon
            // just reflects the stored state.
            if (AllowPrint)
            {
                if (!isInit)
                {
                    try
                    {
                        // The INI write comes before the icon changes, so a failed write leaves
                        // img as it was and returns after logging and showing a message.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrint.ToString(), "0");
                    }
                    catch
                    {
                        TLog.Log.SaveLogByBusiness(string.Format("关闭打印失败 操作人员:{0}", StaffCode));
                        DrasaRiaMessageBox.ShowMsg("关闭打印失败");
                        return;
                    }
                    img = null;
                    // Skins 2 and 3 have their own no-print icons; any other skin value uses the
                    // default no-print icon.
                    if (SysConfig.GetInstance().Skin == 2)
                    {
                        img = ResourceMain.main_noprint_cizuan;
                    }
                    else if (SysConfig.GetInstance().Skin == 3)
                    {
                        img = ResourceMain.main_noprint_blue;
                    }
                    else
                    {
                        img = ResourceMain.main_noprint;
                    }
                    strLog = string.Format("关闭打印 操作人员:{0}", StaffCode);
                }
                else
                {
                    // The printing-on icon is the same for every skin.
                    img = ResourceMain.main_print;
                    strLog = string.Format("初始化从INI文件读取上一次写入POS.INI文件值，开启打印 操作人员:{0}", StaffCode);
                }
                TLog.Log.SaveLogByBusiness(strLog);
            }
            else
            {
                if (isInit)
                {
                    // Same skin choice as the switch-off branch above, but nothing is written to
                    // the INI file.
                    img = null;
                    if (SysConfig.GetInstance().Skin == 2)
                    {
                        img = ResourceMain.main_noprint_cizuan;
                    }
                    else if (SysConfig.GetInstance().Skin == 3)
                    {
                        img = ResourceMain.main_noprint_blue;
                    }
                    else
                    {
                        img = ResourceMain.main_noprint;
                    }
                    strLog = string.Format("初始化从INI文件读取上一次写入POS.INI文件值，关闭打印 操作人员:{0}", StaffCode);
                }
                else
                {
                    try
                    {
                        // Printing is switched on by writing "1"; as above, a failed write leaves
                        // img untouched and stops before logging the change.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrint.ToString(), "1");
                    }
                    catch
                    {
                        TLog.Log.SaveLogByBusiness(string.Format("打开打印失败 操作人员:{0}", StaffCode));
                        DrasaRiaMessageBox.ShowMsg("打开打印失败");
                        return;
                    }
                    img = ResourceMain.main_print;
                }
                TLog.Log.SaveLogByBusiness(string.Format("打开打印 操作人员:{0}", StaffCode));
            }
        }
        /// <summary>
        /// 获取打印灰度照片
        /// </summary>
        /// <param name="AllowPrint"></param>
        public static void GetPrintPicByParam(bool AllowPrint, ref Image img)
        {
            img = null;
            if (!AllowPrint)
            {
                if (SysConfig.GetInstance().TradeType != TradeTypeEnum.wx)
                {
                    if (SysConfig.GetInstance().Skin == 2)
                    {
                        img = ResourceMain.main_noprint_cizuan;
                    }
                    else if (SysConfig.GetInstance().Skin == 3)
                    {
                        img = ResourceMain.main_noprint_blue;
                    }
                    else
                    {
                        img = ResourceMain.main_noprint;
                    }
                }
                else
                {
                    img= ResourceMain.main_noprint;
                }
            }
            else
            {
                if (SysConfig.GetInstance().TradeType != TradeTypeEnum.wx)
                {
                    img = ResourceMain.main_print;
                }
                else
                {
                    img = ResourceMain.main_print;
                }
            }
        }

        /// <summary>
        /// Static event, so each subscriber stays referenced, and therefore alive, until it removes
        /// its handler. RefreshParamBySet raises it.
        /// </summary>
        public static event RefreshParamSetEventHandler RefreshParamSet;

        /// <summary>
        /// Builds the single-entry dictionary that RefreshParamBySet hands to subscribers, using
        /// EnumTypeComparer as the key comparer.
        /// </summary>
        public static Dictionary<Authorize, TransferParam> GetParamBySet(Authorize authorize, TransferParam e)
        {
            return new Dictionary<Authorize, TransferParam>(new EnumTypeComparer()) { { authorize, e } };
        }

        /// <summary>
        /// 金额/数量输入框: digits, one point and backspace pass; Enter clicks okButton.
        /// </summary>
        public static void AmountKeyPress(TextBox txt, KeyPressEventArgs e, Button okButton)
        {
            // Enter is consumed so the text box does nothing with it, and the OK button passed in
            // is clicked instead, as if pressed by the user.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                okButton.PerformClick();
                return;
            }
            // Backspace and the digits 0 to 9 pass through untouched; no limit is placed on length
            // or on the number of decimal places.
            if (e.KeyChar == '\b' || (e.KeyChar >= '0' && e.KeyChar <= '9'))
            {
                return;
            }
            // Any other key is blocked except '.', which passes only if the text without the
            // current selection has no point. For example, with all of "12.5" selected, '.' is
            // allowed because typing replaces the selection; with nothing selected it is refused.
            e.Handled = e.KeyChar != '.' || txt.Text.Remove(txt.SelectionStart, txt.SelectionLength).Contains(".");
        }

        public static void RefreshParamBySet(object sender, Dictionary<Authorize, TransferParam> keyValues)
        {
            // Subscribers run synchronously on the caller's thread, in subscription order; the
            // null check covers the case where no form has subscribed.
            if (RefreshParamSet != null)
            {
                RefreshParamSet(sender, keyValues);
            }
        }

        /// <summary>
        /// 根据界面设置行列数取每页数量 fs:行数*列数 其它:行数*列数-1
        /// </summary>
        /// <returns></returns>
        public static int GetPageSize(string vType)
        {
            // Defaults of 5 columns by 3 rows stand when no configured grid exists.
            int result = 0;
            int shopItemColumnCount = 5;
            int shopItemRowCount = 3;
            int nwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int nheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            // The configured grid replaces the defaults only when a column count is set. In that
            // case the row count is taken as configured, even zero.
            shopItemColumnCount = SysConfig.GetInstance().G_uiConfig != null && SysConfig.GetInstance().G_uiConfig.UIItemColumnCount > 0 ? SysConfig.GetInstance().G_uiConfig.UIItemColumnCount : shopItemColumnCount;
            shopItemRowCount = SysConfig.GetInstance().G_uiConfig != null && SysConfig.GetInstance().G_uiConfig.UIItemColumnCount > 0 ? SysConfig.GetInstance().G_uiConfig.UIItemRowCount : shopItemRowCount;
            // Caps by style at 1920 pixels or wider: Mid 4×4, Min 5×4, Max 6×2. At this width they
            // apply whatever OpenRCNoGuding holds.
            if (nwidth >= 1920)
            {
                // GetUcItemStyle reads G_uiConfig.UcMsStyle on each call; any value other than
                // "Mid" or "Max" counts as Min.
                if (GetUcItemStyle() == UcItemStyle.Mid)
                {
                    if (shopItemColumnCount > 4)//最大四列
                    {
                        shopItemColumnCount = 4;
                    }
                    if (shopItemRowCount > 4)//最大四行
                    {
                        shopItemRowCount = 4;
                    }
                }
                else if (GetUcItemStyle() == UcItemStyle.Min)
                {
                    if (shopItemColumnCount > 5)//最大五列
                    {
                        shopItemColumnCount = 5;
                    }
                    if (shopItemRowCount > 4)//最大四行
                    {
                        shopItemRowCount = 4;
                    }
                }
                else
                {
                    if (shopItemColumnCount > 6)//最大六列
                    {
                        shopItemColumnCount = 6;
                    }
                    if (shopItemRowCount > 2)//最大二行
                    {
                        shopItemRowCount = 2;
                    }
                }
            }
            else
            {
                // Caps below 1920 width are Mid 4×3, Min 5×2, Max 6×1. For example, at 1366 wide
                // in Min style a configured 6×3 becomes 5×2, giving 10 items for "fs" and 9 for
                // other pages.
                if (GetUcItemStyle() == UcItemStyle.Mid)
                {
                    // Below 1920 width the caps apply only when OpenRCNoGuding is not "1". With it
                    // set, the configured grid is used uncapped.
                    if (SysConfig.GetInstance().SysINIData.OpenRCNoGuding != "1")
                    {
                        if (shopItemColumnCount > 4)//最大四列
                        {
                            shopItemColumnCount = 4;
                        }
                        if (shopItemRowCount > 3)//最大三行
                        {
                            shopItemRowCount = 3;
                        }
                    }
                }
                else if (GetUcItemStyle() == UcItemStyle.Min)
                {
                    if (SysConfig.GetInstance().SysINIData.OpenRCNoGuding != "1")
                    {
                        if (shopItemColumnCount > 5)//最大五列
                        {
                            shopItemColumnCount = 5;
                        }
                        if (shopItemRowCount > 2)//最大二行
                        {
                            shopItemRowCount = 2;
                        }
                    }
                }
                else
                {
                    if (SysConfig.GetInstance().SysINIData.OpenRCNoGuding != "1")
                    {
                        if (shopItemColumnCount > 6)//最大6列
                        {
                            shopItemColumnCount = 6;

                        }
                        if (shopItemRowCount > 1)//最大1行
                        {
                            shopItemRowCount = 1;

                        }
                    }
                }
            }
            // The "fs" match is exact and case-sensitive; any other text, null included, takes the
            // one-less branch.
            if (vType == "fs")
            {
                result = shopItemColumnCount * shopItemRowCount;
            }
            else
            {
                // Pages other than "fs" hold one slot fewer, so a 5×3 grid gives 14 items.
                result = shopItemColumnCount * shopItemRowCount - 1;
            }
            // A configured row count of zero gives 0 for "fs" and -1 for other page types.
            return result;
        }

        /// <summary>
        /// 根据界面设置行列数 取行和列 一行数或者列数 键盘
        /// </summary>
        public static void GetScreenSizeKeyboard(ref int nColumnCount, ref int nRowCount, UcItemStyle controlStyle)
        {
            int nwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int nheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            // Unlike GetPageSize, the values passed in are the fallback when no grid is
            // configured, and the style comes from the caller instead of GetUcItemStyle.
            nColumnCount = SysConfig.GetInstance().G_uiConfig != null && SysConfig.GetInstance().G_uiConfig.UIItemColumnCount > 0 ? SysConfig.GetInstance().G_uiConfig.UIItemColumnCount : nColumnCount;
            nRowCount = SysConfig.GetInstance().G_uiConfig != null && SysConfig.GetInstance().G_uiConfig.UIItemColumnCount > 0 ? SysConfig.GetInstance().G_uiConfig.UIItemRowCount : nRowCount;
            // The caps that follow match GetPageSize case for case, including the OpenRCNoGuding
            // exemption below 1920 width.
            if (nwidth >= 1920)
            {
                if (controlStyle == UcItemStyle.Mid)
                {
                    if (nColumnCount > 4)//最大四列
                    {
                        nColumnCount = 4;
                    }
                    if (nRowCount > 4)//最大四行
                    {
                        nRowCount = 4;
                    }
                }
                else if (controlStyle == UcItemStyle.Min)
                {
                    if (nColumnCount > 5)//最大五列
                    {
                        nColumnCount = 5;
                    }
                    if (nRowCount > 4)//最大四行
                    {
                        nRowCount = 4;
                    }
                }
                else
                {
                    if (nColumnCount > 6)//最大六列
                    {
                        nColumnCount = 6;
                    }
                    if (nRowCount > 2)//最大二行
                    {
                        nRowCount = 2;
                    }
                }
            }
            else
            {
                if (controlStyle == UcItemStyle.Mid)
                {
                    if (SysConfig.GetInstance().SysINIData.OpenRCNoGuding != "1")
                    {
                        if (nColumnCount > 4)//最大四列
                        {
                            nColumnCount = 4;
                        }
                        if (nRowCount > 3)//最大三行
                        {
                            nRowCount = 3;
                        }
                    }
                }
                else if (controlStyle == UcItemStyle.Min)
                {
                    if (SysConfig.GetInstance().SysINIData.OpenRCNoGuding != "1")
                    {
                        if (nColumnCount > 5)//最大五列
                        {
                            nColumnCount = 5;
                        }
                        if (nRowCount > 2)//最大二行
                        {
                            nRowCount = 2;
                        }
                    }
                }
                else
                {
                    if (SysConfig.GetInstance().SysINIData.OpenRCNoGuding != "1")
                    {
                        if (nColumnCount > 6)//最大6列
                        {
                            nColumnCount = 6;
                        }
                        if (nRowCount > 1)//最大1行
                        {
                            nRowCount = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取商品控件样式
        /// </summary>
        /// <returns></returns>
        public static UcItemStyle GetUcItemStyle()
        {
            // G_uiConfig is dereferenced without a check here, so it must be loaded before any
            // layout code calls this.
            string uiItemStyle = SysConfig.GetInstance().G_uiConfig.UcMsStyle;
            UcItemStyle result = UcItemStyle.Min;
            // Only the exact, case-sensitive strings "Max" and "Mid" select those styles; null,
            // empty or any other text gives Min.
            if (!string.IsNullOrEmpty(uiItemStyle) && uiItemStyle.Equals("Max"))
            {
                result = UcItemStyle.Max;
            }
            else if (!string.IsNullOrEmpty(uiItemStyle) && uiItemStyle.Equals("Mid"))
            {
                result = UcItemStyle.Mid;
            }
            return result;
        }

        /// <summary>
        /// 根据屏幕分辨率计算UCitenStyle样式的行列数
        /// </summary>
        /// <param name="nColumnCount">一行个数</param>
        /// <param name="nRowCount">一列个数</param>
        /// <param name="controlStyle">控件样式</param>
        public static void GetScreenSize(ref int nColumnCount, ref int nRowCount, UcItemStyle controlStyle)
        {
            int nwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int nheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            // Widths between 1600 and 1680 fall through to the 4-column default.
            if (nwidth >= 1366 && nwidth < 1400)
            {
                if (controlStyle == UcItemStyle.Mid)
                {
                    nColumnCount = 4; nRowCount = 5;
                }
                else
                {
                    nColumnCount = 5; nRowCount = 3;
                }
            }
            else if (nwidth >= 1400 && nwidth < 1440)
            {
                if (controlStyle == UcItemStyle.Mid)
                {
                    nColumnCount = 4; nRowCount = 8;
                }
                else
                {
                    nColumnCount = 5; nRowCount = 4;
                }
            }
            else if (nwidth >= 1440 && nwidth <= 1600)
            {
                if (controlStyle == UcItemStyle.Mid)
                {
                    nColumnCount = 4; nRowCount = 7;
                }
                else
                {
                    // At exactly 1440 pixels the non-Mid grid keeps five columns; from 1441 to
                    // 1600 it widens to six.
                    if (nwidth == 1440)
                    {
                        nColumnCount = 5; nRowCount = 3;
                    }
                    else
                    {
                        nColumnCount = 6; nRowCount = 3;
                    }
                }
            }
            else if (nwidth >= 1680 && nwidth < 1920)
            {
                if (controlStyle == UcItemStyle.Mid)
                {
                    nColumnCount = 4; nRowCount = 8;
                }
                else
                {
                    nColumnCount = 6; nRowCount = 4;
                }
            }
            else if (nwidth >= 1920)
            {
                if (controlStyle == UcItemStyle.Mid)
                {
                    nColumnCount = 5; nRowCount = 8;
                }
                else
                {
                    nColumnCount = 7; nRowCount = 4;
                }
            }
            else
            {
                // Widths below 1366 also land here.
                nColumnCount = 4;
                nRowCount = controlStyle == UcItemStyle.Mid ? 5 : 3;
            }

            // A configured grid, when present, overrides the resolution table.
            nColumnCount = SysConfig.GetInstance().G_uiConfig != null && SysConfig.GetInstance().G_uiConfig.UIItemColumnCount > 0 ? SysConfig.GetInstance().G_uiConfig.UIItemColumnCount : nColumnCount;
            // No caps are applied after the override, unlike GetPageSize and
            // GetScreenSizeKeyboard, so a configured grid is used as it stands.
            nRowCount = SysConfig.GetInstance().G_uiConfig != null && SysConfig.GetInstance().G_uiConfig.UIItemColumnCount > 0 ? SysConfig.GetInstance().G_uiConfig.UIItemRowCount : nRowCount;
        }

        public static void GetBeautySize(ref int nColumnCount, ref int nRowCount, bool showKeyBoard)
        {

            int nwidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int nheight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            // The configured grid and item style are not consulted: columns are fixed at six and
            // only the row count varies, 3 or 6 from 1366 wide up and 2 or 4 below, the smaller
            // count when the on-screen keyboard shows.
            nColumnCount = 6;
            if (nwidth >= 1366)
            {
                nRowCount = showKeyBoard == true ? 3 : 6;
            }
            else
            {
                nRowCount = showKeyBoard == true ? 2 : 4;
            }

        }

        /// <summary>
        /// 0元提示【价格和商品信息】
        /// </summary>
        public static bool PriceIsZero(ItemMaster item, CustMaster cust, out bool isZero)
        {
            // True means the item may go on sale: it has a price, a zero price is accepted, or a
            // price was entered. False means item is null or the price prompt was cancelled.
            // isZero reports that the first price examined was zero.
            bool result = false;
            isZero = false;
            if (item != null)
            {
                if (cust != null)
                {
                    // With a member selected, the member price decides. For example, member price
                    // 0 and retail 12.00 copies 12.00 into every price field, sets PriceIsZero and
                    // returns true with isZero true.
                    decimal vipPrice = CommonSales.GetVipPrice(item, cust);
                    // A zero member price falls back to the retail price. When that is non-zero,
                    // it is copied into every member and wholesale price so all price levels
                    // agree.
                    if (vipPrice == 0)
                    {
                        isZero = true;
                        vipPrice = item.RetailPrice;
                        if (vipPrice == 0)
                        {
                            result = true;

                            // Zero-price items then go on sale at zero with no prompt, and the
                            // item's prices are left as they are.
                            if (SysConfig.GetInstance().SysINIData.IsAllowZeroItem)//0元商品设置为不弹出界面，允许交易
                            {
                                return result;
                            }

                            // These pricing types return true without prompting, except on "T"
                            // terminals.
                            if ((item.PriceQtyType == UnPriceQtyType.mulI || item.PriceQtyType == UnPriceQtyType.sFix || item.PriceQtyType == UnPriceQtyType.sOne) && SysConfig.POSType != "T")
                            {
                                return result;
                            }
                            // ShowOtherForm writes the entered price into the item; a cancelled
                            // prompt makes this call return false.
                            result = ShowOtherForm(item);
                        }
                        else
                        {
                            item.RetailPrice = vipPrice;
                            item.VipPrice1 = vipPrice;
                            item.VipPrice2 = vipPrice;
                            item.VipPrice3 = vipPrice;
                            item.VipPrice4 = vipPrice;
                            item.VipPrice5 = vipPrice;
                            item.WholePrice1 = vipPrice;
                            item.WholePrice2 = vipPrice;
                            item.WholePrice3 = vipPrice;
                            item.WholePrice4 = vipPrice;
                            item.WholePrice5 = vipPrice;
                            item.PriceIsZero = true;

                            result = true;
                        }
                    }
                    else
                    {
                        // Here the result means the item can be sold, not that it is free.
                        result = true;
                    }
                }
                else
                {
                    // Without a member, the retail price decides, or the first wholesale price in
                    // wholesale mode.
                    decimal retailWholePrice = item.RetailPrice;
                    //批发状态取批发价
                    if (SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Wholesale)
                    {
                        // In wholesale mode, a missing wholesale price is what triggers the
                        // zero-price prompt.
                        retailWholePrice = item.WholePrice1;
                    }

                    if (retailWholePrice == 0)
                    {
                        isZero = true;
                        result = true;
                        if (SysConfig.GetInstance().SysINIData.IsAllowZeroItem)//0元商品设置为不弹出界面，允许交易
                        {
                            return result;
                        }
                        if ((item.PriceQtyType == UnPriceQtyType.mulI || item.PriceQtyType == UnPriceQtyType.sFix || item.PriceQtyType == UnPriceQtyType.sOne) && SysConfig.POSType != "T")
                        {
                            return result;
                        }
                        // Same prompt as the member path; the two paths differ in which price is
                        // tested and in the member path's fallback to the retail price.
                        result = ShowOtherForm(item);
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        private static bool ShowOtherForm(ItemMaster item)
        {
            // Card items return true without a price prompt.
            if (item.ItemType == "S")//卡商品强制要卡密
            {
                return true;
            }
            bool result = false;
            // Modal price-entry dialog; control returns here only after it closes.
            using (OtherForm frmDataInput = new OtherForm("商品无价格", OtherCat.NeedInputPrice, 0))
            {
                frmDataInput.StartPosition = FormStartPosition.CenterScreen;
                frmDataInput.ShowInTaskbar = false;
                frmDataInput.ShowDialog();
                // Cancelling leaves the prices unchanged and returns false.
                if (frmDataInput.DialogResult == DialogResult.OK)
                {
                    decimal inputValue = frmDataInput.ReturnValue;
                    if (item != null)
                    {
                        // The entered value, zero included, overwrites every retail, member and
                        // wholesale price, so later price lookups agree whichever level applies.
                        item.RetailPrice = inputValue;
                        item.VipPrice1 = inputValue;
                        item.VipPrice2 = inputValue;
                        item.VipPrice3 = inputValue;
                        item.VipPrice4 = inputValue;
                        item.VipPrice5 = inputValue;
                        item.WholePrice1 = inputValue;
                        item.WholePrice2 = inputValue;
                        item.WholePrice3 = inputValue;
                        item.WholePrice4 = inputValue;
                        item.WholePrice5 = inputValue;
                        item.PriceIsZero = true;

                        result = true;
                    }
                }
            }
            return result;
        }

        public static void ChangeOverRetailPrice(SalesDetailMaster obj, decimal newPrice)
        {
            // Sets one price on every retail, member and wholesale field of a sales line, the same
            // spread that PriceIsZero and ShowOtherForm apply to an item. No rounding or range
            // check is done.
            obj.RetailPrice = newPrice;
            obj.VIPPrice = newPrice;
            obj.VIPPrice2 = newPrice;
            obj.VIPPrice3 = newPrice;
            obj.VIPPrice4 = newPrice;
            obj.VIPPrice5 = newPrice;
            obj.WholePrice1 = newPrice;
            obj.WholePrice2 = newPrice;
            obj.WholePrice3 = newPrice;
            obj.WholePrice4 = newPrice;
            obj.WholePrice5 = newPrice;
        }
        /// <summary>
        /// 打开钱箱
        /// </summary>
        public static void OpenBox(string strStaffCode)
        {
            // With no drawer linked the method stops before any rights check, log entry or counter
            // update.
            if (!SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
            {
                DrasaRiaMessageBox.ShowMsg("未开启钱箱, 请到其它-->参数设置-->硬件设置 启用钱箱功能.", 10);
                return;
            }
            string strAuthCode = "";
            SysManage.Entity.StaffMaster staff = null;
            // Staff without drawer rights need an authorising code. An empty code cancels the
            // action.
            if (!SysConfig.GetInstance().G_LoginStaff.OpenBox)
            {
                // GetStaffRulePass yields the code of the staff member who authorises the opening.
                strAuthCode = BaseForm.GetStaffRulePass(Authorize.OpenBox, strStaffCode);
                if (strAuthCode == "")
                {
                    return;
                }
                // From here on the authorising staff member, not the logged-in one, is the one
                // whose drawer password is checked.
                staff = SysManage.BLL.StaffBLL.GetInstance().GetModelByStaffCode(strAuthCode);
            }
            else 
            {
                staff = SysManage.BLL.StaffBLL.GetInstance().GetModelByStaffCode(strStaffCode);
                strAuthCode = strStaffCode;
            }

            if (staff != null)
            {
                // Staff with a drawer password must confirm it, and cancelling skips the log and
                // counter update. Staff who are not found open the drawer directly.
                if (!string.IsNullOrEmpty(staff.qxPass))
                {
                    // Confirms the drawer password of the staff member found above, identified by
                    // strAuthCode.
                    SysManageUI.FrmStaffQXPass frmPass = new SysManageUI.FrmStaffQXPass("1", "", strAuthCode);
                    frmPass.StartPosition = FormStartPosition.CenterScreen;
                    frmPass.ShowDialog();
                    if (frmPass.DialogResult == DialogResult.OK)
                    {
                        if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                        {
                            // PrintDocument is used only to resolve and validate the printer name;
                            // nothing is printed. The drawer is opened by a command sent to that
                            // printer.
                            using (var pd = new System.Drawing.Printing.PrintDocument())
                            {
                                var strPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                                // An empty configured printer falls back to the default printer.
                                // Nothing is sent when the printer name is not valid.
                                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(strPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : strPrinter;
                                if (pd.PrinterSettings.IsValid)
                                {
                                    // The drawer instruction from LinkCashBoxInst is set before
                                    // SendCmd sends the CASHDRAW command to the printer.
                                    PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                    PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.CASHDRAW);
                                }
                            }
                        }
                    }
                    else if (frmPass.DialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else
                {
                    if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                    {
                        using (var pd = new System.Drawing.Printing.PrintDocument())
                        {
                            var strPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                            pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(strPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : strPrinter;
                            if (pd.PrinterSettings.IsValid)
                            {
                                PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.CASHDRAW);
                            }
                        }
                    }
                }
            }
            else
            {
                // Staff not found still get the drawer opened, with no password step.
                if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                {
                    using (var pd = new System.Drawing.Printing.PrintDocument())
                    {
                        var strPrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
                        pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(strPrinter) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : strPrinter;
                        if (pd.PrinterSettings.IsValid)
                        {
                            PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                            PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.CASHDRAW);
                        }
                    }
                }
            }
            // The log text names the logged-in staff member, while the authoriser, if any, is
            // passed separately through BaseForm.strauthorizer.
            DailyOperateLog.SaveOpeLog("16", string.Format("手动开钱箱,操作员:{0}", SysConfig.GetInstance().G_LoginStaff.StaffCode), null, BaseForm.strauthorizer);
            // The authoriser is recorded once and then cleared, so it does not carry over to a
            // later log entry.
            BaseForm.strauthorizer = string.Empty;
            // Runs after every attempt that got past the rights check and password prompt, whether
            // or not the printer turned out to be valid.
            UpdateQxNum();
        }

        /// <summary>
        /// p_Horz selects the bar and p_Show sets visibility, in the order ScrollBar passes them to
        /// ShowScrollBar.
        /// </summary>
        public static void SetScrollBar(System.IntPtr p_ControlHandle, int p_Horz, int p_Show)
        {
            ScrollBar ccSB = new ScrollBar(p_Horz, p_Show);
            // The hook applies the scrollbar setting on every message the control receives, for
            // the control's lifetime.
            ccSB.AssignHandle(p_ControlHandle);
        }

        /// <summary>
        /// 遍历查找父控件下的的指定控件
        /// </summary>
        /// <param name="parentControl">父控件</param>
        /// <param name="findCtrlName">要查找的子控件名称</param>
        /// <returns></returns>
        public static T FindControl<T>(Control parentControl, string findCtrlName) where T : Control
        {
            Control control = null;
            if (!string.IsNullOrEmpty(findCtrlName) && parentControl != null)
            {
                // Searches all descendants, not only direct children; the first match in the order
                // Controls.Find returns is used.
                var controls = parentControl.Controls.Find(findCtrlName, true);
                if (controls != null && controls.Length > 0)
                {
                    control = controls[0];
                }
            }
            bool IsCast = false;
            // Returns null when the name is empty, nothing matches, or the match is not a T; the
            // cast's success flag is discarded.
            return Cast<T>(control, out IsCast);
        }

        /// <summary>
        /// 转型控件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="control"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static T Cast<T>(Control control, out bool result) where T : Control
        {
            // result stays false and the return stays null unless control is non-null and of type
            // T.
            result = false;
            T t = default(T);
            if (control != null)
            {
                if (control is T)
                {
                    try
                    {
                        t = control as T;
                        result = true;
                    }
                    catch { }
                }
            }
            return t;
        }
        /// <summary>
        /// 根据名字递归查找控件，注意效率
        /// </summary>
        /// <param name="parentControl"></param>
        /// <param name="findCtrlName"></param>
        /// <returns></returns>
        public static Control DownRecursiveFindControl(Control parentControl, string findCtrlName)
        {
            Control control = null;
            if (!string.IsNullOrEmpty(findCtrlName) && parentControl != null)
            {
                // Depth-first: each child's own name is tested before its children are searched,
                // and the first match in child order wins. Matching is exact and case-sensitive,
                // and unlike FindControl any control type is returned.
                foreach (Control ctrl in parentControl.Controls)
                {
                    if (ctrl.Name.Equals(findCtrlName))
                    {
                        control = ctrl;
                        break;
                    }
                    else
                    {
                        // Only children that have controls of their own are searched, and the
                        // whole search stops once a nested call finds the name.
                        if (ctrl.Controls.Count > 0)
                        {
                            control = DownRecursiveFindControl(ctrl, findCtrlName);
                            if (control != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return control;
        }

        /// <summary>
        /// 关闭软件 
        /// </summary>
        public static void CloseSoft()
        {
            //保存最后下载时间到POS节DownTime
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().LastDownDateTime))
            {
                // Saving the last download time has to happen before the kill loop, because the
                // loop may end this very process.
                INIFile.GetInstance().IniWriteValue("POS", INIType.DownTime.ToString(), SysConfig.GetInstance().LastDownDateTime);
            }
            // A snapshot of processes is taken once. Errors on any one process, such as access
            // denied or a process that already exited, are swallowed so the loop moves on. The
            // name match is case-sensitive.
            Process[] processList = Process.GetProcesses();
            for (int i = 0; i < processList.Length; i++)
            {
                try
                {
                    // Kills every process whose name contains the product name, this one included,
                    // so code after this call may not run.
                    if (processList[i].ProcessName.ToString().Contains("DrasaRia"))
                    {
                        processList[i].Kill();
                    }
                }
                catch { }
            }
        }
        public static void CloseStartPos()
        {
            // Old StartPos processes are ended before a new one may be started below, so the new
            // one survives; CloseSoft afterwards targets only DrasaRia names.
            Process[] processList = Process.GetProcesses();
            for (int i = 0; i < processList.Length; i++)
            {
                try
                {
                    if (processList[i].ProcessName.ToString().Contains("StartPos"))
                    {
                        processList[i].Kill();
                    }
                }
                catch { }
            }
            // The StartPos INI flag is written before launching, and StartPos.exe is started by
            // its bare file name.
            if (SysConfig.GetInstance().SysINIData.HandOverIsRestart)
            {
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.StartPos.ToString(), "1");
                Process.Start("StartPos.exe");
            }
            // Ends by calling CloseSoft, which ends this process too.
            CloseSoft();
        }

        /// <summary>
        /// Static event raised by RefreshCacheItem with the changed item.
        /// </summary>
        public static event Action<ItemMaster> RefreshItem;
        /// <summary>
        /// 刷新缓存商品
        /// </summary>
        public static void RefreshCacheItem(ItemMaster obj)
        {
            // Handlers run synchronously on the caller's thread; with none attached nothing
            // happens.
            if (RefreshItem != null)
                RefreshItem(obj);
        }

        /// <summary>
        /// Raised by WeightImageNotice with the weighing kind and a flag.
        /// </summary>
        public static event Action<TakeWeightType, bool> TakeWeightImageNotice;


        /// <summary>
        /// Raised by ComChangeRetailWholesale when the sale switches between retail and wholesale.
        /// </summary>
        public static event Action<SalesStatusEnum> ChangeRetailWholesale;

        public static SysManage.Entity.StaffMaster GetStaffSalesMan()
        {
            SysManage.Entity.StaffMaster result = null;
            // Returns null when the dialog closes any way other than OK.
            using (FrmSelectSalesman frmSelectSalesman = new FrmSelectSalesman())
            {
                frmSelectSalesman.StartPosition = FormStartPosition.CenterParent;
                frmSelectSalesman.ShowDialog();
                if (frmSelectSalesman.DialogResult == DialogResult.OK)
                {
                    result = frmSelectSalesman.SelectStaff;
                }
            }
            return result;
        }

        /// <summary>
        /// 通知其他窗口取重
        /// </summary>
        public static void WeightImageNotice(TakeWeightType weightType, bool flag)
        {
            // Handlers run synchronously on the caller's thread; with none attached the call does
            // nothing.
            if (TakeWeightImageNotice != null)
            {
                TakeWeightImageNotice(weightType, flag);
            }
        }
        /// <summary>
        /// 通知批发零售切换
        /// </summary>
        public static void ComChangeRetailWholesale(SalesStatusEnum salesStatus)
        {
            if (ChangeRetailWholesale != null)
            {
                ChangeRetailWholesale(salesStatus);
            }
        }

        /// <summary>
        /// 取最新一条重量记录返回
        /// </summary>
        /// <returns></returns>
        public string GetLastWeight()
        {
            // With no readings at all, the text "0.000" is returned.
            string strWeight = "0.000";
            //获取重量
            int _countWeight = this.LstWeight.Count;
            // Trimming removes at most one reading per call, so a buffer above its limit shrinks
            // by one each time. For example, an SDH scale with four buffered readings drops the
            // oldest, keeps three, and returns the newest.
            if (_countWeight > 0)
            {
                switch (SysConfig.GetInstance().G_hardwareConfig.BrandType)
                {
                    case ElecBrandType.SDH://桑帝亨秤称重2KG以下数据不稳定
                    case ElecBrandType.HXD2L://KT电子秤称重波动较大  数据不稳定
                    case ElecBrandType.HXA1L://弘讯电子秤称重波动较大
                    case ElecBrandType.WONDE://沃德称重波动较大
                        // For unstable brands only the newest two readings are kept. Other brands
                        // keep up to five. The oldest reading is dropped before the last one is
                        // returned.
                        if (_countWeight >= 2)
                        {
                            this.LstWeight.RemoveAt(0);
                        }
                        break;
                    default:
                        if (_countWeight >= 5)
                        {
                            this.LstWeight.RemoveAt(0);
                        }
                        break;
                }
                // Trimming only drops the oldest entry, so the value returned is always the newest
                // reading.
                strWeight = this.LstWeight.Last().ToString();
            }
            return strWeight;
        }

        /// <summary>
        /// The type values are passed on unchanged to CalcWeight, where the first decides how
        /// waiting and a non-positive result are handled; changeQty and totalWeight matter only in
        /// accumulate mode.
        /// </summary>
        public static void ReturnWeight(SalesDetailMaster objDetail, List<SalesDetailMaster> lstSales, bool changeQty, decimal totalWeight, params int[] type)
        {

            // Reads the shared buffer directly; only its count is used here, to decide whether
            // enough readings exist to weigh.
            var _lstWeight = CommonFormSet.GetInstance().LstWeight;
            var brandType = SysConfig.GetInstance().G_hardwareConfig.BrandType;
            decimal weight = 0.000m;
            //获取重量
            int _countWeight = _lstWeight.Count;
            // With fewer readings than the brand needs, no weighing happens and weight stays
            // 0.000.
            if (_countWeight > 0)
            {
                switch (brandType)
                {
                    case ElecBrandType.SDH://桑帝亨秤称重2KG以下数据不稳定
                    case ElecBrandType.HXD2L://KT电子秤称重波动较大  数据不稳定
                    case ElecBrandType.HXA1L://弘讯电子秤称重波动较大
                    case ElecBrandType.WONDE://沃德称重波动较大
                        if (_countWeight >= 2)
                        {
                            // These brands fluctuate, so two buffered readings are enough to
                            // attempt a weight. Other brands need at least three.
                            weight = CalcWeight(objDetail, lstSales, changeQty, totalWeight, type);
                        }
                        break;
                    default:
                        if (_countWeight >= 3)
                        {
                            weight = CalcWeight(objDetail, lstSales, changeQty, totalWeight, type);
                        }
                        break;
                }
            }
            // The second screen shows the final weight, after scaling, rounding and any
            // accumulated deduction.
            if (SysConfig.GetInstance().G_frmSecondScreen != null)
            {
                SysConfig.GetInstance().G_frmSecondScreen.SetWeight(weight.ToString());
            }
            // The quantity is overwritten even when too few readings exist, in which case it
            // becomes zero.
            objDetail.SalesQty = weight;
        }

        /// <summary>
        /// Produces the weight for a sales line: waits for a stable reading, scales and rounds it,
        /// deducts accumulated weight, and reports a non-positive result before returning it as
        /// zero.
        /// </summary>
        private static decimal CalcWeight(SalesDetailMaster objDetail, List<SalesDetailMaster> lstSales, bool changeQty, decimal totalWeight, params int[] type)
        {
            // Fallback kept when the polling finds the buffer empty.
            string strWeight = "0.000";
            var _lstWeight = CommonFormSet.GetInstance().LstWeight;
            var eleBandType = SysConfig.GetInstance().G_hardwareConfig;
            // Number of decimals kept in quantities, used for the final rounding.
            var qtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
            // Differing readings in the buffer mean the scale has not settled, so the code waits
            // until every buffered reading is identical before taking a value.
            if (_lstWeight.Distinct().Count() > 1)
            {
                FrmWaiting frm = null;
                bool overFlag = true;
                // No type argument, or a first type other than 3, polls inside FrmWaiting's work
                // delegate behind a modal waiting dialog.
                if (type != null && type.Length > 0)
                {
                    switch (type[0])
                    {
                        // Type 3 polls on the calling thread with no waiting dialog. The loop ends
                        // only when all buffered readings agree or the buffer is empty.
                        case 3:
                            while (overFlag)
                            {
                                // Each check works on a deep copy so it sees a stable snapshot
                                // while the scale reader keeps adding to LstWeight.
                                var _tempList = CommonClone.ObjClone<List<string>>.DeepClone(CommonFormSet.GetInstance().LstWeight);
                                if (_tempList != null && _tempList.Count > 0)
                                {
                                    if (_tempList.Distinct().Count() == 1)
                                    {
                                        overFlag = false;
                                        strWeight = _tempList[_tempList.Count - 1].ToString();
                                    }
                                }
                                else
                                {
                                    overFlag = false;
                                    strWeight = "0.000";
                                }
                            }
                            break;
                        default:
                            // overFlag and strWeight are captured by the delegate, so the polled
                            // result is read here after ShowDialog returns.
                            frm = new FrmWaiting((obj, arg) =>
                            {
                                while (overFlag)
                                {
                                    var _tempList = CommonClone.ObjClone<List<string>>.DeepClone(CommonFormSet.GetInstance().LstWeight);
                                    if (_tempList != null && _tempList.Count > 0)
                                    {
                                        if (_tempList.Distinct().Count() == 1)
                                        {
                                            overFlag = false;
                                            strWeight = _tempList[_tempList.Count - 1].ToString();
                                        }
                                    }
                                    else
                                    {
                                        overFlag = false;
                                        strWeight = "0.000";
                                    }
                                }
                            }, 8, "正在取重,请稍后...", false);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog();
                            break;
                    }
                }
                else
                {
                    frm = new FrmWaiting((obj, arg) =>
                    {
                        while (overFlag)
                        {
                            var _tempList = CommonClone.ObjClone<List<string>>.DeepClone(CommonFormSet.GetInstance().LstWeight);
                            if (_tempList != null && _tempList.Count > 0)
                            {
                                if (_tempList.Distinct().Count() == 1)
                                {
                                    overFlag = false;
                                    strWeight = _tempList[_tempList.Count - 1].ToString();
                                }
                            }
                            else
                            {
                                overFlag = false;
                                strWeight = "0.000";
                            }
                        }
                    }, 8, "正在取重,请稍后...", false);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                }

                if (frm != null)
                {
                    // The waiting form and both of its timers are released explicitly, then
                    // collection runs twice, so nothing from the form outlives this weighing.
                    frm.ManualDispose();
                    if (frm._Timer != null)
                    {
                        frm._Timer.Dispose();
                        frm._Timer = null;
                    }
                    if (frm.timer1 != null)
                    {
                        frm.timer1.Dispose();
                        frm.timer1 = null;
                    }
                    frm.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    frm = null;
                    System.Threading.Thread.Sleep(2);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
            else
            {
                // A buffer whose readings all agree is already settled, so the newest reading is
                // taken directly, trimming the buffer once as GetLastWeight does.
                strWeight = GetInstance().GetLastWeight();
            }

            decimal weight = 0.000M;
            // A reading that fails to parse leaves weight at zero, which then counts as an empty
            // scale for IsMayBe.
            decimal.TryParse(strWeight, out weight);
            decimal OrgWeight = weight;
            // Records whether the scale reported anything positive before scaling and deduction,
            // so a result of zero or less can be blamed on rounding rather than on an empty scale.
            bool IsMayBe = weight > 0 ? true : false;

            //累计扣重模式
            decimal AccumWeight = 0.000M;
            // Accumulate mode deducts weight already on the ticket: the caller's totalWeight when
            // the quantity is being changed, otherwise the sum of weighed lines in lstSales.
            if (eleBandType.Accum == ElecAccum.Y)
            {
                if (changeQty)
                {
                    AccumWeight = totalWeight;
                }
                else
                {
                    AccumWeight = GetSalesTtlWeight(lstSales);
                }
            }
            // Scale the raw reading by the scale coefficient, truncate to whole thousandths, then
            // round to the configured number of quantity decimals. For example, with a coefficient
            // of 1, a reading of 1.23456 and QtyNumber 2, truncating gives 1.234 and rounding
            // gives 1.23. With QtyNumber 0, a reading of 0.4 rounds to 0, which is the case the
            // "keep more decimals" message below reports.
            weight = Math.Round(Math.Truncate(eleBandType.LinkElecScaleXS * weight * 1000) * 0.001M, qtyNumber);
            // In accumulate mode the weight already on the ticket is subtracted, so only the newly
            // added goods count. For example, a reading of 3.500 with 2.000 already sold gives
            // 1.500.
            weight -= AccumWeight;//累计扣重
            if (weight <= 0)
            {
                // The type argument chooses how a non-positive result is reported.
                if (type != null && type.Length > 0)
                {
                    // Type 1 (keyboard entry) and type 3 accept a zero or negative result
                    // silently. Every other caller gets a warning, and the weight is still forced
                    // to zero below.
                    if (type[0] != 1 && type[0] != 3)//1键盘录入 3可以设置小于0的重量
                    {
                        DrasaRiaMessageBox.ShowMsg("商品重量不允许等于或者小于零.\r\n请到其他->参数设置中保留正确的小数位数!", "商品取重");
                    }
                }
                else
                {
                    if (IsMayBe)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("秤体重量{0},参数保留{1}位小数.\r\n请到其他->参数设置中保留正确的小数位数!", OrgWeight, qtyNumber), "提示");
                    }
                    else
                    {
                        // The empty-scale warning is suppressed only when the trade type is wx,
                        // the till type is Integrated or COrder, and NoWeightTip is not "0"; since
                        // && binds tighter than ||, any other combination shows it.
                        if (SysConfig.GetInstance().TradeType != TradeTypeEnum.wx || (SysConfig.PosType != PosTypes.Integrated && SysConfig.PosType != PosTypes.COrder || !(SysConfig.GetInstance().SysINIData.NoWeightTip != "0")))
                        {
                            DrasaRiaMessageBox.ShowMsg("商品重量不允许等于或者小于零.\r\n请检查秤体设置是否正确!", "商品取重");
                        }
                    }

                }
                // No caller ever receives a negative or zero weight other than exactly zero.
                weight = 0.000M;
            }
            return weight;
        }
        private static decimal GetSalesTtlWeight(List<SalesDetailMaster> lstSales)
        {
            // Example: weighed lines of 1.200 and 0.800 give 2.000; other lines are ignored
            // however large their quantity.
            decimal ttlWeight = 0.000M;
            if (lstSales != null && lstSales.Count > 0)
            {
                lstSales.ForEach(p =>
                {
                    // Only lines flagged "Z" count toward the accumulated weight.
                    if (p.MeasureFlag.Equals("Z"))
                    {
                        ttlWeight += p.SalesQty;
                    }
                });
            }
            // Returned goods can make the weighed total negative. The absolute value is used so
            // accumulate-mode deduction still subtracts a positive amount.
            if (ttlWeight < 0)
            {
                ttlWeight = -ttlWeight;
            }
            return ttlWeight;
        }

        /// <summary>
        /// 计算商品排序行
        /// </summary>
        /// <returns></returns>
        public static void GridItemSort(List<SalesDetailMaster> lstSales)
        {
            // Only LineNo is rewritten; the list's order is left as it is. Null or empty lists are
            // ignored.
            if (lstSales != null && lstSales.Count > 0)
            {
                if (!SysConfig.GetInstance().G_uiConfig.IsGridItemSort)//1:顺序 0:倒序
                {
                    int nMaxIndex = lstSales.Count;
                    lstSales.ForEach(p =>
                    {
                        // The descending setting numbers lines from the count down to 1. For
                        // example, three lines get 3, 2, 1.
                        p.LineNo = nMaxIndex;
                        nMaxIndex -= 1;
                    });
                }
                else
                {
                    // Ascending numbering starts at 1 and follows list order.
                    int nLineno = 1;
                    lstSales.ForEach(p =>
                    {
                        p.LineNo = nLineno;
                        nLineno += 1;
                    });
                }
            }
        }
        /// <summary>
        /// 设置鲜果零售背景色.
        /// </summary>
        /// <param name="control"></param>
        public static void SetRetailBtnSkin(DrasaRia.TControl.TablePanelEx control,TradeTypeEnum tradeType=TradeTypeEnum.Restuarant, bool Prepackaging = false)
        {
            // Colours stay transparent for skins other than 1, 2 and 3 unless Prepackaging forces
            // the blue pair.
            var backColor = Color.Transparent;
            var borderColor = Color.Transparent;
            if (SysConfig.GetInstance().Skin == 1)
            {
                backColor = Color.FromArgb(59, 173, 60);
                borderColor = Color.FromArgb(51, 90, 35);
            }

            if (SysConfig.GetInstance().Skin == 2)
            {
                backColor = Color.FromArgb(163, 85, 28);
                borderColor = Color.FromArgb(134, 64, 14);
            }

            // Prepackaging forces the blue colours whatever skin is set.
            if ((SysConfig.GetInstance().Skin == 3) | (Prepackaging))
            {
                backColor = Color.FromArgb(5, 136, 180);
                borderColor = Color.FromArgb(0, 117, 155);

                // larkSV changes the colours only inside the blue branch; with skin 1 or 2 and no
                // prepackaging it has no effect.
                if (tradeType==TradeTypeEnum.larkSV)
                {
                    backColor =Color.FromArgb(58, 92, 179);
                    borderColor = Color.FromArgb(45, 75, 154);
                }
            }
            if (control != null && control.Controls != null && control.Controls.Count > 0)
            {
                for (int i = 0; i < control.Controls.Count; i++)
                {
                    if (control.Controls[i] is Button)
                    {
                        // Buttons whose name contains "Cat" (case-sensitive) are restyled as flat,
                        // white-text buttons with a border; other buttons get only the background
                        // colour, and non-button children are left alone.
                        if (((Button)control.Controls[i]).Name.Contains("Cat"))
                        {
                            ((Button)control.Controls[i]).Margin = new Padding(0);
                            ((Button)control.Controls[i]).BackColor = backColor;
                            ((Button)control.Controls[i]).FlatStyle = FlatStyle.Flat;
                            ((Button)control.Controls[i]).FlatAppearance.BorderSize = 1;
                            ((Button)control.Controls[i]).FlatAppearance.BorderColor = borderColor;
                            ((Button)control.Controls[i]).ForeColor = Color.White;
                        }
                        else
                        {
                            ((Button)control.Controls[i]).BackColor = backColor;
                        }
                    }
                }
                // The panel itself takes the same colours, also when it has no child controls.
                control.BackColor = backColor;
                control.BorderColor = borderColor;
            }
            else
            {
                if (control != null)
                {
                    control.BackColor = backColor;
                    control.BorderColor = borderColor;
                }
            }
        }
        /// <summary>
        /// 设置类别背景色
        /// </summary>
        /// <param name="btn"></param>
        public static void SetRetailCateBtnSkin(Button btn ,TradeTypeEnum tradeType= TradeTypeEnum.Restuarant, bool prepackaging = false)
        {
            //暖绿(163   85   28)棕绿(59   173   60)深绿(31   116   40)暗绿(51   90   35)
            Color _backColor = Color.FromArgb(5, 136, 180);
            // Later assignments win: the blue default, then larkSV, then skin 1 or 2, and
            // prepackaging last. For example, skin 1 with larkSV and no prepackaging ends green,
            // and any skin with prepackaging ends blue.
            if (tradeType== TradeTypeEnum.larkSV)
            {
                _backColor = Color.FromArgb(58, 92, 179);
            }
            if (SysConfig.GetInstance().Skin == 1)
            {
                _backColor = Color.FromArgb(59, 173, 60);
            }
            if (SysConfig.GetInstance().Skin == 2)
            {
                _backColor = Color.FromArgb(163, 85, 28);
            }
            if (prepackaging)
            {
                _backColor = Color.FromArgb(5, 136, 180);
            }
            btn.BackColor = _backColor;
        }
        /// <summary>
        /// 设置每个按钮的背景，选择点击的那个按钮颜色不同
        /// </summary>
        /// <param name="table"></param>
        /// <param name="curBtn"></param>
        /// <param name="transparent"></param>
        public static void SetBtnStyle(Control table, Control curBtn, bool transparent = true)
        {
            // Only direct children of table are visited; nested buttons keep their colour.
            Color transColor = Color.Transparent;
            Color btnColor = Color.FromArgb(237, 127, 47);
            foreach (Control control in table.Controls)
            {
                if (control is Button || control is TControl.UCButton)
                {
                    Control btn = control;
                    // Every button is first reset to transparent and repainted. The highlight is
                    // then applied to curBtn itself, not to the child whose name matched, and only
                    // when some direct child carries curBtn's name. With the default transparent
                    // true, all end transparent.
                    btn.BackColor = transColor;
                    btn.Refresh();
                    if (!transparent)
                    {
                        // The chosen button is matched by name, so buttons sharing a name are
                        // highlighted together.
                        if (curBtn != null && btn.Name.Equals(curBtn.Name))
                        {
                            curBtn.BackColor = btnColor;
                            curBtn.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 检查是否打开批次界面
        /// </summary>
        /// <param name="objDetail"></param>
        /// <param name="item"></param>
        /// <param name="lstSales"></param>
        /// <returns></returns>
        public static bool OpenWinByBatch(SalesDetailMaster objDetail, ItemMaster item, List<SalesDetailMaster> lstSales, out bool kjgsl)
        {
            bool _isFocus = false;
            // kjgsl stays true unless the batch window is confirmed, and the return value is true
            // only in that case.
            kjgsl = true;
            bool _isOpenBatch = false;
            if (objDetail == null)
            {
                // With no existing line, the item's batch-control flag decides. Otherwise the
                // line's own flag is used.
                if (item.isBatchCtl != 0)
                {
                    _isOpenBatch = true;
                }
                else
                {
                    _isOpenBatch = false;
                }
                
            }
            else
            {
                _isOpenBatch = objDetail.IsOpenBatch;
            }
            if (_isOpenBatch)
            {
                // The window opens only when batch control is on for the line or item,
                // IsBatchOpenWin is set, and the store is not a single store.
                if (SysConfig.GetInstance().SysINIData.IsBatchOpenWin)
                {
                    if (SysConfig.GetInstance().StoreVersion != SysManage.Entity.StoreVersionInfo.SingleStore)
                    {
                        FrmItemBatchList frmBatchList = new FrmItemBatchList(lstSales, objDetail);
                        frmBatchList.StartPosition = FormStartPosition.CenterScreen;
                        frmBatchList.ShowInTaskbar = false;
                        frmBatchList.ShowDialog();
                        if (frmBatchList.DialogResult == DialogResult.OK)
                        {
                            kjgsl = false;
                            _isFocus = true;
                            // The quantity chosen across batches replaces the line's quantity.
                            objDetail.SalesQty = frmBatchList.CurrentSales.SalesQty;
                            if (frmBatchList.CurrentSales.LstBatchs != null && frmBatchList.CurrentSales.LstBatchs.Count > 0)
                            {
                                // The vendor is copied only when exactly one batch was chosen.
                                if (frmBatchList.CurrentSales.LstBatchs.Count == 1)
                                {
                                    objDetail.VendorId = (frmBatchList.CurrentSales.LstBatchs[0].Value as BatchDetailMaster).batchMaster.vendorId;
                                    objDetail.VendorName = (frmBatchList.CurrentSales.LstBatchs[0].Value as BatchDetailMaster).batchMaster.vendorName;
                                }
                            }
                        }
                    }
                }

            }
            return _isFocus;
        }
        /// <summary>
        /// 付款页面显示找零的金额信息
        /// </summary>
        /// <param name="control"></param>
        /// <param name="ChangeAmt"></param>
        /// <param name="SalesNo"></param>
        public static void ShowPayChangeInfo(Control control, decimal ChangeAmt, string SalesNo)
        {
            Label lblChangeAmt = new Label();
            lblChangeAmt.Name = "lblChangeAmt";
            string payAmt = "0.00";
            if (ChangeAmt != 0)
            {
                payAmt = "-" + ChangeAmt.ToString("N2");
            }
            // The format slots are swapped: {1} puts the sales number on the first line and {0}
            // the change on the second.
            lblChangeAmt.Text = string.Format("流水号: {1}" + Environment.NewLine + "找零: {0}", payAmt, SalesNo);
            lblChangeAmt.TextAlign = ContentAlignment.MiddleLeft;
            lblChangeAmt.Dock = DockStyle.Top;
            lblChangeAmt.Height = 70;
            lblChangeAmt.ForeColor = Color.Red;
            // The change is shown negated, for example "-12.50". A zero amount shows as "0.00".
            lblChangeAmt.Width = control.Width - 10;
            lblChangeAmt.Font = new Font(BaseForm.G_FontName, 20, FontStyle.Bold, GraphicsUnit.Point, 134);
            // A new label is created and added on every call, docked to the top of control.
            control.Controls.Add(lblChangeAmt);
            if (SysConfig.GetInstance().G_hardwareConfig.LinkCustScreen)
            {
                // The customer display receives the change as a positive amount, unlike the
                // negated text on the label.
                CustomerDisplayUtil.Show(SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort,
                    SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate, ShowType.YSZREND, ChangeAmt.ToString("N2"));
            }
        }

        /// <summary>
        /// 获取美容信息
        /// </summary>
        /// <param name="objCust"></param>
        /// <param name="uCViewItem"></param>
        /// <param name="lstSales"></param>
        /// <param name="shopSalesAmt"></param>
        /// <returns></returns>
        public static BeautyMaster GetBeautyMaster(CustMaster objCust, UCViewItem uCViewItem, List<SalesDetailMaster> lstSales, decimal shopSalesAmt)
        {
            // An existing beauty item keeps its id; otherwise a new GUID-based id is made.
            BeautyMaster beauty = new BeautyMaster
            {
                id = uCViewItem == null ? Utils.GuidToStringID() : uCViewItem.BeautyItem.id,
                storeId = SysConfig.GetInstance().G_StoreInfo.Id
            };
            if (uCViewItem != null)
            {
                beauty.tableNo = uCViewItem.BeautyItem.tableNo;
            }
            else
            {
                //取收银机最大桌号
                string maxTableNo = ItemManage.BLL.SalesHBLL.GetInstance().GetBiMaxTableNo(SysConfig.POSId);
                // Only a three-character table number is reused. Otherwise tableNo keeps its
                // default.
                if (!string.IsNullOrEmpty(maxTableNo) && maxTableNo.Length == 3)
                {
                    beauty.tableNo = maxTableNo;
                }
            }
            beauty.posId = SysConfig.POSId;
            // With no member, the customer fields are empty strings rather than null.
            beauty.custId = objCust == null ? "" : objCust.id;
            beauty.custCode = objCust == null ? "" : objCust.custCode;
            beauty.custName = objCust == null ? "" : objCust.custName;
            beauty.createDate = Utils.CurrentDateToString;
            beauty.createTime = Utils.CurrentDateTimeToString;
            beauty.shopSalesAmt = shopSalesAmt;

            // Every sales line is stamped with the beauty id before serialising, so the JSON
            // stored in bonus carries the link. This changes the caller's line objects.
            lstSales.ForEach(p =>
            {
                p.BeautyId = beauty.id;
            });
            JsonFile<List<SalesDetailMaster>> js = new JsonFile<List<SalesDetailMaster>>();
            beauty.bonus = js.GetJsonString(lstSales);
            return beauty;
        }

        /// <summary>
        /// 获取隐藏的类别ids,多个类别使用","隔开
        /// </summary>
        /// <returns></returns>
        public static string GetCateIdStr()
        {
            return SysConfig.GetInstance().HideCateIds;
        }
        /// <summary>
        /// 更新手动开钱箱
        /// </summary>
        public static void UpdateQxNum()
        {
            // Any exception is swallowed, so a failed counter update never stops the drawer flow
            // that called it.
            try
            {
                // Counts drawer openings only when handover is needed, the trade type is not "sv"
                // (case ignored), and the shift is still open.
                if (SysConfig.GetInstance().NeedHandover && string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0)//需要交班判断交班状态
                {
                    // The counter is updated on the shift record found for this till; a record
                    // with no id is logged and skipped.
                    if (SysManage.BLL.HandoverHBLL.GetInstance().GetHandOverStatus(SysConfig.POSId) == false)
                    {
                        SysManage.Entity.HandoverHMaster rm = SysManage.BLL.HandoverHBLL.GetInstance().GetModelByPOSId(SysConfig.POSId);
                        if (rm != null && !string.IsNullOrEmpty(rm.Id))
                        {
                            var result = SysManage.BLL.HandoverHBLL.GetInstance().UpdateQxNum(rm.Id);
                            if (result.IsSuccess)
                            {
                                TLog.Log.SaveLogByBusiness(string.Format("手动开钱箱：更新手动开钱箱次数成功:操作账号:{0}-{1}", SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName));
                            }
                            else
                            {
                                TLog.Log.SaveLogByBusiness(string.Format("手动开钱箱：更新手动开钱箱次数失败:操作账号:{0}-{1}", SysConfig.GetInstance().G_LoginStaff.StaffCode, SysConfig.GetInstance().G_LoginStaff.StaffName));
                            }
                        }
                        else
                        {
                            TLog.Log.SaveLogByBusiness("手动开钱箱:交班id为空!");
                        }
                    }
                }
            }
            catch { }
        }

        public static void OpenAllOrder()
        {
            // The staff rule is consulted only when the logged-in staff member lacks the AllOrders
            // right; the form opens if either grants it.
            if (!SysConfig.GetInstance().G_LoginStaff.AllOrders && !BaseForm.GetStaffRule(Authorize.AllOrders, SysConfig.GetInstance().G_LoginStaff.StaffCode))
            {
                return;
            }
            using (MainMenu.MoreForm.FrmOrder frmOrder = new MoreForm.FrmOrder())
            {
                frmOrder.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                frmOrder.ShowInTaskbar = false;
                frmOrder.Location = new System.Drawing.Point(0, 0);
                // The order form is sized to the primary screen's working area at the top-left
                // corner, leaving the taskbar visible.
                var wwidth = Screen.PrimaryScreen.WorkingArea.Width;
                var hheight = Screen.PrimaryScreen.WorkingArea.Height;
                frmOrder.Size = new System.Drawing.Size(wwidth, hheight);
                frmOrder.Activate();
                frmOrder.ShowDialog();
            }
        }

        /// <summary>
        /// 第二屏同步数据
        /// </summary>
        public static void SecondScreenSetWeight(string obj)
        {
            if (SysConfig.GetInstance().G_frmSecondScreen != null)
            {
                decimal rawWeight = 0.000M;
                // Unparseable text counts as 0. Example: coefficient 1 and "2.34567" give 2345.67,
                // truncated to 2345, then 2.345.
                decimal.TryParse(obj, out rawWeight);
                // Always three decimals on the second screen, independent of QtyNumber.
                var weight = Math.Round(Math.Truncate(SysConfig.GetInstance().G_hardwareConfig.LinkElecScaleXS * rawWeight * 1000) * 0.001M, 3).ToString();
                SysConfig.GetInstance().G_frmSecondScreen.SetWeight(weight);
            }
        }

        /// <summary>
        /// Shared by every caller of this class.
        /// </summary>
        public static System.Timers.Timer TimerNetWork = new System.Timers.Timer();
        /// <summary>
        /// 下载数据
        /// </summary>
        public static void DownloadAllDataByLink()
        {
            //清除库存
            CommonSales.GetInstance().LstItemStock.Clear();
            if (SysConfig.GetInstance().StoreSysCodeIsNull || SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.SingleStore)
            {
                return;
            }
            if (!SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                return;
            }
            // Refuses a second download while one is in progress; the flag is reset again at the
            // end of this method.
            if (CommonParam.GetInstance().YunDownloadDataStatus)
            {
                DrasaRiaMessageBox.ShowMsg("云端正在下载数据请稍后再试！");
                return;
            }
            string strMessage = "";
            // The download runs in FrmWaiting's work delegate while the modal waiting form shows;
            // strMessage is written there and read after ShowDialog returns.
            FrmWaiting frmWaiting = new FrmWaiting((obj, aargs) =>
            {
                // The server exchange info is fetched before the network check; its data field
                // supplies the new sync time on success.
                API.ResultInfoData resultInfo = API.HttpPostBLL.GetInvokInfo(API.APICommonData.GetInstance().HttpURLYunExchange).Data;
                if (SysConfig.GetInstance().NetWorkState)
                {
                    if (string.IsNullOrEmpty(SysConfig.GetInstance().LastDownDateTime))
                    {
                        SysConfig.GetInstance().LastDownDateTime = Common.INIFile.GetInstance().IniReadValue("POS", INIType.DownTime.ToString());
                    }
                    string strTime = SysConfig.GetInstance().LastDownDateTime;
                    if (string.IsNullOrEmpty(strTime))
                    {
                        // The last download time is pushed back two hours so changes near the
                        // boundary are fetched again. With no usable stored time, the window
                        // starts two hours before now.
                        strTime = Utils.CurrentDateTime.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        DateTime updatetime = DateTime.MinValue;
                        if (DateTime.TryParse(strTime, out updatetime))
                        {
                            strTime = updatetime.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            strTime = Utils.CurrentDateTime.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    List<API.DownLoadStep> lst = new List<API.DownLoadStep>();
                    bool IsDownJzImg = SysConfig.GetInstance().G_uiConfig.DownJzImg == 1 ? true : false;
                    // A missing parent id becomes an empty string rather than null.
                    string strParentId = SysConfig.GetInstance().G_StoreInfo.ParentId == null ? "" : SysConfig.GetInstance().G_StoreInfo.ParentId;
                    // Store type "2" uses its own id as the parent.
                    if ((SysConfig.GetInstance().G_StoreInfo.StoreType == null ? "" : SysConfig.GetInstance().G_StoreInfo.StoreType).Equals("2"))//门店类型，1：总店；2：门店
                    {
                        strParentId = SysConfig.GetInstance().G_StoreInfo.Id;
                    }
                    // The adjusted time is passed both as the start time and again as a later
                    // argument of DownloadAllDataByLink.
                    lst = API.DataSwap.GetInstance().DownloadAllDataByLink(SysConfig.GetInstance().G_StoreInfo.Id, strTime, false, strParentId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, SysConfig.GetInstance().G_StoreInfo.TradeType, strTime, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, IsDownJzImg, false, "");
                    // Cleared as soon as the download returns, before the result is examined.
                    CommonParam.GetInstance().YunDownloadDataStatus = false;
                    // Success requires every download step to have run. Otherwise the first failed
                    // step's number is reported.
                    if (lst != null && lst.Count > 0 && lst.FindAll(p => !p.IsExecute).Count == 0)
                    {
                        CommonCache.RefreshParamCache(SysConfig.GetInstance().G_LoginStaff.StaffCode);
                        TLog.Log.SaveLogByTransferData("手动点击右上角小云朵,数据同步成功,开始调用RefreshParamCache方法更新缓存!");
                        string strTimeTemp = Utils.ConvertLongToDateTimeString(resultInfo.data);
                        if (!string.IsNullOrEmpty(strTimeTemp))
                        {
                            strMessage = "同步数据成功";
                            // The sync mark moves forward only when the server's time converts.
                            // Coupons, recharge and payment activities are refreshed only then.
                            SysConfig.GetInstance().LastDownDateTime = strTimeTemp;
                            DownYunCouponHAll();
                            GetCustRechargeAct();
                            GetPayActivityItem();
                        }
                        // Success returns early; strMessage is set only when the server time
                        // converted.
                        return;
                    }
                    string msgText = "同步数据失败";
                    var m = lst.FindAll(p => p.IsExecute == false);
                    if (m != null && m.Count > 0)
                    {
                        var item = m[0];
                        msgText = string.Format("同步数据第{0}步失败.", item.SortNo);
                    }
                    strMessage = msgText;
                    TLog.Log.SaveLogByTransferData("手动点击右上角小云朵,数据同步失败,不会更新缓存!原因:" + strMessage);
                }
                else
                {
                    strMessage = "网络访问延时严重,请稍后再试";
                }
            }, 500, "正在下载数据,请稍后...", true) { StartPosition = FormStartPosition.CenterScreen };
            frmWaiting.ShowDialog();
            // Both timers and the form are released explicitly once the dialog closes, followed by
            // a forced collection.
            frmWaiting._Timer.Dispose();
            frmWaiting._Timer = null;
            frmWaiting.timer1.Dispose();
            frmWaiting.timer1 = null;
            frmWaiting.Dispose();
            System.Threading.Thread.Sleep(2);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            //确保退出时状态没有被改变过。
            CommonParam.GetInstance().YunDownloadDataStatus = false;
            // The outcome is only logged; no message box is shown for it here.
            if (!string.IsNullOrEmpty(strMessage))
            {
                TLog.Log.SaveLogByTransferData(strMessage);
            }
        }
        private static void DownYunCouponHAll()
        {
            try
            {
                if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    List<CouponH> lstCouponH = new List<CouponH>();
                    ResultModel<ResultCouponData> rm = null;
                    // Asks for this store's coupon headers; a null response leaves the cached list
                    // untouched.
                    rm = ItemManage.BLL.CouponBLL.GetInstance().GetCouponHPage(SysConfig.GetInstance().G_StoreInfo.Id);
                    if (rm == null)
                    {
                        return;
                    }
                    // Success needs IsSuccess, data and a code of "0"; the cached list is then
                    // replaced, sorted oldest first by creation time.
                    if (rm.IsSuccess && rm.Data != null && rm.Data.code.Equals("0"))
                    {
                        string strCoupon = rm.Data.records;
                        JsonFile<List<CouponH>> js = new JsonFile<List<CouponH>>();
                        lstCouponH = js.GetInstanceByStr(strCoupon);
                        //按券创建时间升序排序
                        lstCouponH = lstCouponH.OrderBy(p => p.createdTime).ToList();
                        SysConfig.GetInstance().pCouponHList = lstCouponH;
                    }
                    else
                    {
                        // On failure the transport error message is preferred over the server's
                        // msg field for the error log; exceptions are swallowed.
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            TLog.Log.SaveLogByError(rm.ErrorMessage);
                        }
                        else if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            TLog.Log.SaveLogByError(rm.Data.msg);
                        }
                    }
                }
            }
            catch { }
        }
        private static void GetCustRechargeAct()
        {
            // Recharge activities are fetched only when CustOpenSalesCash is "1"; a null or empty
            // reply keeps the previous list, and errors are swallowed.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && SysConfig.GetInstance().CustOpenSalesCash == "1")
            {
                try
                {
                    List<API.CustreChargeAct> rchInfo = API.HttpPostBLL.DownloadCustRechargeAct(SysConfig.GetInstance().G_StoreInfo.Id).Data;
                    if (rchInfo != null && rchInfo.Count > 0)
                    {
                        SysConfig.GetInstance().custreChargeAct = rchInfo;
                    }
                }
                catch { }
            }
        }
        private static void GetPayActivityItem()
        {
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                try
                {
                    List<API.payactivityItem> rchInfo = API.HttpPostBLL.DownloadPayActivityItem().Data;
                    // Unlike recharge activities, the reply is stored even when null or empty,
                    // replacing any earlier list.
                    SysConfig.GetInstance().payActivityItem = rchInfo;
                }
                catch { }
            }
        }

        /// <summary>
        /// 其他从选项设置
        /// </summary>
        public static event Action<Authorize> OtherFunSet;
        public static void OtherFunBySet(Authorize authorize)
        {
            // Raised only for the drug-store trade type or when IsOpenIntel is "1"; in every other
            // case the call does nothing.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.DrugStore || SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                if (OtherFunSet != null)
                {
                    OtherFunSet(authorize);
                }
            }
        }

        /// <summary>
        /// Reports each coupon outcome: the row that triggered it (null for checks run from
        /// CouponTip, IsSatisfy and RepeatVerify), the message, and true only for a coupon added by
        /// AddCoupon, whose message is "Ok".
        /// </summary>
        public static event Action<object, string, bool> CouponCallBack;
        /// <summary>
        /// Raised with a List&lt;string&gt; of coupon numbers that another coupon displaced, so
        /// subscribers can remove them from their display.
        /// </summary>
        public static event Action<object> CouponClear;
        /// <summary>
        /// Tips filled by CouponTip, one per coupon number; CalcCouponByUsed writes refusal text
        /// into the matching tip.
        /// </summary>
        public List<CouponTip> lstCouponTip { get; set; } = new List<CouponTip>();
        /// <summary>
        /// Coupons applied to the current payment. Their CouponAmt sum is deducted from the payable
        /// amount in later checks, so an entry left here keeps reducing what later coupons may
        /// take.
        /// </summary>
        public List<ListCoupons> lstCoupons { get; set; } = new List<ListCoupons>();
        /// <summary>
        /// Checks the code only for a member who already holds coupons. Otherwise nothing happens.
        /// </summary>
        public void RefreshCoupon(DrasaRia.CustManage.Entity.CustMaster SelectedCustomer, List<SalesDetailMaster> LstSalesDetail, decimal RemainderPayAmt, string strCode, UCCouponRow couponRow, decimal orgPayAmt)
        {
            if (!string.IsNullOrEmpty(strCode))
            {
                if (SelectedCustomer != null && SelectedCustomer.couponList != null && SelectedCustomer.couponList.Count > 0)
                {
                    CouponData result = null;
                    #region "核券"
                    // The server check runs in FrmWaiting's work delegate; result is assigned
                    // there and read after ShowDialog returns.
                    FrmWaiting frmWaiting = new FrmWaiting((sends, obj) =>
                    {
                        result = ItemManage.BLL.CouponBLL.GetInstance().GetCheckCoupon(SysConfig.GetInstance().G_StoreInfo.Id, strCode, SelectedCustomer.id, SelectedCustomer.custCode, SelectedCustomer.custName);
                    }, 30, "正在核券,请稍后...", false);
                    // TopMost keeps the waiting form above the payment window while the check
                    // runs.
                    frmWaiting.TopMost = true;
                    frmWaiting.ShowDialog();
                    // A message from the waiting form signals a failed or timed-out check. It is
                    // passed to the callback and no coupon is applied.
                    string strSucDesc = frmWaiting.Message;
                    if (!string.IsNullOrEmpty(strSucDesc))
                    {
                        frmWaiting._Timer.Dispose();
                        frmWaiting._Timer = null;
                        frmWaiting.Dispose();
                        frmWaiting = null;

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(50);

                        if (CouponCallBack != null)
                            CouponCallBack(couponRow, strSucDesc, false);

                        return;
                    }
                    else
                    {
                        frmWaiting._Timer.Dispose();
                        frmWaiting._Timer = null;
                        frmWaiting.Dispose();
                        frmWaiting = null;

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(10);
                    }
                    #endregion
                    // The null result here is reached only when the waiting form reported no
                    // message.
                    if (result.Success)
                    {
                        if (result.code.Equals(0))
                        {
                            // A successful check with no header data or no coupon detail ends here
                            // with no callback.
                            if (result.data != null && result.data.posCoupondetail != null)
                            {
                                CouponH couponH = result.data;
                                CheckCoupon(LstSalesDetail, couponH, RemainderPayAmt, couponRow, orgPayAmt);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(result.msg))
                            {
                                // A non-zero code shows the server's message, if any, in a message
                                // box rather than through CouponCallBack.
                                DrasaRiaMessageBox.ShowMsg(result.msg);
                            }
                        }
                    }
                }
            }
        }
        public void CheckCoupon(List<SalesDetailMaster> LstSalesDetail, CouponH couponH, decimal RemainderPayAmt, object couponRow, decimal orgPayAmt)
        {
            //同一种券号不能连续使用
            if (lstCoupons != null && lstCoupons.Count > 0)
            {
                // The same coupon number cannot be applied twice in one payment.
                if (lstCoupons.Find(p => p.CouponNo.Equals(couponH.posCoupondetail.couponNo)) != null)
                {
                    if (CouponCallBack != null)
                        CouponCallBack(couponRow, "请不要选择相同劵号！", false);

                    return;
                }
            }
            // All scope, limit and stacking rules are applied in CalcCouponByUsed.
            CalcCouponByUsed(LstSalesDetail, couponH, RemainderPayAmt, couponRow, orgPayAmt);
        }

        /// <summary>
        /// 重叠使用次数
        /// </summary>
        private int nOverlapQty { get; set; }
        /// <summary>
        /// 启用最低消费
        /// </summary>
        private bool IsOpenMinSales { get; set; }
        /// <summary>
        /// 是否按范围开启多次计算金额
        /// </summary>
        private bool IsSalesRange { get; set; }

        /// <summary>
        /// These four rule fields hold the current coupon's settings. CalcCouponByUsed resets them
        /// at the start of each check, and IsSatisfy reads nOverlapQty, so IsSatisfy gives
        /// meaningful answers only inside a CalcCouponByUsed call.
        /// </summary>
        private decimal minSalesAmt { get; set; } = 0.000m;

        /// <summary>
        /// 点击面值核券回调触发
        /// </summary>
        /// <param name="lstSalesDetail"></param>
        /// <param name="couponH"></param>
        /// <param name="RemainderPayAmt"></param>
        private void CalcCouponByUsed(List<SalesDetailMaster> lstSalesDetail, CouponH couponH, decimal RemainderPayAmt, object couponRow, decimal orgPayAmt)
        {
            // Work on a clone, because exclusion rules remove lines and cap quantities, and the
            // caller's cart must stay intact.
            List<SalesDetailMaster> LstSalesDetail = Clone<List<SalesDetailMaster>>.GetObject(lstSalesDetail);
            // Header and detail numbers are aligned first, so the duplicate checks and messages
            // below use the detail's coupon number.
            couponH.couponNo = couponH.posCoupondetail.couponNo;
            // A tip created here is not added to lstCouponTip, so its message reaches the caller
            // only through CouponCallBack.
            CouponTip couponTip = lstCouponTip.Find(p => p.CouponNo.Equals(couponH.couponNo));
            if (couponTip == null)
            {
                couponTip = new CouponTip();
            }
            couponTip.MsgTip = "";

            CouponTypeEnum tmpCouponType = couponH.CouponTypeE;
            // A missing coupon value counts as 0.
            decimal couponValue = couponH.couponValue.GetValueOrDefault();
            List<CouponItems> couponItems = null;
            if (couponH.couponItems != null && couponH.couponItems.Count > 0)
            {
                // The coupon's item list is cloned because the exclusion logic below removes
                // entries and GetCouponItems adds them.
                couponItems = Clone<List<CouponItems>>.GetObject(couponH.couponItems);
            }
            else
            {
                couponItems = new List<CouponItems>();
            }
            string strMsg = "";
            // Rule fields are reset for this coupon; a minimum spend counts only when it is
            // enabled and above zero.
            nOverlapQty = 0;
            IsOpenMinSales = couponH.IsOpenMinSales;
            minSalesAmt = 0.000m;
            if (IsOpenMinSales)
            {
                minSalesAmt = couponH.minSalesAmt.GetValueOrDefault();
            }
            if (minSalesAmt <= 0)
            {
                IsOpenMinSales = false;
            }

            //排除促销商品
            if (couponH.ExcludeProm)
            {
                // Lines from these promotion types, and promotion lines flagged FixedFullOrgPrice,
                // are excluded from the coupon's base.
                List<SalesDetailMaster> lstExcludeProm = LstSalesDetail.FindAll(p =>
                                p.PromType == PromTypeEnum.mPriceOfferItem ||
                                p.PromType == PromTypeEnum.oFixItem ||
                                p.PromType == PromTypeEnum.oItemDiscount ||
                                p.PromType == PromTypeEnum.oMultiGroups ||
                                p.PromType == PromTypeEnum.oSingleGroup ||
                                p.PromType == PromTypeEnum.oFullReduction ||
                                p.PromType == PromTypeEnum.SendBagPrice ||
                                (!string.IsNullOrEmpty(p.PromCode) && p.FixedFullOrgPrice));
                if (lstExcludeProm != null && lstExcludeProm.Count > 0)
                {
                    lstExcludeProm.ForEach(p =>
                    {
                        LstSalesDetail.Remove(p);
                    });

                    //剩余商品已经为0
                    if (LstSalesDetail == null || LstSalesDetail.Count == 0)
                    {
                        List<string> lst = lstExcludeProm.Select(p => string.Format("{0}", p.ItemName)).Distinct().ToList();
                        string strExcludeWin = "'" + string.Join("','", lst) + "'";
                        strMsg = string.Format("此券【{0}】已排除促销商品:\r\n-->{1}\r\n剩余商品无法适用", couponH.couponNo, strExcludeWin);
                        if (CouponCallBack != null)
                            CouponCallBack(couponRow, strMsg, false);
                        return;
                    }
                    // Qualifying total after promotion lines are excluded, less the coupons
                    // already applied. The payable amount is capped to this value.
                    decimal TtlAmt = Math.Round(LstSalesDetail.Sum(p => p.ShopSalesAmt), 2) - lstCoupons.Sum(p => p.CouponAmt);
                    // Example: qualifying lines total 100.00 and applied coupons 20.00, so the cap
                    // is 80.00; a remainder of 95.00 becomes 80.00, and orgPayAmt follows it.
                    decimal amt = RemainderPayAmt;
                    if (RemainderPayAmt >= TtlAmt)
                    {
                        amt = TtlAmt;
                    }
                    if (RemainderPayAmt < TtlAmt)
                    {
                        amt = RemainderPayAmt;
                    }
                    RemainderPayAmt = amt;
                    orgPayAmt = RemainderPayAmt;
                }
            }

            //条件限制
            if (couponH.UseCondition != ConditionType.NoUse)
            {
                if (couponH.UseCondition == ConditionType.ExcludeCate)
                {
                    if (couponItems != null && couponItems.Count > 0)
                    {
                        //券排除的类别
                        List<CouponItems> couponItemsExcludeCate = couponItems.FindAll(p => p.itemType.Equals("excludeCate"));
                        if (couponItemsExcludeCate != null && couponItemsExcludeCate.Count > 0)
                        {
                            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                            {
                                couponItemsExcludeCate.ForEach(p =>
                                {
                                    // Cloud-data stores match categories by name, while single
                                    // stores match by id. Both rules run when both settings hold.
                                    LstSalesDetail.RemoveAll(detail => detail.CategoryName.Equals(p.itemName));
                                });
                            }
                            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.SingleStore)
                            {
                                couponItemsExcludeCate.ForEach(p =>
                                {
                                    LstSalesDetail.RemoveAll(detail => detail.CategoryId.Equals(p.itemId));
                                });
                            }
                            // Exclusion entries are dropped from couponItems, so what remains
                            // lists only categories the coupon applies to.
                            couponItems.RemoveAll(p => p.itemType.Equals("excludeCate"));

                            //排除类别后剩余商品为0
                            if (LstSalesDetail.Count == 0)
                            {
                                List<string> lst = couponItemsExcludeCate.Select(p => p.itemName).ToList();
                                string strWin = "'" + string.Join("','", lst) + "'";
                                strMsg = string.Format("此券【{0}】排除类别:\r\n-->{1}\r\n剩余商品无法适用", couponH.couponNo, strWin);
                                couponTip.MsgTip = strMsg;
                                if (CouponCallBack != null)
                                    CouponCallBack(couponRow, strMsg, false);
                                return;
                            }

                            //排除类别后券无适用类别时,以购物车剩余类别作为适用范围
                            if (couponItems.Count == 0)
                            {
                                GetCouponItems(couponH, LstSalesDetail, couponItems);
                            }

                            decimal TtlAmt = Math.Round(LstSalesDetail.Sum(p => p.ShopSalesAmt), 2);
                            // A full-order coupon displaces category and item coupons: they are
                            // announced through CouponClear and removed before the cap is worked
                            // out.
                            if (tmpCouponType == CouponTypeEnum.Full || tmpCouponType == CouponTypeEnum.FullCoupons)
                            {
                                //清除非全场优惠券
                                List<ListCoupons> lstFullCouponsCoupons = lstCoupons.FindAll(p => p.CouponType != CouponTypeEnum.Full && p.CouponType != CouponTypeEnum.FullCoupons);
                                if (lstFullCouponsCoupons != null && lstFullCouponsCoupons.Count > 0)
                                {
                                    List<string> lstCouponss = lstFullCouponsCoupons.Select(p => p.CouponNo).ToList();
                                    if (CouponClear != null)
                                        CouponClear(lstCouponss);

                                    lstCoupons.RemoveAll(p => p.CouponType != CouponTypeEnum.Full && p.CouponType != CouponTypeEnum.FullCoupons);
                                }
                            }

                            TtlAmt = TtlAmt - lstCoupons.Sum(p => p.CouponAmt);
                            if (RemainderPayAmt >= TtlAmt)
                            {
                                RemainderPayAmt = TtlAmt;
                            }
                            if (RemainderPayAmt < TtlAmt)
                            {
                                RemainderPayAmt = RemainderPayAmt;
                            }
                            orgPayAmt = RemainderPayAmt;
                        }
                    }
                    else
                    {
                        // An ExcludeCate coupon with no items at all takes every category in the
                        // cart as its scope.
                        GetCouponItems(couponH, LstSalesDetail, couponItems);
                    }
                }
                else
                {
                    //按范围使用
                    if (couponItems != null && couponItems.Count > 0)
                    {
                        List<string> lstCatetory = new List<string>();
                        // Cart category names are collected before filtering, for the refusal
                        // message.
                        List<string> lstCatName = LstSalesDetail.Select(p => p.CategoryName).Distinct().ToList();
                        // Both filters run when the store is both cloud-data and single-store,
                        // each narrowing the list further.
                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                        {
                            lstCatetory = couponItems.Select(p => p.itemName).Distinct().ToList();
                            LstSalesDetail = LstSalesDetail.FindAll(p => lstCatetory.Contains(p.CategoryName));
                        }
                        if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.SingleStore)
                        {
                            lstCatetory = couponItems.Select(p => p.itemId).Distinct().ToList();
                            LstSalesDetail = LstSalesDetail.FindAll(p => lstCatetory.Contains(p.CategoryId));
                        }

                        if (LstSalesDetail.Count == 0)
                        {
                            string _tmpCat = "'" + string.Join("','", lstCatetory) + "'";
                            string _tmpSales = "'" + string.Join("','", lstCatName) + "'";
                            strMsg = string.Format("此券【{0}】适用类别:\r\n-->{1}\r\n购物车商品类别:\r\n-->{2}", couponH.couponNo, _tmpCat, _tmpSales);
                            couponTip.MsgTip = strMsg;
                            if (CouponCallBack != null)
                                CouponCallBack(couponRow, strMsg, false);
                            return;
                        }
                        decimal TtlAmt = Math.Round(LstSalesDetail.Sum(p => p.ShopSalesAmt), 2) - lstCoupons.Sum(p => p.CouponAmt);
                        if (RemainderPayAmt >= TtlAmt)
                        {
                            RemainderPayAmt = TtlAmt;
                        }
                        if (RemainderPayAmt < TtlAmt)
                        {
                            RemainderPayAmt = RemainderPayAmt;
                        }
                        orgPayAmt = RemainderPayAmt;
                    }
                }
            }
            //商品筛选
            List<SalesDetailMaster> lstTmpSales = LstSalesDetail;

            //不包含不打折商品
            if (couponH.IncludeNoDis == IncludeDis.NoInclude)
            {
                // NoInclude keeps only lines that enjoy member prices. Include keeps only lines
                // that do not.
                lstTmpSales = LstSalesDetail.FindAll(p => p.EnjoyVIPPrice);
                if (lstTmpSales == null || lstTmpSales.Count == 0)
                {
                    List<string> lst = LstSalesDetail.Select(p => string.Format("{0}", p.ItemName)).Distinct().ToList();
                    string strCoupWin = "'" + string.Join("','", lst) + "'";
                    strMsg = string.Format("此券【{0}】已排除不打折商品:\r\n-->{1},未达到最低消费标准{2}!", couponH.couponNo, strCoupWin, minSalesAmt);
                    if (minSalesAmt <= 0)
                    {
                        strMsg = string.Format("此券【{0}】已排除不打折商品:\r\n-->{1},无任何可以使用优惠券的商品!", couponH.couponNo, strCoupWin);
                    }
                    couponTip.MsgTip = strMsg;
                    if (CouponCallBack != null)
                        CouponCallBack(couponRow, strMsg, false);
                    return;
                }
            }
            //排除打折商品
            if (couponH.IncludeNoDis == IncludeDis.Include)
            {
                lstTmpSales = LstSalesDetail.FindAll(p => p.EnjoyVIPPrice == false);
                if (lstTmpSales == null || lstTmpSales.Count <= 0)
                {
                    List<string> lst = LstSalesDetail.Select(p => string.Format("{0}", p.ItemName)).Distinct().ToList();
                    string strCoupWin = "'" + string.Join("','", lst) + "'";
                    strMsg = string.Format("此券【{0}】已排除打折商品:\r\n-->{1},未达到最低消费标准{2}!", couponH.couponNo, strCoupWin, minSalesAmt);
                    if (minSalesAmt <= 0)
                    {
                        strMsg = string.Format("此券【{0}】已排除打折商品:\r\n-->{1},无任何可以使用优惠券的商品!", couponH.couponNo, strCoupWin);
                    }
                    couponTip.MsgTip = strMsg;
                    if (CouponCallBack != null)
                        CouponCallBack(couponRow, strMsg, false);
                    return;
                }
            }

            IsSalesRange = couponH.IsSalesRange;
            // TotalTtl starts as the SellingAmt sum of the filtered lines; later steps replace it
            // depending on coupon type and minimum spend.
            decimal TotalTtl = lstTmpSales.Sum(p => p.SellingAmt);
            int limitCheckRule = 0;
            decimal limitCheckSalesQty = 0;

            // Quantity limits apply only to these coupon types. Item coupons read the rule, which
            // picks the price order, but use no quantity cap.
            if (tmpCouponType == CouponTypeEnum.FullCoupons || tmpCouponType == CouponTypeEnum.CateCoupons || tmpCouponType == CouponTypeEnum.sku)
            {
                limitCheckRule = couponH.limitCheckRule.GetValueOrDefault();
                limitCheckSalesQty = couponH.limitCheckSalesQty.GetValueOrDefault();
                if (tmpCouponType == CouponTypeEnum.sku)
                {
                    limitCheckSalesQty = 0;
                }
            }

            if (tmpCouponType == CouponTypeEnum.Full || tmpCouponType == CouponTypeEnum.FullCoupons)
            {
                List<SalesDetailMaster> lstSales;
                // A refusal here has already been reported through CouponCallBack by
                // LimitCheckSalesQty.
                if (!LimitCheckSalesQty(lstTmpSales, out lstSales, couponH, couponRow, out strMsg, tmpCouponType, limitCheckSalesQty, limitCheckRule, couponTip))
                {
                    return;
                }

                // The minimum spend is measured on the lines before the quantity limit, while the
                // discount base below uses the capped lines.
                TotalTtl = lstTmpSales.Sum(p => p.SellingAmt);
                lstTmpSales = lstSales;
                //满折/抵扣最低金额：满某金额享受抵扣/折扣
                if (IsOpenMinSales)
                {
                    if (minSalesAmt > 0)
                    {
                        //适用范围内商品列表
                        List<string> lstSalessrtr = lstTmpSales.Select(p => string.Format("{0}", p.ItemName)).Distinct().ToList();
                        string strComWin = "'" + string.Join("','", lstSalessrtr) + "'";
                        if (minSalesAmt > TotalTtl)
                        {
                            strMsg = string.Format("此券【{0}】适应范围内商品:\r\n-->{1}\r\n未达到最低消费标准 {2} ,还差 {3}!", couponTip.CouponNo, strComWin, minSalesAmt, minSalesAmt - TotalTtl);
                            if (couponH.IncludeNoDis == IncludeDis.NoInclude)
                            {
                                strMsg = string.Format("已排除不打折商品,\r\n{0}", strMsg);
                            }
                            if (couponH.IncludeNoDis == IncludeDis.Include)
                            {
                                strMsg = string.Format("已排除打折商品,\r\n{0}", strMsg);
                            }
                            couponTip.MsgTip = strMsg;
                            if (CouponCallBack != null)
                                CouponCallBack(couponRow, couponTip.MsgTip, false);
                            return;
                        }
                        else
                        {
                            if (lstCoupons != null && lstCoupons.Count > 0)
                            {
                                List<ListCoupons> lstOpen = lstCoupons.FindAll(p =>
                                {
                                    if (p.CouponType == CouponTypeEnum.Full || p.CouponType == CouponTypeEnum.FullCoupons)
                                    {
                                        return p.IsOpenMinSales && p.MinSalesAmt.GetValueOrDefault() > 0;
                                    }
                                    return false;
                                });
                                if (lstOpen != null && lstOpen.Count > 0)
                                {
                                    // The minimum spends of full-order coupons already applied are
                                    // taken off the total first, so each stacked coupon must be
                                    // covered by its own share of the spend. For example, 250
                                    // minus 100 already used leaves 150 against a new minimum of
                                    // 100.
                                    var AllMinSalesAmt = lstOpen.Sum(p => p.MinSalesAmt);
                                    decimal _ttlAmt = TotalTtl - AllMinSalesAmt.GetValueOrDefault();
                                    TotalTtl = _ttlAmt;
                                    if (minSalesAmt > _ttlAmt)
                                    {
                                        strMsg = string.Format("此券【{0}】使用范围内商品:\r\n-->{1}\r\n未达到最低消费标准{2}", couponTip.CouponNo, strComWin, minSalesAmt);
                                        if (_ttlAmt <= 0)
                                        {
                                            strMsg += string.Format(",还差{0}!", minSalesAmt);
                                        }
                                        else
                                        {
                                            strMsg += string.Format(",还差{0}!", minSalesAmt - TotalTtl);
                                        }
                                        if (couponH.IncludeNoDis == IncludeDis.NoInclude)
                                        {
                                            strMsg = string.Format("已排除不打折商品,\r\n{0}", strMsg);
                                        }
                                        if (couponH.IncludeNoDis == IncludeDis.Include)
                                        {
                                            strMsg = string.Format("已排除打折商品,\r\n{0}", strMsg);
                                        }
                                        couponTip.MsgTip = strMsg;
                                        if (CouponCallBack != null)
                                            CouponCallBack(couponRow, couponTip.MsgTip, false);
                                        return;
                                    }
                                }
                            }
                        }
                        // Number of times the minimum spend fits into the qualifying total. For
                        // example, 250 against a minimum of 100 gives 2. IsSatisfy allows that
                        // many coupons of the same type and value.
                        nOverlapQty = (int)Math.Floor(TotalTtl / minSalesAmt);
                    }
                }

                //满金额
                if (!IsOpenMinSales)
                {
                    // Without a minimum spend, the base is price times quantity of the capped
                    // lines, rounded to cents. For example, 3 × 4.99 gives 14.97.
                    TotalTtl = Math.Round(lstTmpSales.Sum(p => p.SellingPrice * p.SalesQty), 2);
                }
                decimal amt = RemainderPayAmt;
                // The payable amount is capped at the base, so the stored coupon amount cannot
                // exceed what the qualifying goods cost.
                if (RemainderPayAmt >= TotalTtl)
                {
                    amt = TotalTtl;
                }
                if (RemainderPayAmt < TotalTtl)
                {
                    amt = RemainderPayAmt;
                }
                RemainderPayAmt = amt;

                // Stacking rules are checked only when another full-order coupon is already
                // applied.
                List<ListCoupons> lstSaleRangCoupons = lstCoupons.FindAll(p => p.CouponType == CouponTypeEnum.Full || p.CouponType == CouponTypeEnum.FullCoupons);
                if (lstSaleRangCoupons != null && lstSaleRangCoupons.Count > 0)
                {
                    //不能重复叠加刷使用范围
                    if (!IsSatisfy(couponH, lstCoupons, CouponTypeEnum.Full, couponTip))
                    {
                        return;
                    }
                }
                List<ListCoupons> _lstCoupons = lstCoupons.FindAll(p => p.CouponType != CouponTypeEnum.Full && p.CouponType != CouponTypeEnum.FullCoupons);
                if (_lstCoupons != null && _lstCoupons.Count > 0)
                {
                    //已存在商品或类别优惠券 清空原本券 刷新RemainderPayAmt
                    List<string> lst = _lstCoupons.Select(p => p.CouponNo).ToList();
                    if (CouponClear != null)
                        CouponClear(lst);

                    // After the other coupons are cleared, the amount they had deducted becomes
                    // payable again, so the cap restarts from the original payable amount.
                    amt = orgPayAmt;
                    RemainderPayAmt = orgPayAmt;
                    if (RemainderPayAmt >= TotalTtl)
                    {
                        amt = TotalTtl;
                    }
                    if (RemainderPayAmt < TotalTtl)
                    {
                        amt = RemainderPayAmt;
                    }
                    RemainderPayAmt = amt;
                }
                // A full-order coupon replaces every category and item coupon. Those were cleared
                // and announced through CouponClear above, and the payable amount was recomputed
                // from orgPayAmt.
                lstCoupons.RemoveAll(p => p.CouponType != CouponTypeEnum.Full && p.CouponType != CouponTypeEnum.FullCoupons);

                if (couponH.CouponDiscountTypeE == CouponDiscountTypeEnum.Off)
                {
                    if (couponValue == 0)
                    {
                        // A zero-value Off coupon takes the whole remaining payable amount.
                        couponValue = RemainderPayAmt;
                    }
                    else
                    {
                        if (couponValue == 100)
                        {
                            return;
                        }
                        // Off-type coupons store the percentage paid, not the amount saved. A
                        // value of 80 on a 123.45 base gives floor(123.45 × 0.20 × 100) / 100,
                        // which is 24.69, before the shop's rounding rule. A value of 100 saves
                        // nothing, so it returns without adding a coupon.
                        couponValue = CommonSales.GetRoundValue(Math.Floor(Math.Round(lstTmpSales.Sum(p => p.SellingPrice * p.SalesQty), 2) * ((100 - couponValue) / 100) * 100) / 100);
                    }
                }
                decimal xamt = 0;
                // xamt is the lesser of the remaining payable amount and the base; AddCoupon then
                // stores the lesser of that and the coupon value. For example, a 20 coupon on a 50
                // base with 15 payable is stored as 15.
                decimal tamt = Math.Round(lstTmpSales.Sum(p => p.SellingPrice * p.SalesQty), 2);
                if (RemainderPayAmt >= tamt)
                {
                    xamt = tamt;
                }
                if (RemainderPayAmt < tamt)
                {
                    xamt = RemainderPayAmt;
                }
                // Full-order coupons carry no sales line; AddCoupon reads salesItem only for cate
                // and sku entries.
                AddCoupon(couponH, couponValue, xamt, null, tmpCouponType, "full", null, couponRow);
            }
            else if (tmpCouponType == CouponTypeEnum.cate || tmpCouponType == CouponTypeEnum.CateCoupons)
            {
                // Category and item coupons with no scope list are dropped without a callback.
                if (couponItems == null || couponItems.Count == 0)
                {
                    //券无类别
                    return;
                }

                // Category coupons are considered only while no full-order coupon is applied;
                // otherwise they are refused at the end of this branch.
                List<ListCoupons> lstCatCoupons = lstCoupons.FindAll(p => p.CouponType == CouponTypeEnum.Full || p.CouponType == CouponTypeEnum.FullCoupons);
                if (lstCatCoupons == null || lstCatCoupons.Count == 0)
                {
                    //券设置的类别
                    List<string> lstCatetory = new List<string>();
                    //券类别范围内的商品
                    List<SalesDetailMaster> lstTmp = new List<SalesDetailMaster>();
                    //购物车类别
                    List<string> lstSaleCategory = LstSalesDetail.Select(p => p.CategoryName).Distinct().ToList();

                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        lstCatetory = couponItems.Select(p => p.itemName).Distinct().ToList();
                        // The scope comes from lstTmpSales, after the discount filter, while the
                        // cart categories for the message come from the wider list.
                        lstTmp = lstTmpSales.FindAll(p => lstCatetory.Contains(p.CategoryName));
                    }
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.SingleStore)
                    {
                        lstCatetory = couponItems.Select(p => p.itemId).Distinct().ToList();
                        lstTmp = lstTmpSales.FindAll(p => lstCatetory.Contains(p.CategoryId));
                    }

                    string strCategory = "'" + string.Join("','", lstCatetory) + "'";
                    string strSales = "'" + string.Join("','", lstSaleCategory) + "'";
                    if (lstTmp == null || lstTmp.Count == 0)
                    {
                        strMsg = string.Format("此券【{0}】适用类别:\r\n-->{1}\r\n购物车商品类别:\r\n-->{2}", couponH.couponNo, strCategory, strSales);
                        couponTip.MsgTip = strMsg;
                        if (CouponCallBack != null)
                            CouponCallBack(couponRow, couponTip.MsgTip, false);
                        return;
                    }

                    List<SalesDetailMaster> lstLimitSales;
                    if (!LimitCheckSalesQty(lstTmp, out lstLimitSales, couponH, couponRow, out strMsg, tmpCouponType, limitCheckSalesQty, limitCheckRule, couponTip))
                    {
                        return;
                    }

                    // cateAmt is measured before the quantity limit; it is recomputed from the
                    // capped lines further down.
                    decimal cateAmt = lstTmp.Sum(p => p.SellingAmt);
                    lstTmp = lstLimitSales;
                    //分类计算使用情况
                    if (cateAmt <= 0)
                    {
                        strMsg = string.Format("此券【{0}】适用范围内商品消费金额0,未达到最低消费{1}!", couponTip.CouponNo, minSalesAmt);
                        couponTip.MsgTip = strMsg;
                        if (CouponCallBack != null)
                            CouponCallBack(couponRow, couponTip.MsgTip, false);
                        return;
                    }

                    // Unless range mode is on, the minimum spend is checked against the category
                    // total rather than the whole qualifying total.
                    if (IsOpenMinSales && !IsSalesRange)
                    {
                        TotalTtl = cateAmt;
                    }
                    if (IsOpenMinSales && minSalesAmt > TotalTtl)
                    {
                        strMsg = string.Format("此券【{0}】适用范围内商品未达到最低消费标准 {1} ,还差 {2}!", couponTip.CouponNo, minSalesAmt, minSalesAmt - TotalTtl);
                        if (couponH.IncludeNoDis == IncludeDis.NoInclude)
                        {
                            strMsg = string.Format("已排除不打折商品,\r\n{0}", strMsg);
                        }
                        if (couponH.IncludeNoDis == IncludeDis.Include)
                        {
                            strMsg = string.Format("已排除打折商品,\r\n{0}", strMsg);
                        }
                        couponTip.MsgTip = strMsg;
                        if (CouponCallBack != null)
                            CouponCallBack(couponRow, couponTip.MsgTip, false);
                        return;
                    }

                    //满金额 商品分摊
                    cateAmt = Math.Round(lstTmp.Sum(p => p.SellingPrice * p.SalesQty), 2);
                    if (IsOpenMinSales && !IsSalesRange)
                    {
                        TotalTtl = cateAmt;
                    }

                    if (IsOpenMinSales)
                    {
                        List<ListCoupons> _lstOpenMinSales = lstCoupons.FindAll(p =>
                        {
                            if (p.CouponType == CouponTypeEnum.cate || p.CouponType == CouponTypeEnum.CateCoupons)
                            {
                                return p.IsOpenMinSales && p.MinSalesAmt.GetValueOrDefault() > 0;
                            }
                            return false;
                        });
                        if (_lstOpenMinSales != null && _lstOpenMinSales.Count > 0)
                        {
                            var AllMinSalesAmt = _lstOpenMinSales.Sum(p => p.MinSalesAmt);
                            decimal _ttlAmt = TotalTtl - AllMinSalesAmt.GetValueOrDefault();
                            TotalTtl = _ttlAmt;
                            if (minSalesAmt > _ttlAmt)
                            {
                                if (_ttlAmt <= 0)
                                {
                                    strMsg = string.Format("此券【{0}】使用范围内商品未达到最低消费标准 {1} ,还差 {2}!", couponTip.CouponNo, minSalesAmt, minSalesAmt);
                                }
                                else
                                {
                                    strMsg = string.Format("此券【{0}】使用范围内商品未达到最低消费标准 {1} ,还差 {2}!", couponTip.CouponNo, minSalesAmt, minSalesAmt - TotalTtl);
                                }

                                if (couponH.IncludeNoDis == IncludeDis.NoInclude)
                                {
                                    strMsg = string.Format("已排除不打折商品,\r\n{0}", strMsg);
                                }
                                if (couponH.IncludeNoDis == IncludeDis.Include)
                                {
                                    strMsg = string.Format("已排除打折商品,\r\n{0}", strMsg);
                                }
                                couponTip.MsgTip = strMsg;
                                if (CouponCallBack != null)
                                    CouponCallBack(couponRow, couponTip.MsgTip, false);
                                return;
                            }
                        }
                        // Example: a category total of 320 against a minimum spend of 150 gives 2.
                        nOverlapQty = (int)Math.Floor(TotalTtl / minSalesAmt);
                    }

                    // Categories covered by item coupons that were merged into category scope also
                    // join the conflict check below.
                    List<ListCoupons> lstSkuCoupons = lstCoupons.Where(p => !string.IsNullOrEmpty(p.strDescription) && p.ItemId == "" && p.ItemType == "cate").ToList();
                    if (lstSkuCoupons != null && lstSkuCoupons.Count > 0)
                    {
                        List<string> lstSkuLog = new List<string>();
                        lstSkuCoupons.ForEach(p =>
                        {
                            lstSkuLog.AddRange(p.ListDescription);
                        });
                        lstCatetory = lstCatetory.Union(lstSkuLog).ToList();
                    }
                    // lstCatCoupons now holds category coupons already applied whose category lies
                    // in this coupon's scope.
                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        lstCatCoupons = lstCoupons.FindAll(p => lstCatetory.Contains(p.CategoryName) && p.ItemId == "" && p.ItemType == "cate");
                    }
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.SingleStore)
                    {
                        lstCatCoupons = lstCoupons.FindAll(p => lstCatetory.Contains(p.CategoryId) && p.ItemId == "" && p.ItemType == "cate");
                    }
                    if (lstCatCoupons != null && lstCatCoupons.Count > 0)
                    {
                        if (!IsSatisfy(couponH, lstCatCoupons, CouponTypeEnum.cate, couponTip))
                        {
                            return;
                        }

                        // Example: 80 of category spend with 30 already taken by earlier category
                        // coupons leaves 50 for this one.
                        var ttlCpAmt = lstCatCoupons.Sum(p => p.CouponAmt);
                        decimal chkAmt = cateAmt - ttlCpAmt;
                        // Earlier category coupons already use up the whole category spend, so
                        // nothing is left to discount.
                        if (chkAmt <= 0)
                        {
                            couponTip.MsgTip = string.Format("此券【{0}】-->不可使用!", couponTip.CouponNo);
                            if (CouponCallBack != null)
                                CouponCallBack(couponRow, couponTip.MsgTip, false);
                            return;
                        }

                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                        {
                            lstCoupons.RemoveAll(p => lstCatetory.Contains(p.CategoryName) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }
                        if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.SingleStore)
                        {
                            lstCoupons.RemoveAll(p => lstCatetory.Contains(p.CategoryId) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }

                        decimal xamt = 0.00M;
                        // The coupon is attached to the highest-value line in its scope.
                        SalesDetailMaster salesItem = lstTmp.OrderByDescending(p => p.SellingAmt).First();
                        // For amount coupons xamt is the lesser of the remainder and the spend
                        // still uncovered; the coupon's face value is capped by AddCoupon.
                        if (couponH.CouponDiscountTypeE == CouponDiscountTypeEnum.Full)
                        {
                            if (RemainderPayAmt >= chkAmt)
                            {
                                xamt = chkAmt;
                            }
                            if (RemainderPayAmt < chkAmt)
                            {
                                xamt = RemainderPayAmt;
                            }
                        }
                        // For discount coupons the discount is worked out on the uncovered spend,
                        // then capped by the remaining payable amount.
                        if (couponH.CouponDiscountTypeE == CouponDiscountTypeEnum.Off)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = chkAmt;
                            }
                            else
                            {
                                if (couponValue == 100)
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(chkAmt * ((100 - couponValue) / 100) * 100) / 100);
                            }

                            if (RemainderPayAmt >= couponValue)
                            {
                                xamt = couponValue;
                            }
                            if (RemainderPayAmt < couponValue)
                            {
                                xamt = RemainderPayAmt;
                            }
                        }
                        AddCoupon(couponH, couponValue, xamt, salesItem, tmpCouponType, "cate", lstCatetory, couponRow);
                    }
                    else
                    {
                        //清除包含单品类型的优惠券后 再添加类别优惠券
                        List<ListCoupons> lstRemove = new List<ListCoupons>();
                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                        {
                            lstRemove = lstCoupons.FindAll(p => lstCatetory.Contains(p.CategoryName) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }
                        if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.SingleStore)
                        {
                            lstRemove = lstCoupons.FindAll(p => lstCatetory.Contains(p.CategoryId) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }
                        if (lstRemove != null && lstRemove.Count > 0)
                        {
                            var lst = lstRemove.Select(p => p.CouponNo).ToList();
                            if (CouponClear != null)
                                CouponClear(lst);
                        }
                        if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                        {
                            lstCoupons.RemoveAll(p => lstCatetory.Contains(p.CategoryName) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }
                        if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.SingleStore)
                        {
                            lstCoupons.RemoveAll(p => lstCatetory.Contains(p.CategoryId) && !string.IsNullOrEmpty(p.ItemId) && p.ItemType == "sku");
                        }

                        // Here the discount is worked out on the whole category spend, as nothing
                        // in the category is covered yet.
                        if (couponH.CouponDiscountTypeE == CouponDiscountTypeEnum.Off)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = cateAmt;
                            }
                            else
                            {
                                if (couponValue == 100)
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(cateAmt * ((100 - couponValue) / 100) * 100) / 100);
                            }
                        }

                        decimal xamt = 0.00M;
                        if (cateAmt >= couponValue)
                        {
                            xamt = couponValue;
                        }
                        if (cateAmt < couponValue)
                        {
                            xamt = cateAmt;
                        }
                        // The discount never exceeds the category spend or the remaining payable
                        // amount.
                        if (RemainderPayAmt < xamt)
                        {
                            xamt = RemainderPayAmt;
                        }
                        SalesDetailMaster salesItem = lstTmp.OrderByDescending(p => p.SellingAmt).First();
                        AddCoupon(couponH, couponValue, xamt, salesItem, tmpCouponType, "cate", lstCatetory, couponRow);
                    }
                }
                else
                {
                    // A full-order coupon is already applied, so this category coupon is refused
                    // and the full-order coupon numbers are listed.
                    var rerultCoupon = lstCatCoupons.Select(p => p.CouponNo);

                    strMsg = string.Format("此券【{0}】,不可再使用，已使用全场优惠券!\r\n-->{1}", couponH.couponNo, "'" + string.Join(",", rerultCoupon) + "'");
                    couponTip.MsgTip = strMsg;
                    if (CouponCallBack != null)
                        CouponCallBack(couponRow, couponTip.MsgTip, false);
                    return;
                }
            }
            else if (tmpCouponType == CouponTypeEnum.sku || tmpCouponType == CouponTypeEnum.SkuCoupons)
            {
                // Item coupons need an explicit item list; none is generated from the cart here.
                if (couponItems == null || couponItems.Count == 0)
                {
                    //券无商品
                    return;
                }
                List<ListCoupons> lstSCatCoupons = lstCoupons.FindAll(p => p.CouponType == CouponTypeEnum.Full || p.CouponType == CouponTypeEnum.FullCoupons);
                if (lstSCatCoupons == null || lstSCatCoupons.Count == 0)
                {
                    //券使用按单品排序
                    if (limitCheckRule == 0)
                    {
                        // Rule 0 tries the dearest item first. Any other value tries the cheapest
                        // first. The first cart line listed on the coupon is the one it applies
                        // to.
                        lstTmpSales = lstTmpSales.OrderByDescending(p => p.RetailPrice).ToList();
                    }
                    else
                    {
                        lstTmpSales = lstTmpSales.OrderBy(p => p.RetailPrice).ToList();
                    }

                    bool ingFlag = false;
                    //查找购物车中第一个券适用的商品
                    CouponItems item = null;
                    string salesDetailId = "";
                    foreach (var sItem in lstTmpSales)
                    {
                        // Items are matched by exact item code, and the loop stops at the first
                        // cart line, in the price order above, that the coupon lists.
                        item = couponItems.Find(p => p.itemCode.Equals(sItem.ItemCode));
                        if (item != null)
                        {
                            salesDetailId = sItem.id;
                            ingFlag = true;
                            break;
                        }
                    }

                    if (!ingFlag || item == null)
                    {
                        List<string> lstLog = couponItems.Select(p => p.itemName).ToList();
                        string strLog = "'" + string.Join(",", lstLog) + "'";
                        strMsg += string.Format("此券【{0}】不支持商品列表:\r\n-->{1}", couponTip.CouponNo, strLog);
                        couponTip.MsgTip = strMsg;
                        if (CouponCallBack != null)
                            CouponCallBack(couponRow, couponTip.MsgTip, false);
                        return;
                    }

                    List<ListCoupons> lstCats = null;
                    // salesItem is the line chosen above, looked up again by its id.
                    SalesDetailMaster salesItem = lstTmpSales.Find(p => p.id.Equals(salesDetailId));

                    if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                    {
                        lstCats = lstCoupons.FindAll(p => (p.CategoryName ?? "").Equals(salesItem.CategoryName ?? "") && p.ItemType == "cate");
                    }
                    if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.SingleStore)
                    {
                        lstCats = lstCoupons.FindAll(p => p.CategoryId.Equals(salesItem.CategoryId) && p.ItemType == "cate");
                    }
                    // An item coupon is refused when a category coupon already covers that item's
                    // category.
                    if (lstCats != null && lstCats.Count > 0)
                    {
                        strMsg = "已使用包含单品优惠的类别优惠券!\r\n-->";
                        var lstCPm = lstCats.Select(p => p.CouponNo).ToList();
                        couponTip.MsgTip = strMsg + string.Join(",", lstCPm);
                        if (CouponCallBack != null)
                            CouponCallBack(couponRow, strMsg, false);
                        return;
                    }
                    // The spend covers every line with that item code, since one item may appear
                    // on several lines.
                    var TotalTtlAmt = lstTmpSales.FindAll(p => p.ItemCode.Equals(item.itemCode)).Sum(p => p.SellingAmt);
                    if (TotalTtlAmt <= 0)
                    {
                        strMsg = string.Format("此券【{0}】使用范围内的商品消费金额为0,未达到最低消费标准{1}!", couponTip.CouponNo, minSalesAmt);
                        couponTip.MsgTip = strMsg;
                        if (CouponCallBack != null)
                            CouponCallBack(couponRow, strMsg, false);
                        return;
                    }

                    // Unless range mode is on, the minimum spend is tested against this item's
                    // spend alone.
                    if (IsOpenMinSales && !IsSalesRange)
                    {
                        TotalTtl = TotalTtlAmt;
                    }

                    if (IsOpenMinSales)
                    {
                        if (minSalesAmt > TotalTtl)
                        {
                            strMsg = string.Format("此券【{0}】使用范围内商品未达到最低消费标准 {1} ,还差 {2}!", couponTip.CouponNo, minSalesAmt, minSalesAmt - TotalTtl);
                            if (couponH.IncludeNoDis == IncludeDis.NoInclude)
                            {
                                strMsg = string.Format("已排除不打折商品,\r\n{0}", strMsg);
                            }
                            if (couponH.IncludeNoDis == IncludeDis.Include)
                            {
                                strMsg = string.Format("已排除打折商品,\r\n{0}", strMsg);
                            }
                            couponTip.MsgTip = strMsg;
                            if (CouponCallBack != null)
                                CouponCallBack(couponRow, couponTip.MsgTip, false);
                            return;
                        }
                        // Example: 90 of item spend against a minimum of 30 gives 3.
                        nOverlapQty = (int)Math.Floor(TotalTtl / minSalesAmt);
                    }

                    // Item coupons already applied to the same item decide whether this one may
                    // stack.
                    List<ListCoupons> lstSkuCoupons = lstCoupons.FindAll(p => p.ItemCode.Equals(item.itemCode) && p.ItemType == "sku");
                    if (lstSkuCoupons != null && lstSkuCoupons.Count > 0)
                    {
                        if (!IsSatisfy(couponH, lstSkuCoupons, CouponTypeEnum.sku, couponTip))
                        {
                            return;
                        }
                        var ttlSkuAmt = lstSkuCoupons.Sum(p => p.CouponAmt);

                        // Only the item spend not yet covered by earlier item coupons is left to
                        // discount.
                        decimal chkAmt = TotalTtlAmt - ttlSkuAmt;
                        if (chkAmt <= 0)
                        {
                            // Earlier coupons already cover the item's whole spend. This returns
                            // without a callback.
                            return;
                        }
                        decimal xamt = 0.00M;
                        if (couponH.CouponDiscountTypeE == CouponDiscountTypeEnum.Full)
                        {
                            if (RemainderPayAmt >= chkAmt)
                            {
                                xamt = chkAmt;
                            }
                            if (RemainderPayAmt < chkAmt)
                            {
                                xamt = RemainderPayAmt;
                            }
                        }
                        if (couponH.CouponDiscountTypeE == CouponDiscountTypeEnum.Off)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = chkAmt;
                            }
                            else
                            {
                                if (couponValue == 100)
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(chkAmt * ((100 - couponValue) / 100) * 100) / 100);
                            }

                            if (RemainderPayAmt >= couponValue)
                            {
                                xamt = couponValue;
                            }
                            if (RemainderPayAmt < couponValue)
                            {
                                xamt = RemainderPayAmt;
                            }
                        }
                        List<string> lstSkusCode = new List<string>() { item.itemCode };
                        AddCoupon(couponH, couponValue, xamt, salesItem, tmpCouponType, "sku", lstSkusCode, couponRow);
                    }
                    else
                    {
                        // First item coupon on this item: a discount coupon is worked out on the
                        // item's whole spend.
                        if (couponH.CouponDiscountTypeE == CouponDiscountTypeEnum.Off)
                        {
                            if (couponValue == 0)
                            {
                                couponValue = TotalTtlAmt;
                            }
                            else
                            {
                                if (couponValue == 100)
                                {
                                    return;
                                }
                                couponValue = CommonSales.GetRoundValue(Math.Floor(TotalTtlAmt * ((100 - couponValue) / 100) * 100) / 100);
                            }
                        }

                        decimal xamt = 0.00M;
                        if (TotalTtlAmt >= couponValue)
                        {
                            xamt = couponValue;
                        }
                        if (TotalTtlAmt < couponValue)
                        {
                            xamt = TotalTtlAmt;
                        }
                        // The amount is capped at the item's spend, then at the remaining payable
                        // amount.
                        if (RemainderPayAmt < xamt)
                        {
                            xamt = RemainderPayAmt;
                        }
                        List<string> lstSkuCode = new List<string>() { item.itemCode };
                        AddCoupon(couponH, couponValue, xamt, salesItem, tmpCouponType, "sku", lstSkuCode, couponRow);
                    }
                }
                else
                {
                    // A full-order coupon is already applied, so item coupons are refused.
                    strMsg = "已使用全场优惠券:\r\n-->";
                    var rerultCoupon = lstSCatCoupons.Select(p => p.CouponNo);

                    couponTip.MsgTip = strMsg + string.Join(",", rerultCoupon);
                    if (CouponCallBack != null)
                        CouponCallBack(couponRow, couponTip.MsgTip, false);
                    return;
                }
            }
        }
        /// <summary>
        /// 根据购物车类别生成券适用类别
        /// </summary>
        /// <param name="couponH"></param>
        /// <param name="LstSalesDetail"></param>
        /// <param name="couponItems"></param>
        private static void GetCouponItems(CouponH couponH, List<SalesDetailMaster> LstSalesDetail, List<CouponItems> couponItems)
        {
            // Cloud-data stores produce entries with the category name in itemName, which the
            // name-based filters use; single stores put the category id in itemId, which the
            // id-based filters use.
            List<DictionaryEntry> lstCoupCat = new List<DictionaryEntry>();
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                // Distinct removes repeated code and name pairs, so a category spread over several
                // lines appears once.
                lstCoupCat.AddRange(LstSalesDetail.Select(detail => new DictionaryEntry { Key = detail.CategoryCode, Value = detail.CategoryName }).Distinct().ToList());
            }
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == SysManage.Entity.StoreVersionInfo.SingleStore)
            {
                lstCoupCat.AddRange(LstSalesDetail.Select(detail => new DictionaryEntry { Key = detail.CategoryId, Value = detail.CategoryCode }).Distinct().ToList());
            }
            lstCoupCat.ForEach(p =>
            {
                couponItems.Add(new CouponItems
                {
                    itemType = "cate",
                    itemName = p.Value.ToString(),
                    itemId = p.Key.ToString(),
                    couponRefId = couponH.id
                });
            });
        }

        /// <summary>
        /// 验证规则可用性
        /// </summary>
        /// <param name="couponData"></param>
        /// <param name="lstpons"></param>
        /// <param name="couponType"></param>
        /// <param name="couponTip"></param>
        private bool IsSatisfy(CouponH couponData, List<ListCoupons> lstpons, CouponTypeEnum couponType, CouponTip couponTip)
        {
            // Full, cate and sku each pair an amount type with its discount-type counterpart; any
            // other couponType leaves the result false with no message.
            bool IsSatisfy = false;
            List<ListCoupons> lstCoupons = null;
            if (couponType == CouponTypeEnum.Full)
            {
                // lstCoupons here is the amount-type subset of the list passed in, and lst the
                // discount-type subset.
                lstCoupons = lstpons.FindAll(p => p.CouponType == CouponTypeEnum.Full);
                List<ListCoupons> lst = lstpons.FindAll(p => p.CouponType == CouponTypeEnum.FullCoupons);
                // Discount-type full-order coupons, or this one being type "3" while amount
                // coupons exist, block any further full-order coupon. The category ("4") and item
                // ("5") branches follow the same rule.
                if (((lstCoupons != null && lstCoupons.Count > 0) && couponData.couponType == "3") || (lst != null && lst.Count > 0))
                {
                    string strMsg = GetMsg(couponData, lstCoupons, lst, "3");
                    couponTip.MsgTip = string.Format("券号:[{0}]不可使用!\r\n-->已使用全场优惠券{1}", couponTip.CouponNo, strMsg);
                    if (CouponCallBack != null)
                        CouponCallBack(null, couponTip.MsgTip, false);
                    IsSatisfy = false;
                }
                else
                {
                    IsSatisfy = RepeatVerify(couponData, lstCoupons, "非重复使用全场优惠券", couponTip);
                }
            }
            else if (couponType == CouponTypeEnum.cate)
            {
                lstCoupons = lstpons.FindAll(p => p.CouponType == CouponTypeEnum.cate);
                List<ListCoupons> lst = lstpons.FindAll(p => p.CouponType == CouponTypeEnum.CateCoupons);
                if (((lstCoupons != null && lstCoupons.Count > 0) && couponData.couponType == "4") || (lst != null && lst.Count > 0))
                {
                    string strMsg = GetMsg(couponData, lstCoupons, lst, "4");
                    couponTip.MsgTip = string.Format("券号:[{0}],名称:{1} 不可使用!\r\n-->已使用品类优惠券{2}", couponTip.CouponNo, couponTip.CouponName, strMsg);
                    if (CouponCallBack != null)
                        CouponCallBack(null, couponTip.MsgTip, false);
                    IsSatisfy = false;
                }
                else
                {
                    IsSatisfy = RepeatVerify(couponData, lstCoupons, "非重复使用品类优惠券", couponTip);
                }
            }
            else if (couponType == CouponTypeEnum.sku)
            {
                lstCoupons = lstpons.FindAll(p => p.CouponType == CouponTypeEnum.sku);
                List<ListCoupons> lst = lstpons.FindAll(p => p.CouponType == CouponTypeEnum.SkuCoupons);
                if (((lstCoupons != null && lstCoupons.Count > 0) && couponData.couponType == "5") || (lst != null && lst.Count > 0))
                {
                    string strMsg = GetMsg(couponData, lstCoupons, lst, "5");

                    couponTip.MsgTip = string.Format("券号:[{0}]不可使用!\r\n-->已使用单品优惠券{1}", couponTip.CouponNo, strMsg);
                    if (CouponCallBack != null)
                        CouponCallBack(null, couponTip.MsgTip, false);
                    IsSatisfy = false;
                }
                else
                {
                    IsSatisfy = RepeatVerify(couponData, lstCoupons, "非重复使用单品优惠券", couponTip);
                }
            }
            if (IsSatisfy)
            {
                //满过多次可以继续使用
                if (nOverlapQty >= 1)
                {
                    // With no amount-type coupons of this kind applied, the checks above decide
                    // alone.
                    if (lstCoupons != null && lstCoupons.Count > 0)
                    {
                        // Counts applied coupons of the same type and face value. With nOverlapQty
                        // 2 the check passes while at most two such coupons are applied; with none
                        // applied it passes at once.
                        List<ListCoupons> lstSam = lstCoupons.FindAll(p => p.CouponType == couponData.CouponTypeE && p.CouponValue == couponData.couponValue);
                        if (lstSam == null || lstSam.Count == 0)
                        {
                            return true;
                        }
                        // Coupons with the same type and value may repeat only up to nOverlapQty
                        // times.
                        IsSatisfy = lstSam != null && lstSam.Count <= nOverlapQty ? true : false;
                        if (!IsSatisfy)
                        {
                            couponTip.MsgTip = string.Format("券号:[{0}]不可使用!\r\n-->此优惠券已达到最大使用次数!", couponTip.CouponNo);
                            if (CouponCallBack != null)
                                CouponCallBack(null, couponTip.MsgTip, false);
                            return IsSatisfy;
                        }
                    }
                }
                else
                {
                    // When no multiple of the minimum spend is reached, any applied coupon of this
                    // type that has a minimum spend blocks another one.
                    IsSatisfy = lstCoupons.Find(p => p.IsOpenMinSales) == null ? true : false;
                    if (!IsSatisfy)
                    {
                        couponTip.MsgTip = string.Format("券号:[{0}]不可使用!\r\n-->此优惠券已达到最大使用次数!", couponTip.CouponNo);
                        if (CouponCallBack != null)
                            CouponCallBack(null, couponTip.MsgTip, false);
                    }
                }
            }
            return IsSatisfy;
        }
        private string GetMsg(CouponH couponData, List<ListCoupons> couPonHDeduction, List<ListCoupons> couPonHDiscount, string couponType)
        {
            // Lists the amount-type coupon numbers only when the new coupon has the given type
            // code.
            string strMsg = "";
            if (couPonHDeduction != null && couPonHDeduction.Count > 0 && couponData.couponType == couponType)
            {
                strMsg = string.Join(",", couPonHDeduction.Select(p => p.CouponNo));
            }
            if (couPonHDiscount != null && couPonHDiscount.Count > 0)
            {
                // When discount coupons exist their numbers replace the amount-coupon list in the
                // message.
                strMsg = string.Join(",", couPonHDiscount.Select(p => p.CouponNo));
            }
            return strMsg;
        }
        /// <summary>
        /// 重复验证不可重复使用
        /// </summary>
        /// <param name="couponData"></param>
        /// <param name="couPonHDeduction"></param>
        /// <param name="strTip"></param>
        private bool RepeatVerify(CouponH couponData, List<ListCoupons> couPonHDeduction, string strTip, CouponTip couponTip)
        {
            // Stacking needs this coupon to allow overlap, and every coupon already applied of the
            // kind to allow it too.
            bool IsSatisfy = couponData.OverlapFlag;
            if ((couPonHDeduction != null && couPonHDeduction.Count > 0) && IsSatisfy)
            {
                // Reads the header that AddCoupon linked to each applied coupon's detail.
                if (couPonHDeduction.Find(p => p.Coupondetail.couponH.OverlapFlag == false) != null)
                {
                    IsSatisfy = false;
                }
            }
            if (!IsSatisfy)
            {
                couponTip.MsgTip = string.Format("券号:[{0}]不可使用!\r\n-->{1}", couponTip.CouponNo, strTip);
                if (CouponCallBack != null)
                    CouponCallBack(null, couponTip.MsgTip, false);
            }
            return IsSatisfy;
        }
        /// <summary>
        /// 添加优惠券
        /// </summary>
        /// <param name="couponH"></param>
        /// <param name="couponValue"></param>
        /// <param name="salesAmt">可享受优惠金额</param>
        /// <param name="salesItem">类别或单品券对应的商品</param>
        /// <param name="couponType"></param>
        /// <param name="strType">类别:cate/商品:sku/全场:full</param>
        /// <param name="lstDescription">适用的类别或商品编码</param>
        /// <param name="couponRow"></param>
        private void AddCoupon(CouponH couponH, decimal couponValue, decimal salesAmt, SalesDetailMaster salesItem, CouponTypeEnum couponType, string strType, List<string> lstDescription, object couponRow)
        {
            decimal xamt = 0.00m;
            // The stored amount is the coupon value capped at the amount that can be discounted.
            // For example, a 50 coupon on 30 of qualifying spend is stored as 30.
            if (salesAmt >= couponValue)
            {
                xamt = couponValue;
            }
            if (salesAmt < couponValue)
            {
                xamt = salesAmt;
            }
            // sku entries record the item and category of salesItem, cate entries only the
            // category, and full entries neither, so salesItem may be null only for full.
            ListCoupons ltc = new ListCoupons()
            {
                CouponType = couponType,
                CouponAmt = xamt,
                CouponNo = couponH.posCoupondetail.couponNo,
                IsOpenMinSales = couponH.IsOpenMinSales,
                MinSalesAmt = couponH.minSalesAmt.GetValueOrDefault(),
                //单品信息
                ItemType = strType,
                ItemId = strType.Equals("sku") ? salesItem.ItemId : "",
                ItemCode = strType.Equals("sku") ? salesItem.ItemCode : "",
                ItemName = strType.Equals("sku") ? salesItem.ItemName : "",
                //类别信息
                CategoryId = strType.Equals("sku") || strType.Equals("cate") ? salesItem.CategoryId : "",
                CategoryCode = strType.Equals("sku") || strType.Equals("cate") ? salesItem.CategoryCode : "",
                CategoryName = strType.Equals("sku") || strType.Equals("cate") ? salesItem.CategoryName : "",

                ListDescription = lstDescription,
                //规则属性
                IsIncludeNoDis = couponH.IncludeNoDis,
                limitSalesRange = couponH.limitSalesRange,
                Coupondetail = couponH.posCoupondetail,
                CouponValue = couponValue
            };
            // Links the detail back to its header, so RepeatVerify can later read the overlap flag
            // of coupons already applied.
            ltc.Coupondetail.couponH = couponH;
            // The entry is added before the callback fires, so a handler that reads lstCoupons
            // already sees it.
            lstCoupons.Add(ltc);
            if (CouponCallBack != null)
                CouponCallBack(couponRow, "Ok", true);
        }

        /// <summary>
        /// 用户数量限制 满足优惠券使用 在TTLAmt基础上重新赋值 否知进金额计算
        /// </summary>
        /// <param name="lstSalesDetail"></param>
        /// <param name="lstTmpSales"></param>
        /// <param name="couponH"></param>
        /// <param name="couponRow"></param>
        /// <returns></returns>
        private bool LimitCheckSalesQty(List<SalesDetailMaster> lstSalesDetail, out List<SalesDetailMaster> lstTmpSales, CouponH couponH, object couponRow, out string strMsg, CouponTypeEnum couponType, decimal limitCheckSalesQty, int alimitCheckRule, CouponTip couponTip)
        {
            // Deep-cloned so that cutting a line's quantity does not touch the caller's lines.
            List<SalesDetailMaster> _lstSalesDetail = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSalesDetail);
            strMsg = "";
            lstTmpSales = new List<SalesDetailMaster>();
            decimal _limitCheckSalesQty = limitCheckSalesQty;
            // Only full-order and category discount-type coupons with a positive allowance are
            // limited; every other case takes the fall-through at the end.
            if (couponType == CouponTypeEnum.FullCoupons || couponType == CouponTypeEnum.CateCoupons)
            {
                if (limitCheckSalesQty > 0)
                {
                    // Rule 0 spends the allowance on the dearest items first, any other rule on
                    // the cheapest.
                    if (alimitCheckRule == 0)
                    {
                        _lstSalesDetail = _lstSalesDetail.OrderByDescending(p => p.RetailPrice).ToList();
                    }
                    else
                    {
                        _lstSalesDetail = _lstSalesDetail.OrderBy(p => p.RetailPrice).ToList();
                    }
                    if (_lstSalesDetail != null && _lstSalesDetail.Count > 0)
                    {
                        foreach (SalesDetailMaster item in _lstSalesDetail)
                        {
                            // Lines of this flag type count one unit each, whatever their
                            // quantity.
                            if (item.FlagType == MeasureFlagType.Hxj)
                            {
                                if (_limitCheckSalesQty <= 0)//小于0可能因为数量超出了额满足的条件
                                {
                                    return true;
                                }
                                lstTmpSales.Add(item);
                                _limitCheckSalesQty -= 1;
                            }
                            else
                            {
                                if (_limitCheckSalesQty <= 0)
                                {
                                    return true;
                                }
                                // A line that exactly uses up the remaining allowance ends the
                                // selection.
                                if (item.SalesQty == _limitCheckSalesQty)
                                {
                                    lstTmpSales.Add(item);
                                    return true;
                                }
                                else if (_limitCheckSalesQty >= item.SalesQty)
                                {
                                    _limitCheckSalesQty = _limitCheckSalesQty - item.SalesQty;
                                }
                                else
                                {

                                    // The last line is cut to the allowance left. For example, an
                                    // allowance of 3 across quantities 2 and 5 keeps 2 and 1.
                                    item.SalesQty = _limitCheckSalesQty;
                                    _limitCheckSalesQty = 0;
                                }

                                lstTmpSales.Add(item);
                            }
                        }
                        // Running out of lines with allowance left still succeeds, keeping every
                        // line.
                        if (_limitCheckSalesQty <= 0)
                        {
                            return true;
                        }
                    }
                    if (lstTmpSales == null || lstTmpSales.Count == 0)
                    {
                        // With a positive allowance the first line is always taken, so this
                        // refusal is reached when there were no lines to take.
                        strMsg = string.Format("限制单次购物销售核销商品数量{0}\r\n未达到最低消费标准", limitCheckSalesQty);
                        if (couponH.IncludeNoDis == IncludeDis.NoInclude)
                        {
                            strMsg = string.Format("已排除不打折商品,\r\n{0}", strMsg);
                        }
                        if (couponH.IncludeNoDis == IncludeDis.Include)
                        {
                            strMsg = string.Format("已排除打折商品,\r\n{0}", strMsg);
                        }
                        // The tip gets the coupon name prefixed, while the callback gets the bare
                        // message.
                        couponTip.MsgTip = string.Format("此券:{0}-->", couponTip.CouponName) + strMsg;
                        if (CouponCallBack != null)
                            CouponCallBack(couponRow, strMsg, false);
                        return false;
                    }
                    return true;
                }
            }
            // Coupons without a quantity limit keep every line.
            lstTmpSales = lstSalesDetail;
            return true;
        }
        /// <summary>
        /// 线下支付计算优惠提示
        /// </summary>
        /// <param name="LstSalesDetail"></param>
        /// <param name="LstCoupondetail"></param>
        /// <param name="RemainderPayAmt"></param>
        /// <param name="objCust"></param>
        public void CouponTip(List<SalesDetailMaster> LstSalesDetail, List<PosCoupondetail> LstCoupondetail, decimal RemainderPayAmt, CustMaster objCust)
        {
            // Tips from an earlier call are dropped; coupons already in lstCoupons are kept and
            // reduce what the coupons here can take.
            lstCouponTip.Clear();
            try
            {
                if (LstCoupondetail != null && LstCoupondetail.Count > 0)
                {
                    List<CouponPLSend> couponSend = new List<CouponPLSend>();
                    foreach (var item in LstCoupondetail)
                    {
                        // The first line's store id and the member are read here, so an empty cart
                        // or a null member throws, and the outer catch ends the method silently.
                        CouponPLSend couponItem = new CouponPLSend
                        {
                            storeId = LstSalesDetail[0].StoreId,
                            couponNo = item.couponNo,
                            id = objCust.id,
                            custCode = objCust.custCode,
                            custName = objCust.custName
                        };
                        couponSend.Add(couponItem);
                    }
                    CouponDataPL result = ItemManage.BLL.CouponBLL.GetInstance().DoPLCheckCoupon(couponSend);
                    // A failed batch check returns with lstCouponTip empty and nothing applied.
                    if (result.Success && result.code.Equals(0) && result.data != null)
                    {
                        var lstCouponH = result.data;
                        if (lstCouponH != null && lstCouponH.Count > 0)
                        {
                            foreach (var item in LstCoupondetail)
                            {
                                foreach (var couponDH in lstCouponH)
                                {
                                    // Each detail gets its matching header by coupon number;
                                    // details with no match keep a null couponH.
                                    if (couponDH != null && couponDH.posCoupondetail != null && item.couponNo == couponDH.posCoupondetail.couponNo)
                                    {
                                        item.couponH = couponDH;
                                        item.couponName = couponDH.couponName;
                                        item.couponValue = couponDH.couponValue;
                                        item.couponTypeName = couponDH.couponTypeName;
                                        item.isExcludePromItems = couponDH.isExcludePromItems;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                    LstCoupondetail.ForEach(p =>
                    {
                        // One tip per coupon detail, in the order received.
                        lstCouponTip.Add(new CouponTip { CouponNo = p.couponNo, CouponName = p.couponName, couponType = p.couponType, couponValue = p.couponValue });
                    });

                    //根据优先级规则处理
                    decimal payValue = RemainderPayAmt;

                    // Full-order coupons are tried first: amount coupons by value from highest,
                    // then discount coupons from lowest. Category and item coupons are considered
                    // only when no coupon got applied.
                    var lstDeduction = LstCoupondetail.FindAll(p => p.CouponType == CouponTypeEnum.Full || p.CouponType == CouponTypeEnum.FullCoupons);
                    if (lstDeduction != null && lstDeduction.Count > 0)
                    {
                        List<PosCoupondetail> LstCoupdt = new List<PosCoupondetail>();
                        var lstSaleRang = lstDeduction.FindAll(p => p.CouponType == CouponTypeEnum.Full).OrderByDescending(p => p.couponValue).ToList();
                        //有满减 先使用满减
                        if (lstSaleRang != null && lstSaleRang.Count > 0)
                        {
                            LstCoupdt.AddRange(lstSaleRang);
                        }
                        var lstDis = lstDeduction.FindAll(p => p.CouponType == CouponTypeEnum.FullCoupons).OrderBy(p => p.couponValue).ToList();
                        if (lstDis != null && lstDis.Count > 0)
                        {
                            LstCoupdt.AddRange(lstDis);
                        }
                        lstDeduction = LstCoupdt;

                        lstDeduction.ForEach(p =>
                        {
                            CouponH couponH = p.couponH;
                            // Links the detail to its header so CalcCouponByUsed reads the coupon
                            // number and values from it.
                            couponH.posCoupondetail = p;
                            List<ListCoupons> _lstCoupons = GetInstance().lstCoupons;
                            if (_lstCoupons != null && _lstCoupons.Count >= 0)
                            {
                                // Each candidate sees the payable amount less everything applied
                                // so far. Candidates stop adding once nothing is left.
                                payValue = RemainderPayAmt - _lstCoupons.Sum(c => c.CouponAmt);
                            }
                            if (payValue <= 0)//已无可抵扣金额
                            {
                                return;
                            }
                            // Passed with a null row, so callbacks from this flow carry no sender;
                            // orgPayAmt is the full remainder before any coupon.
                            CalcCouponByUsed(LstSalesDetail, couponH, payValue, null, RemainderPayAmt);
                        });
                    }

                    // Any applied coupon, including ones applied before this call, stops category
                    // and item coupons from being tried.
                    if (GetInstance().lstCoupons != null && GetInstance().lstCoupons.Count > 0)
                    {
                        return;
                    }
                    // Category coupons start from the full remainder again.
                    payValue = RemainderPayAmt;

                    var lstCates = LstCoupondetail.FindAll(p => p.CouponType == CouponTypeEnum.cate || p.CouponType == CouponTypeEnum.CateCoupons);
                    if (lstCates != null && lstCates.Count > 0)
                    {
                        List<PosCoupondetail> lstDeduction1 = new List<PosCoupondetail>();
                        var cate = lstCates.FindAll(p => p.CouponType == CouponTypeEnum.cate).OrderByDescending(p => p.couponValue).ToList();
                        if (cate != null && cate.Count > 0)
                        {
                            lstDeduction1.AddRange(cate);
                        }
                        var cate1 = lstCates.FindAll(p => p.CouponType == CouponTypeEnum.CateCoupons).OrderBy(p => p.couponValue).ToList();
                        if (cate1 != null && cate1.Count > 0)
                        {
                            lstDeduction1.AddRange(cate1);
                        }
                        lstCates = lstDeduction1;

                        lstCates.ForEach(p =>
                        {
                            CouponH couponH = p.couponH;
                            couponH.posCoupondetail = p;
                            List<ListCoupons> _lstCoupons = GetInstance().lstCoupons;
                            if (_lstCoupons != null && _lstCoupons.Count >= 0)
                            {
                                payValue = RemainderPayAmt - _lstCoupons.Sum(c => c.CouponAmt);
                            }
                            if (payValue <= 0)//已无可抵扣金额
                            {
                                return;
                            }
                            CalcCouponByUsed(LstSalesDetail, couponH, payValue, null, RemainderPayAmt);
                        });
                    }

                    //SKU按照最高优惠使用
                    var lstSKus = LstCoupondetail.FindAll(p => p.CouponType == CouponTypeEnum.sku || p.CouponType == CouponTypeEnum.SkuCoupons);
                    // Item coupons run even when category coupons were applied just above; their
                    // own checks refuse those that conflict.
                    if (lstSKus != null && lstSKus.Count > 0)
                    {
                        List<PosCoupondetail> lstDeduction2 = new List<PosCoupondetail>();
                        var lstsku = lstSKus.FindAll(p => p.CouponType == CouponTypeEnum.sku).OrderByDescending(p => p.couponValue).ToList();
                        if (lstsku != null && lstsku.Count > 0)
                        {
                            lstDeduction2.AddRange(lstsku);
                        }
                        var lstsku1 = lstSKus.FindAll(p => p.CouponType == CouponTypeEnum.SkuCoupons).OrderBy(p => p.couponValue).ToList();
                        if (lstsku1 != null && lstsku1.Count > 0)
                        {
                            lstDeduction2.AddRange(lstsku1);
                        }
                        lstSKus = lstDeduction2;

                        lstSKus.ForEach(p =>
                        {
                            CouponH couponH = p.couponH;
                            couponH.posCoupondetail = p;
                            lstCoupons = GetInstance().lstCoupons;
                            if (lstCoupons != null && lstCoupons.Count >= 0)
                            {
                                payValue = RemainderPayAmt - lstCoupons.Sum(c => c.CouponAmt);
                            }
                            if (payValue <= 0)//已无可抵扣金额
                            {
                                return;
                            }
                            CalcCouponByUsed(LstSalesDetail, couponH, payValue, null, RemainderPayAmt);
                        });
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears the coupon call back.
        /// </summary>
        public static void ClearCouponCallBack()
        {
            // Drops all subscribers at once, so forms must subscribe again before the next
            // payment.
            CouponCallBack = null;
            CouponClear = null;
        }

        public bool IsPaymentcode(string strPayCode)
        {
            bool _IsPaymentcode = false;
            // Only 16 to 24 character codes are checked, and only their first two digits. Shorter
            // input returns false without a substring error.
            if (strPayCode.Length >= 16 && strPayCode.Length <= 24)
            {
                string result = strPayCode.Substring(0, 2);
                // A code of the right length whose first two characters are not among the cases
                // below is rejected.
                switch (result)
                {
                    case "10":
                        _IsPaymentcode = true;
                        break;
                    case "11":
                        _IsPaymentcode = true;
                        break;
                    case "12":
                        _IsPaymentcode = true;
                        break;
                    case "13":
                        _IsPaymentcode = true;
                        break;
                    case "14":
                        _IsPaymentcode = true;
                        break;
                    case "15":
                        _IsPaymentcode = true;
                        break;
                    case "25":
                        _IsPaymentcode = true;
                        break;
                    case "26":
                        _IsPaymentcode = true;
                        break;
                    case "27":
                        _IsPaymentcode = true;
                        break;
                    case "28":
                        _IsPaymentcode = true;
                        break;
                    case "29":
                        _IsPaymentcode = true;
                        break;
                    case "30":
                        _IsPaymentcode = true;
                        break;
                    case "62":
                        _IsPaymentcode = true;
                        break;
                    default:
                        break;
                }
            }
            return _IsPaymentcode;
        }
       
        #region "确认付款验证当前输入方式 主要用于键盘和条码"
        /// <summary>
        /// 验证会员是否启用密码核实检测 1、快捷方式输入值 2、会员没有启用密码检测
        /// </summary>
        /// <param name="objCust"></param>
        public bool VerifyKeyboard(bool isKeyboardInput, CustMaster objCust)
        {
            // Keyboard entry skips the verification dialog. Only scanned or other input is
            // checked.
            if (SysConfig.GetInstance().custCheckPay && !isKeyboardInput)
            {
                // objCust is dereferenced only on this path; the keyboard path never reads it.
                using (CustManageUI.FrmCustVerify frmCustVerify = new FrmCustVerify(objCust.custCode))
                {
                    frmCustVerify.StartPosition = FormStartPosition.CenterScreen;
                    frmCustVerify.ShowDialog();
                    if (frmCustVerify.DialogResult == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 验证人脸或密码
        /// </summary>
        /// <param name="isAdPay"></param>
        /// <param name="objCust"></param>
        public bool VerifyIdentity(bool isAdPay, CustMaster objCust)
        {
            //人脸认证通过的会员无需再验证
            if (objCust.FaceRecognition && isAdPay)
            {
                return true;
            }

            var smsValid = SysConfig.GetInstance().G_CustPointConfig.CustSMSValid;
            var custPwdValid = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
            // When the member needs verification, the dialog result alone decides, and the
            // password setting below is not consulted.
            if (DrasaRia.VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(objCust))
            {
                using (FrmVerifyCustomer frmVerify = new FrmVerifyCustomer(objCust.password, objCust.custName, objCust))
                {
                    frmVerify.StartPosition = FormStartPosition.CenterScreen;
                    frmVerify.ShowDialog();
                    // Only an OK result lets the sale go on. Closing the dialog any other way
                    // blocks it.
                    if (frmVerify.DialogResult != DialogResult.OK)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Password setting "2" skips the check, and "0" blocks the sale. Any other value
                // lets it proceed.
                if (custPwdValid == "2")
                {
                    string strCustCode = objCust.custName + "(" + objCust.custCode + ")";
                    TLog.Log.SaveLogByBusiness("会员:" + strCustCode + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                    return true;
                }

                if (custPwdValid == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许开单!");
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 操控系统
        /// <summary>
        /// 关闭计算机
        /// </summary>
        public static void PowerOff()
        {
            // EWX_FORCE closes applications without waiting for them.
            DoExitWin(EWX_FORCE | EWX_POWEROFF);
        }

        private static void DoExitWin(int flg)
        {
            // hToken receives the process token; GetCurrentProcess returns a pseudo handle that
            // needs no closing.
            System.IntPtr hToken = System.IntPtr.Zero;
            System.IntPtr hProcess = GetCurrentProcess();
            OpenProcessToken(hProcess,
            TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref hToken);
            TokPriv1Luid tp;
            tp.Count = 1;
            tp.Luid = 0;
            tp.Attr = SE_PRIVILEGE_ENABLED;
            // The privilege must be enabled on this process's token, otherwise ExitWindowsEx
            // refuses to shut down or reboot.
            LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
            AdjustTokenPrivileges(hToken, false, ref tp, 0,
            System.IntPtr.Zero, System.IntPtr.Zero);
            // None of the return values above are checked; ExitWindowsEx only starts the shutdown
            // and returns.
            ExitWindowsEx(flg, 0);
        }
        /// <summary>
        /// 重启计算机
        /// </summary>
        public static void Reboot()
        {
            // Forced reboot, closing applications without waiting for them.
            DoExitWin(EWX_FORCE | EWX_REBOOT);
        }

        /// <summary>
        /// 注销当前用户
        /// </summary>
        public static void LogoOff()
        {
            // EWX_LOGOFF is 0, so the flags passed are EWX_FORCE alone, which ExitWindowsEx takes
            // as a forced log-off.
            DoExitWin(EWX_FORCE | EWX_LOGOFF);
        }


        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern System.IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(System.IntPtr h,
        int acc, ref System.IntPtr phtok);
        /// <summary>
        /// A null host looks the privilege up on the local system.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host,
        string name, ref long pluid);
        /// <summary>
        /// disall false changes only the listed privilege; zero length and null pointers skip
        /// returning the previous state.
        /// </summary>
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(System.IntPtr htok,
        bool disall, ref TokPriv1Luid newst, int len, System.IntPtr prev,
        System.IntPtr relen);

        /// <summary>
        /// rea is the shutdown reason code; DoExitWin passes 0.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool ExitWindowsEx(int flg, int rea);


        /// <summary>
        /// 库存查询
        /// </summary>
        public static void OpenStockQuery(string staffcode)
        {
            using (FrmQueryStock frmQueryItem = new FrmQueryStock(null))
            {
                // Staff lacking the StockQuery right must be granted it through GetStaffRule; a
                // refusal returns before any window shows.
                if (!SysConfig.GetInstance().G_LoginStaff.StockQuery)
                {
                    var result = BaseForm.GetStaffRule(Authorize.StockQuery, staffcode);
                    if (result == false)
                    {
                        return;
                    }
                }
                using (FrmQueryStock frmQueryStock = new FrmQueryStock(null))
                {
                    frmQueryStock.StartPosition = FormStartPosition.CenterScreen;
                    frmQueryStock.FormBorderStyle = FormBorderStyle.None;
                    // Shown borderless, maximised and modal, without a taskbar entry.
                    frmQueryStock.WindowState = FormWindowState.Maximized;
                    frmQueryStock.ShowInTaskbar = false;
                    frmQueryStock.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 刷新收银机模式事件
        /// </summary>
        public static event Action RefreshPosType;
        /// <summary>
        /// 设置收银机状态
        /// </summary>
        public static void SetPosType()
        {
            // Handlers run synchronously; with none attached the call does nothing.
            if (null != RefreshPosType)
            {
                RefreshPosType();
            }
        }

        /// <summary>
        /// 自定义快捷键获取
        /// </summary>
        public static void GetSetCustomKeys()
        {
            string strParam = SysConfig.GetInstance().SysINIData.SetCustomKeys;
            List<CustomKeys> lstCustomKeys = new List<CustomKeys>();
            // An empty setting leaves the shortcut list empty rather than null.
            if (strParam != null && !string.IsNullOrEmpty(strParam))
            {
                lstCustomKeys = new JsonFile<List<CustomKeys>>().GetInstanceByStr(strParam);
            }
            // Replaces the cached shortcut list on every call, so a setting cleared since the last
            // call empties the list.
            SysConfig.GetInstance().lstCustomKeys = lstCustomKeys;
        }

        /// <summary>
        /// 切换DNS并刷新DNS缓存
        /// </summary>
        public static void RefreshDns()
        {
            //<add key="RefreshDns" value="1"/> 0 启用DNS切换机制 1暂时什么也不做
            try
            {                
                string RefreshDns = System.Configuration.ConfigurationManager.AppSettings["RefreshDns"].ToString();
                // Runs only when the setting is exactly "0". A missing key throws, and the
                // exception is swallowed.
                if(string.IsNullOrEmpty(RefreshDns))
                {
                    return;
                }
                if (!RefreshDns.Equals("0"))//代表开启刷新dns服务，否则直接返回
                {
                    return;
                }
                System.Management.ManagementBaseObject setDNS;
                System.Management.ManagementClass mgmtClass;
                // Every network adapter configuration is enumerated through WMI.
                mgmtClass = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
                foreach (ManagementObject mo in mgmtClass.GetInstances())
                {
                    // Applied to every IP-enabled adapter, replacing its DNS list with these two
                    // servers in order.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        setDNS = mo.GetMethodParameters("SetDNSServerSearchOrder");
                        string win10_def_dns = "8.8.8.8";
                        string win7_def_dns = "114.114.114.114";
                        setDNS["DNSServerSearchOrder"] = new string[] { win10_def_dns, win7_def_dns };
                        mo.InvokeMethod("SetDNSServerSearchOrder", setDNS, null);
                    }
                }
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = "cmd.exe";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardInput = true;//是否重定向输入
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;
                // cmd runs hidden with its standard streams redirected, so the command can be
                // written to it and its output read back.
                process.Start();
                // "exit" is chained so cmd ends after flushing, letting ReadToEnd and WaitForExit
                // return.
                process.StandardInput.WriteLine("ipconfig /flushdns" + "&" + "exit");
                process.StandardInput.AutoFlush = true;
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                process.Close();
                // The command's output is written to the API log.
                TLog.Log.SaveLogByAPI(output);
            }   
            catch
            {
            }
        }
        #endregion
    }
}
