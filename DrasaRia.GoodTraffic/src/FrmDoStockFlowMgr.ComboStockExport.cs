/*
 * Fills item stock quantities from an online stock query, places a date picker inside the item
 * grid, tracks the chosen vendor, and exports the grid to Excel. SelectYunStockExcend1 opens a
 * modal waiting dialog that runs SearchOnlineStockExcend1 and logs any message the dialog leaves.
 * BoundDate has to run before the picker can write into grid cells, because it adds the picker to
 * the grid and subscribes the text handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.GoodTraffic
{
    public partial class FrmDoStockFlowMgr : BaseForm
    {



        /// <summary>
        /// Matches each item to a stock entry by item id, ignoring case, and copies its qty, with a
        /// null qty becoming 0. An item that has a null ItemId or no match keeps its Qty, and a
        /// null or empty id list or result leaves every item as it was.
        /// </summary>
        private void SearchOnlineStockExcend1(List<string> lstItemId, List<ItemManage.Entity.ItemCommealMaster> list)
        {
            if (lstItemId != null && lstItemId.Count > 0)
            {

                // Only the current store's stock is queried.
                var stockList = StockManage.BLL.StockBLL.GetInstance().GetOnlineStockByIds(SysConfig.GetInstance().G_StoreInfo.Id, lstItemId, true);

                if (stockList != null && stockList.Count > 0)
                {

                    for (int n = 0; list != null && n < list.Count; n++)
                    {
                        if (list[n].ItemId != null)
                        {
                            string strId = list[n].ItemId.ToString();
                            // If several stock entries share an id, only the first one is used.
                            var o = stockList.FirstOrDefault(p => string.Compare(p.itemId, strId, true) == 0);
                            if (o != null)
                                list[n].Qty = o.qty ?? 0;
                        }
                    }
                }
            }

        }

        public void SelectYunStockExcend1(List<string> lstItemId, List<ItemManage.Entity.ItemCommealMaster> lstItem)
        {

            FrmWaiting frm = new FrmWaiting(delegate
            {
                SearchOnlineStockExcend1(lstItemId, lstItem);
            }, 5, "正在查询库存信息,请稍后...", false, true);

            frm.StartPosition = FormStartPosition.CenterScreen;

 
            frm.ShowDialog(this);

            // A non-empty Message is only logged and is not shown to the user.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                TLog.Log.SaveLogByError("商品调货查库存:" + frm.Message);
            }


        }
        /// <summary>
        /// 邦迪时间格式 列
        /// </summary>
        public void BoundDate()
        {
            dtp.Width = 40;
            dtp.Height = 40;
            dtp.TabIndex = 1;
            // Once the picker is in the grid's controls, it draws over the cells, and its
            // TextChanged handler copies the text into the current cell.
            this.dgvItem.Controls.Add(this.dtp);
            this.dtp.Visible = true;
            dtp.Format = DateTimePickerFormat.Custom;
            dtp.TextChanged += new EventHandler(dtp_TextChange);


        }
        /// <summary>
        /// 时间格式改变后允许修改时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtp_TextChange(object sender, EventArgs e)
        {
            // Writes the picker's custom-format text into whichever grid cell is current.
            this.dgvItem.CurrentCell.Value = dtp.Text.ToString();
            this.Refresh();
        }
        /// <summary>
        ///列宽改变后隐藏时间控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvItem_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            dtp.Visible = false;
        }


        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The vendor is taken only while isOpenStockPurVendor is set, and focus then goes back
            // to the barcode box.
            if (isOpenStockPurVendor)
            {
                this.currVendorId = GetSelectCmbId();
                txtCode.Focus();
            }
        }

        #region 导出
        private void tButton1_Click(object sender, EventArgs e)
        {
            // An empty grid stops the export with a message.
            if (dgvItem.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("没有数据无法导出");
                return;
            }

            DataTable dt_1 = new DataTable();
            DataTable dt_2 = new DataTable();
            dt_2 = Utils.GetDgvToTable(dgvItem, null);

            dt_1.Merge(dt_2);

            // Passes the grid, a list of column names that includes the delete link and the hidden
            // columns, and the file title.
            ExcelRenderXLSX.ExportExcel(dt_1, this.dgvItem, new[] { "", "Operation", "Column1","orgVipPrice1",
                "VendorId","purStsUnitName","purStsQty"}, string.Format("商品进货明细"));

        }
        #endregion
    }
}
