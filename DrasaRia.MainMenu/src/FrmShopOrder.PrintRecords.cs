/*
 * Writes takeaway print records through ItemBLL, hides order-detail grid columns based on a saved
 * column setting, and switches the order list to the "jd" order type. SearchInsertWMPrint and
 * InsertWMPrint each build a WaimaiPrintMaster from a WaimaiMaster, differing in print type,
 * record Id and whether an existing record is updated. SetColumn reads the IsCloumnDisplay string,
 * and lklblShopDetailSet_Click opens FrmColumnDisplay for the same detail-column set (type 8).
 * btnJinDong_Click resets the platform flags shared with the rest of the form, reloads the list
 * rows and recolours the platform buttons.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Common;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 网店订单
    /// </summary>
    public partial class FrmShopOrder : DrasaRia.BaseForm
    {
        #region 外卖打印记录
        /// <summary>
        /// 插入外卖打印记录
        /// </summary>
        /// <param name="waimai">外卖对象</param>
        /// <param name="numType">1代表接单成功自动打印</param>
        /// <returns></returns>
        private bool SearchInsertWMPrint(WaimaiMaster waimai, int numType)
        {
            // Returns true only when the add succeeds; a failed add or any exception is logged and
            // falls through to false.
            try
            {
                WaimaiPrintMaster printMaster = new WaimaiPrintMaster();
                // The record's Id and orderNo both take the order's orderId, while its orderId
                // takes the order's Id.
                printMaster.Id = waimai.orderId;
                printMaster.orderId = waimai.Id;
                printMaster.orderNo = waimai.orderId;
                printMaster.printNum = 1;
                printMaster.amt = waimai.totalPrice;
                printMaster.printType = 3;//补打
                printMaster.remark = "补打";
                printMaster.createdTime = SysConfig.CurrentDateTimeString;
                printMaster.CreatedBy = this.StaffId;
                ResultModel<string> rs = ItemBLL.getInstance().WMPrintAdd(printMaster);
                if (rs.IsSuccess)
                {
                    // Only the success message depends on the IsWMLog switch; failures are logged
                    // whatever it is set to.
                    if (SysConfig.GetInstance().IsWMLog)
                    {
                        TLog.Log.SaveLogByBusiness("补打-本地写入外卖打印记录成功.");
                    }
                    return true;
                }
                else
                {
                    TLog.Log.SaveLogByBusiness("补打-本地写入外卖打印记录失败.");
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("补打-本地写入外卖打印记录失败!" + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// 插入外卖打印记录
        /// </summary>
        /// <param name="waimai">外卖对象</param>
        /// <param name="numType">1代表接单成功自动打印，2代表手动重印</param>
        private void InsertWMPrint(WaimaiMaster waimai, int numType)
        {
            try
            {
                WaimaiPrintMaster printMaster = new WaimaiPrintMaster();
                printMaster.orderId = waimai.Id;
                printMaster.orderNo = waimai.orderId;
                printMaster.printNum = 1;
                printMaster.amt = waimai.totalPrice;
                // When numType is 1, the order's orderId becomes the record Id. Any other value
                // gets a fresh GUID and printType 2.
                if (numType == 1)
                {
                    printMaster.Id = waimai.orderId;
                    printMaster.printType = 1;
                    printMaster.remark = "手动接单写入外卖打印记录";
                }
                else
                {
                    printMaster.Id = Utils.GuidToStringID();
                    printMaster.printType = 2;
                    printMaster.remark = "重印写入外卖打印记录";
                }
                printMaster.createdTime = SysConfig.CurrentDateTimeString;
                printMaster.CreatedBy = this.StaffId;
                ResultModel<string> rs = null;
                // For a reprint (2), the orderNo filter counts existing records. If one exists, it
                // is updated by orderNo and the new record built above is not stored. Every other
                // numType, including 1, always adds a new record.
                if (numType == 2)
                {
                    // The filter text starts with " AND" and is passed with its parameter array to
                    // GetWMPrintCount. The order number goes in as @orderNo rather than into the
                    // string.
                    string _orderID = " AND orderNo=@orderNo";
                    SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@orderNo", printMaster.orderNo) };
                    int count = ItemBLL.getInstance().GetWMPrintCount(_orderID, parameters);
                    if (count > 0)
                    {
                        rs = ItemBLL.getInstance().WMPrintUpdate(printMaster.orderNo);
                    }
                    else
                    {
                        rs = ItemBLL.getInstance().WMPrintAdd(printMaster);
                    }
                }
                else
                {
                    rs = ItemBLL.getInstance().WMPrintAdd(printMaster);
                }
                // rs is set on every branch above, so it is never null here.
                if (rs.IsSuccess)
                {
                    if (SysConfig.GetInstance().IsWMLog)
                    {
                        TLog.Log.SaveLogByBusiness("自动接单-本地写入外卖打印记录成功.");
                    }
                }
                else
                {
                    TLog.Log.SaveLogByBusiness("自动接单-本地写入外卖打印记录失败.");
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("自动接单-本地写入外卖打印记录失败!" + ex.Message);
            }
        }
        #endregion

        #region 设置网店列列明细
        private void lklblShopDetailSet_Click(object sender, EventArgs e)
        {
            // 8 is the same type id that SetColumn looks for. Using disposes the dialog after
            // ShowDialog returns.
            using (FrmColumnDisplay display = new FrmColumnDisplay("网店明细", 8))
            {
                display.StartPosition = FormStartPosition.CenterParent;
                display.TopMost = true;
                display.ShowDialog();
            }
        }

        /// <summary>
        /// 设置要显示的列
        /// </summary>
        private void SetColumn()
        {
            try
            {
                // An empty setting leaves every column as the designer set it.
                string _iscloumndis = SysConfig.GetInstance().SysINIData.IsCloumnDisplay;
                if (_iscloumndis == "")
                {
                    return;
                }
                string typeId = "";//订单类型
                // The loop stops one short of the array's length, so text after the final ';' is
                // never read. For example, "8:颜色,尺码,;" splits into the entry "8:颜色,尺码," and an
                // empty tail, and only the entry is examined.
                string[] items = _iscloumndis.Split(';');
                string[] columns = null;
                for (int i = 0; i < items.Length - 1; i++)
                {
                    string[] item = items[i].Split(':');
                    // Empty entries are skipped. An entry without ':' makes item[1] throw, which
                    // the catch below swallows.
                    if (item[0] != "")
                    {
                        typeId = item[0].ToString();
                        columns = item[1].ToString().Split(',');
                        // The scan stops at the first entry whose type is 8. If none matches,
                        // typeId keeps the last type read and the check below fails.
                        if (DataParse.GetInt(typeId) == 8)
                            break;
                    }
                }
                if (DataParse.GetInt(typeId) == 8)
                {
                    bool m_col = false;
                    bool g_col = false;
                    bool gg_col = false;
                    bool kw_col = false;
                    bool jl_col = false;
                    bool dw_col = false;
                    // This also stops one short, so each list needs a trailing ','. "颜色,尺码," gives
                    // the items 颜色, 尺码 and an empty tail; both names are read, and only the tail
                    // is skipped.
                    for (int j = 0; j < columns.Length - 1; j++)
                    {
                        if (columns[j] == "颜色")
                        {
                            m_col = true;
                            continue;
                        }
                        if (columns[j] == "尺码")
                        {
                            g_col = true;
                            continue;
                        }
                        if (columns[j] == "规格")
                        {
                            gg_col = true;
                            continue;
                        }
                        if (columns[j] == "口味")
                        {
                            kw_col = true;
                            continue;
                        }
                        if (columns[j] == "加料")
                        {
                            jl_col = true;
                            continue;
                        }
                        if (columns[j] == "单位")
                        {
                            dw_col = true;
                            continue;
                        }
                    }
                    // Columns are only hidden here, never made visible again. A column whose name
                    // is absent from the type-8 list is hidden, and a listed one keeps its current
                    // visibility.
                    if (!m_col)
                    {
                        dgvShopOrderDetail.Columns["color"].Visible = false;
                    }
                    if (!g_col)
                    {
                        dgvShopOrderDetail.Columns["size"].Visible = false;
                    }
                    if (!gg_col)
                    {
                        dgvShopOrderDetail.Columns["specification"].Visible = false;
                    }
                    if (!kw_col)
                    {
                        dgvShopOrderDetail.Columns["flavor"].Visible = false;
                    }
                    if (!jl_col)
                    {
                        dgvShopOrderDetail.Columns["feedingName"].Visible = false;
                    }
                    if (!dw_col)
                    {
                        dgvShopOrderDetail.Columns["unitName"].Visible = false;
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        #region 京东外卖
        /// <summary>
        /// 京东外卖
        /// </summary>
        private void btnJinDong_Click(object sender, EventArgs e)
        {
            // These flags are shared with the rest of the form and mark "jd" as the only active
            // platform.
            isElm = false; isWd = false; isFsdr = false; isCandao = false; isMeituan = false; isJD = true;
            // This call runs while waimaiType still holds the previously selected type, because
            // "jd" is assigned further down.
            SetStateNum(this.waimaiType, "1");

            isMeituanCheck = false;
            isStateCheck = false;
            isWdCheck = false;
            isFsdrCheck = false;
            isCandaoCheck = false;
            isJinDongCheck = true;
            SetIsPrintRechargePic("pt", false);

            // The type must be set before AddNewUCShopOrderRow, which receives it along with
            // CurrentState to rebuild the list.
            this.waimaiType = "jd";
            AddNewUCShopOrderRow(1, this.waimaiType, CurrentState, null, null);
            // Called with null sender and args so the first row's selection logic runs after the
            // reload.
            ucShopOrderRowList1_Selected(null, null);

            btnJinDong.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc5");
            btnJinDong.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc5");
            btnJinDong.ForeColor = Color.White;
            btnJinDong.ForeColor = Color.White;

            // Each of the other platform buttons and its label are set to the grey unselected
            // style.
            btnMeituan.BackColor = System.Drawing.ColorTranslator.FromHtml("#e0e0e0");
            btnMeituan.BackColor = System.Drawing.ColorTranslator.FromHtml("#e0e0e0");
            btnMeituan.ForeColor = Color.DimGray;
            btnMeituan.ForeColor = Color.DimGray;

            btnElm.BackColor = System.Drawing.ColorTranslator.FromHtml("#e0e0e0");
            lblElm.BackColor = System.Drawing.ColorTranslator.FromHtml("#e0e0e0");
            btnElm.ForeColor = Color.DimGray;
            lblElm.ForeColor = Color.DimGray;

            btnMicroShop.BackColor = System.Drawing.ColorTranslator.FromHtml("#e0e0e0");
            lblMicroShop.BackColor = System.Drawing.ColorTranslator.FromHtml("#e0e0e0");
            btnMicroShop.ForeColor = Color.DimGray;
            lblMicroShop.ForeColor = Color.DimGray;

            btnCandao.BackColor = System.Drawing.ColorTranslator.FromHtml("#e0e0e0");
            lblCandao.BackColor = System.Drawing.ColorTranslator.FromHtml("#e0e0e0");
            btnCandao.ForeColor = Color.DimGray;
            lblCandao.ForeColor = Color.DimGray;

            SelectFocus();
        }
        #endregion

        /// <summary>
        /// Disposes designer components only for an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
