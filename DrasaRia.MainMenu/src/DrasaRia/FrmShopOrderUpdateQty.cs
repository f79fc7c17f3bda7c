/*
 * Lets the user change the delivered quantity of each line of a takeaway order and turns every
 * changed line into a refund record. On Load, GetBindData fills each detail's editqty and editamt,
 * either from the full order quantity with no refund or from refund records passed to the
 * constructor, and then binds the order's own detail list to the grid. Clicking the quantity or
 * operation column opens an input dialog and writes the new quantity and refund amount into that
 * bound row. btnOK then compares each row's edited quantity with its original quantity, collects
 * the differences in lstSalesAftOrderDetail and sets DialogResult to OK.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmShopOrderUpdateQty : BaseForm
    {
        private string itemWeight = string.Empty;
        /// <summary>
        /// Built by btnOK_Click and holding only the lines whose quantity changed; it stays null
        /// unless OK gets past its guards.
        /// </summary>
        public List<SaleAftOrderDetail> lstSalesAftOrderDetail { get; set; }
        /// <summary>
        /// Refund records given to the constructor; GetBindData uses them to pre-fill edited
        /// quantities and amounts, matching on wmOrderDetailId.
        /// </summary>
        public List<SaleAftOrderDetail> lstOrderDetail { get; set; }
        private WaimaiMaster curWMOrder { get; set; }
        public FrmShopOrderUpdateQty(WaimaiMaster curwmorder, List<SaleAftOrderDetail> SalesAftOrderDetailList)
        {
            InitializeComponent();

            // With auto-generation off, only the designer columns appear, and each one binds
            // through its DataPropertyName.
            dgvShopOrderDetail.AutoGenerateColumns = false;
            this.curWMOrder = curwmorder;
            this.lstOrderDetail = SalesAftOrderDetailList;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Returning without setting DialogResult leaves the dialog open.
            if (curWMOrder == null) { return; };
            if (curWMOrder.waimaiDetailList.Count <= 0) { return; };

            lstSalesAftOrderDetail = new List<SaleAftOrderDetail>();
            WaimaiDetailMaster m = new WaimaiDetailMaster();
            List<WaimaiDetailMaster> lstOrderMaster = curWMOrder.waimaiDetailList;
            // GetBindData binds curWMOrder.waimaiDetailList itself, so this list and
            // lstOrderMaster hold the same objects, and the lookup below finds the item being
            // looped over.
            List<WaimaiDetailMaster> lstDetail = (List<WaimaiDetailMaster>)dgvShopOrderDetail.DataSource;
            if (lstDetail == null)
            {
                return;
            }
            if (lstDetail.Count <= 0) { return; };

            for (int i = 0; i < lstOrderMaster.Count; i++)
            {
                SaleAftOrderDetail aftOrderDetail = new SaleAftOrderDetail();
                string id = lstOrderMaster[i].Id;
                decimal? qtybak = lstOrderMaster[i].qty;
                string mapItemJson = lstOrderMaster[i].mapItemJson;
                m = lstDetail.Where(p => p.Id == id).ToList()[0];
                if (m != null)
                {
                    // Unchanged lines are skipped. For example, qty 5 with editqty 3 gives a
                    // record, while editqty 5 gives none.
                    if (m.editqty != qtybak)
                    {

                        aftOrderDetail.wmOrderDetailId = m.Id;
                        aftOrderDetail.itemId = m.itemId;
                        aftOrderDetail.itemCode = m.barCode;
                        // A line with mapItemJson refunds its whole original quantity (qty 2 gives
                        // refundNum 2). Other lines refund only the difference (qty 5, editqty 3
                        // gives 2).
                        if (!string.IsNullOrEmpty(mapItemJson))
                        {
                            aftOrderDetail.refundNum = qtybak;
                        }
                        else
                        {
                            aftOrderDetail.refundNum = qtybak - m.editqty;
                        }
                        // The refund amount is taken as computed during editing and is not
                        // recalculated here.
                        aftOrderDetail.refundAmt = m.editamt;
                        aftOrderDetail.remark = m.remark;
                        //配送数量
                        aftOrderDetail.phWeighQty = m.editqty;
                        lstSalesAftOrderDetail.Add(aftOrderDetail);
                    }
                }
            }

            // Setting DialogResult on a modal form closes it, so the caller gets OK together with
            // the filled list.
            this.DialogResult = DialogResult.OK;
        }

        private void FrmShopOrderUpdateQty_Load(object sender, EventArgs e)
        {
            GetBindData();
        }
        /// <summary>
        /// Prepares the rows before binding. Without earlier refund records, every line starts at
        /// its full quantity with a zero refund amount.
        /// </summary>
        private void GetBindData()
        {
            if (curWMOrder != null && curWMOrder.waimaiDetailList != null && curWMOrder.waimaiDetailList.Count > 0)
            {
                if (lstOrderDetail == null || lstOrderDetail.Count <= 0)
                {
                    curWMOrder.waimaiDetailList.ForEach(p => { p.editqty = p.qty; });
                    curWMOrder.waimaiDetailList.ForEach(p => { p.editamt = new decimal(); });
                }
                else
                {
                    // With earlier records, each matching line gets qty minus the first record's
                    // refundNum (qty 5, refundNum 2 gives 3) and that record's refundAmt. Lines
                    // with no record keep their current editqty and editamt.
                    for (int i = 0; i < curWMOrder.waimaiDetailList.Count; i++)
                    {
                        string ordermsterId = curWMOrder.waimaiDetailList[i].Id;
                        List<SaleAftOrderDetail> ordrtDetail = lstOrderDetail.Where(p => p.wmOrderDetailId == ordermsterId).ToList();
                        if (ordrtDetail != null && ordrtDetail.Count > 0)
                        {
                            decimal? refundNum = lstOrderDetail.Where(p => p.wmOrderDetailId == ordermsterId).ToList()[0].refundNum;
                            decimal? editqty = curWMOrder.waimaiDetailList[i].qty - refundNum;
                            decimal? editamt = lstOrderDetail.Where(p => p.wmOrderDetailId == ordermsterId).ToList()[0].refundAmt;

                            curWMOrder.waimaiDetailList[i].editqty = editqty;
                            curWMOrder.waimaiDetailList[i].editamt = editamt;
                        }
                    }
                }
                // Sets the text shown in the link column used to open the editor.
                curWMOrder.waimaiDetailList.ForEach(p => { p.psqtyEdit = "编辑"; });
                // Binding the live list means values written into grid cells change the
                // WaimaiDetailMaster objects, and btnOK_Click reads those objects.
                this.dgvShopOrderDetail.DataSource = curWMOrder.waimaiDetailList;
            }
            else
            {
                dgvShopOrderDetail.DataSource = null;
            }
        }

        /// <summary>
        /// Closes the form, then marks the result as No.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
            this.DialogResult = DialogResult.No;
        }

        private void dgvShopOrderDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int index = e.RowIndex;
                if (index >= 0)
                {
                    // The column is read from CurrentCell rather than from the event arguments.
                    // Only the quantity and operation columns open the editor, and any exception
                    // is ignored by the empty catch.
                    if (dgvShopOrderDetail.CurrentCell.OwningColumn.Name.Equals("editqty") || dgvShopOrderDetail.CurrentCell.OwningColumn.Name.Equals("psqtyEdit"))
                    {
                        EditCellClick(index);
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Edits one row. Lines without mapItemJson get a numeric keypad and a price-based refund,
        /// while lines with mapItemJson go to the weight-return dialog, which supplies both the
        /// quantity and the amount.
        /// </summary>
        private void EditCellClick(int nIndex)
        {
            try
            {
                List<WaimaiDetailMaster> lstcur = (List<WaimaiDetailMaster>)dgvShopOrderDetail.DataSource;
                if (lstcur != null && nIndex <= lstcur.Count - 1)
                {
                    WaimaiDetailMaster mastercur = lstcur[nIndex];
                    if (mastercur != null && string.IsNullOrEmpty(mastercur.mapItemJson))
                    {
                        string editsalesnumber = mastercur.editqty.ToString();
                        string salesnumbermax = mastercur.qty.ToString();
                        // A null editqty converts to an empty string, so the keypad starts at "0"
                        // instead.
                        if (editsalesnumber == "")
                        {
                            editsalesnumber = "0";
                        }
                        // measureFlag "Z" uses FrmMoreNumber and every other flag uses FrmNumber.
                        // Apart from the keypad, both branches behave the same way.
                        if (mastercur.measureFlag == "Z")
                        {
                            FrmMoreNumber frm = new FrmMoreNumber("请输入配送数量",editsalesnumber, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog(this);
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                string salesnumber = frm.ReturnQty.ToString();
                                // The cap at the original quantity applies only when the order's
                                // pay type is not NoPay. When it triggers, the row is left
                                // unchanged.
                                if (curWMOrder.PayTypeEnum != WMPayType.NoPay && DataParse.GetDecimal(salesnumber) > DataParse.GetDecimal(salesnumbermax))
                                {
                                    DrasaRiaMessageBox.ShowMsg("配送数量不能大于原有数量!");
                                    return;
                                }

                                if (!string.IsNullOrWhiteSpace(salesnumber))
                                {
                                    // Making the cell read-only and calling RefreshEdit ends any
                                    // in-cell edit, so the value assigned next is not overwritten
                                    // by typed text.
                                    dgvShopOrderDetail.Rows[nIndex].Cells["editqty"].ReadOnly = true;
                                    dgvShopOrderDetail.RefreshEdit();
                                    dgvShopOrderDetail.Rows[nIndex].Cells["editqty"].Value = salesnumber;
                                    string salesprice = dgvShopOrderDetail.Rows[nIndex].Cells["price"].Value == null ? "" : dgvShopOrderDetail.Rows[nIndex].Cells["price"].Value.ToString();
                                    // Refund equals price times the removed quantity, rounded to 2
                                    // places. For example, price 12.50, original 4 and new 3 gives
                                    // 12.50.
                                    dgvShopOrderDetail.Rows[nIndex].Cells["editamt"].Value = DataParse.GetDecimal(DataParse.GetDecimal(salesprice) * (DataParse.GetDecimal(salesnumbermax, 3) - DataParse.GetDecimal(salesnumber, 3)), 2);
                                    dgvShopOrderDetail.Refresh();
                                }
                            }
                        }
                        else
                        {
                            // Same flow as the FrmMoreNumber branch, with a different keypad form.
                            DrasaRia.TControl.FrmNumber frm = new TControl.FrmNumber("请输入配送数量",editsalesnumber, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.ShowDialog(this);
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                string salesnumber = frm.ReturnQty.ToString();
                                if (curWMOrder.PayTypeEnum != WMPayType.NoPay && DataParse.GetDecimal(salesnumber) > DataParse.GetDecimal(salesnumbermax))
                                {
                                    DrasaRiaMessageBox.ShowMsg("配送数量不能大于原有数量!");
                                    return;
                                }
                                if (!string.IsNullOrWhiteSpace(salesnumber))
                                {
                                    dgvShopOrderDetail.Rows[nIndex].Cells["editqty"].ReadOnly = true;
                                    dgvShopOrderDetail.RefreshEdit();
                                    dgvShopOrderDetail.Rows[nIndex].Cells["editqty"].Value = salesnumber;
                                    string salesprice = dgvShopOrderDetail.Rows[nIndex].Cells["price"].Value == null ? "" : dgvShopOrderDetail.Rows[nIndex].Cells["price"].Value.ToString();
                                    // Same refund formula as above. A missing price becomes an
                                    // empty string before it is parsed.
                                    dgvShopOrderDetail.Rows[nIndex].Cells["editamt"].Value = DataParse.GetDecimal(DataParse.GetDecimal(salesprice) * (DataParse.GetDecimal(salesnumbermax, 3) - DataParse.GetDecimal(salesnumber, 3)), 2);
                                    dgvShopOrderDetail.Refresh();
                                }
                            }
                        }
                    }
                    else
                    {
                        string itemName = mastercur.goodsName;
                        decimal salesPrice = mastercur.price;
                        string mapItemString = mastercur.mapItemJson;
                        decimal weigthValue = DataParse.GetDecimal(mastercur.weighQty);
                        decimal orderQty = DataParse.GetDecimal(mastercur.qty);
                        decimal orderTotal = DataParse.GetDecimal(mastercur.total);
                        // The dialog receives the line's name, price, portion JSON, weight,
                        // quantity and total, and it returns the delivered quantity and the refund
                        // difference.
                        using (FrmTakeWeightReturn frmTakeWeightReturn = new FrmTakeWeightReturn(itemName,salesPrice,mapItemString,weigthValue,orderQty,orderTotal))
                        {
                            frmTakeWeightReturn.StartPosition = FormStartPosition.CenterParent;
                            frmTakeWeightReturn.ShowInTaskbar = false;
                            frmTakeWeightReturn.Activate();
                            frmTakeWeightReturn.ShowDialog();
                            if (frmTakeWeightReturn.DialogResult == DialogResult.OK)
                            {
                                decimal salesQty = frmTakeWeightReturn.SalesQty;
                                decimal diffAmt = frmTakeWeightReturn.DiffAmt;
                                // Only a positive quantity is written back, so a result of zero
                                // leaves the row as it was.
                                if(salesQty > 0)
                                {
                                    dgvShopOrderDetail.Rows[nIndex].Cells["editqty"].ReadOnly = true;
                                    dgvShopOrderDetail.RefreshEdit();
                                    dgvShopOrderDetail.Rows[nIndex].Cells["editqty"].Value = salesQty;
                                    // The dialog's difference amount is used directly as the
                                    // refund, with no price calculation here.
                                    dgvShopOrderDetail.Rows[nIndex].Cells["editamt"].Value = diffAmt;

                                    dgvShopOrderDetail.Refresh();
                                }

                            }
                        }
                    }
                }
            }
            catch
            {

            }

        }


        /// <summary>
        /// Replaces the flat button look with stretched background images and white text whenever
        /// Utils.GetFilePath returns a non-empty path for each image.
        /// </summary>
        private void FrmShopOrderUpdateQty_Shown(object sender, EventArgs e)
        {
            string strPath = "";
            //确认按钮初始化
            strPath = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(strPath))
            {
                this.btnOK.ForeColor = Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(strPath);
                this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            //取消按钮初始化
            strPath = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(strPath))
            {
                this.btnCancel.ForeColor = Color.White;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(strPath);
                this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
        }
    }
}
