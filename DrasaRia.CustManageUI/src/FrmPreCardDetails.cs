/*
 * Looks up the ledger of one prepaid card by its number and shows it a page at a time in the grid.
 * The search button, the Enter key and pager page changes all end in selectPreCard, which runs the
 * query inside a waiting dialog, keeps the returned records in CardList, and hands them to Bind
 * for row numbering and a balance column. The pager handler is attached in Load and button images
 * are applied in Shown. The password button reuses CardList, so a query with records must come
 * first.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmPreCardDetails : BaseForm
    {
        /// <summary>
        /// 加载卡信息
        /// </summary>
        List<PreCardLedgerData> CardList = new List<PreCardLedgerData>();
        /// <summary>
        /// 初始化类
        /// </summary>
        public FrmPreCardDetails()
        {
            InitializeComponent();          
            // Overrides the designer's page size of 20; selectPreCard reads PageSize on every
            // query.
            pagerControl1.PageSize = 10;
            TextBoxTool.SetWatermark(this.txtSearch, "输入/扫描预付卡卡号"); 
            pnlQuery.BackColor = Color.White;
            pnlmiddle.ForeColor = Color.White;
            dgvAct.EnableHeadersVisualStyles = false;
            dgvAct.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvAct.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            pnlTitle.BackColor = GetColor();
        }


        /// <summary>
        /// 初始化加载
        /// </summary>
        private void InitForm()
        {
            btnSearch.BackColor = Color.White;
            btnSearch.ForeColor = Color.White;
            this.BtnUpdatePwd.BackColor = Color.White;
            this.BtnUpdatePwd.ForeColor = Color.White;
            string picPath = string.Empty;
            // Skin 2 and 3 each get their own button image, and any other skin value falls back to
            // the default image.
            if (SysConfig.GetInstance().Skin == 2)
            {
                picPath = Utils.GetFilePath("icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                picPath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            }
            else
            {
                picPath = Utils.GetFilePath("icon/SalesPic/button_default.png");
            }
            if (!string.IsNullOrEmpty(picPath))
            {
                btnSearch.FlatAppearance.BorderSize = 0;
                btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                btnSearch.BackgroundImage = System.Drawing.Image.FromFile(picPath);
                this.BtnUpdatePwd.FlatAppearance.BorderSize = 0;
                this.BtnUpdatePwd.BackgroundImageLayout = ImageLayout.Stretch;
                this.BtnUpdatePwd.BackgroundImage = System.Drawing.Image.FromFile(picPath);
            }
        }

        /// <summary>
        /// Two tick stamps: slot 0 is written when the trimmed text length is odd, slot 1 when it
        /// is even, so their difference is the gap between the last two key releases.
        /// </summary>
        int[] ts = new int[2];//按键时间

        /// <summary>
        /// 查询
        /// </summary>
        public void selectPreCard()
        {
            string preCard = txtSearch.Text.Trim();
            // Empty input only moves focus back to the box; no query is sent.
            if (string.IsNullOrEmpty(preCard))
            {
                txtSearch.Focus();
                return;
            }

            ResultModel<ReturnPreCardLedgerMaster> result = new ResultModel<ReturnPreCardLedgerMaster>();
            // The query runs in the delegate given to FrmWaiting and fills result through the
            // closure, so result is read only after ShowDialog returns. Page index and size are
            // read at that moment, which is why callers set PageIndex first.
            FrmWaiting frm = new FrmWaiting(delegate
            {
                result = PerCardBLL.GetPrecardledger(base.StoreId, preCard, string.Empty, pagerControl1.PageIndex, pagerControl1.PageSize);

            }, 60, "正在查询预付卡明细信息，请稍后...");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A message from the waiting dialog is shown, but processing still goes on with
            // whatever result holds.
            if (string.IsNullOrEmpty(frm.Message) == false)
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }
            frm.Dispose();
            frm = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            // CardList is reset before the checks, so an empty or failed query leaves it empty. If
            // Data is present with no records, the grid is cleared; on failure, the grid keeps its
            // old rows.
            CardList = new List<PreCardLedgerData>();
            if (result != null && result.Data != null && result.Data.records != null && result.Data.records.Count > 0)
            {
                CardList = result.Data.records;
            }
            else if (result != null && result.Data != null)
            {
                dgvAct.DataSource = null;
                DrasaRiaMessageBox.ShowMsg("未查询到该预付卡明细信息", "提示");
                return;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(result != null ? result.ErrorMessage : "查询预付卡明细信息失败", "提示");
                return;
            }
            this.Bind(CardList);
            // The total record count from the reply drives the pager's page count.
            this.pagerControl1.DrawControl(DataParse.GetInt(result.Data.total));
        }

        /// <summary>
        /// 绑定预付卡
        /// </summary>
        public void Bind(List<PreCardLedgerData> objPerCard)
        {
            // Rows are numbered from 1 on every page. The balance column is salesAmt plus
            // ttlBeforeAmt: ttlBeforeAmt "100" and salesAmt "-30" give "70".
            this.dgvAct.DataSource = null;
            int i = 1;
            objPerCard.ForEach(p => { p.seq = i++;p.consumptionAmt = (DataParse.GetDecimal(p.salesAmt) + DataParse.GetDecimal(p.ttlBeforeAmt)).ToString(); });
            dgvAct.DataSource = objPerCard;            
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 单击搜索
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search starts at page 1 so a new card number is not queried with a stale page.
            this.pagerControl1.PageIndex = 1;
            selectPreCard();
        }

        private void FrmPreCardDetails_Shown(object sender, EventArgs e)
        {
            this.InitForm();
        }

        private void pagerControl1_changePage(object sender, EventArgs e)
        {
            selectPreCard();
        }

        private void FrmPreCardDetails_Load(object sender, EventArgs e)
        {
            // Subscribed here rather than in the constructor; every page change reruns the full
            // query.
            this.pagerControl1.OnPageChanged += new EventHandler(pagerControl1_changePage);
        }

        private void FrmPreCardDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSearch.PerformClick();
            }
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // When this staff flag is set, the keystroke timing check below is skipped, so typing
            // is allowed.
            if (SysConfig.GetInstance().G_LoginStaff.IsKeyboardPreCard) //开启直接敲键盘，关闭这个方法
            {
                return;
            }
            string searchText = this.txtSearch.Text.Trim();
            if (searchText.Length % 2 != 0)
            {
                ts[0] = Environment.TickCount;
            }
            else
            {
                ts[1] = Environment.TickCount;
            }
            // With two or more characters and the last two keys more than 40 ms apart, the box is
            // cleared. Keys at 1000 and 1010 keep the text; at 1000 and 1100 they clear it.
            if (searchText.Length > 1 && Math.Abs(ts[1] - ts[0]) > 40)
            {
                this.txtSearch.Text = "";
                ts[0] = ts[1] = 0;
                this.txtSearch.Refresh();
            }
        }

        private void BtnUpdatePwd_Click(object sender, EventArgs e)
        {
            // The password form receives only the records of the currently shown page.
            if (CardList == null || CardList.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先查询预付卡！");
                return;
            }
            using (FrmPreCardDetailsUpdatePwd frmSalesDetail = new FrmPreCardDetailsUpdatePwd(CardList))
            {
                frmSalesDetail.ShowInTaskbar = false;
                frmSalesDetail.TopMost = true;
                frmSalesDetail.StartPosition = FormStartPosition.CenterParent;
                frmSalesDetail.ShowDialog();
            }
        }
    }
}
