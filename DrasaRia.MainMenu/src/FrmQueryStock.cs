/*
 * Shows a paged, read-only stock grid for a keyword and an optional exclude-zero filter, drawing
 * each page from one of two sources chosen by the store's yunVersionData flag. LoadData is the
 * only fetch path: the search button and Enter first reset the pager to page 1, while a page
 * change fetches at the pager's current index. An on-screen keyboard form, passed in or created on
 * demand, can be toggled below the keyword box. Its keyboardsales handler is detached when this
 * form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using System.Collections.Generic;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 库存查询: pages through the local stock of stock-kept items by keyword, optionally
    /// without zero stock.
    /// </summary>
    public partial class FrmQueryStock : DrasaRia.BaseForm
    {
        /// <summary>
        /// The keyboard may be null; it is then created the first time the keyboard button is
        /// pressed.
        /// </summary>
        public FrmKeyboard frmKeyborad { get; set; }

        public FrmQueryStock(FrmKeyboard keyborad)
        {
            InitializeComponent();
            frmKeyborad = keyborad;
            pnlTitle.BackColor = GetColor();
            // Turned off so that binding a list adds no columns beyond the seven designer columns,
            // which map to properties through their DataPropertyName.
            dgvStock.AutoGenerateColumns = false;
            dgvStock.EnableHeadersVisualStyles = false;
            dgvStock.RowTemplate.Height = 40;
            dgvStock.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            TextBoxTool.SetWatermark(txtKeyword, "商品编码/名称/拼音码/自编码");
        }

        private void FrmQueryStock_Load(object sender, EventArgs e)
        {
            LoadData();
            txtKeyword.Focus();
        }

        private void LoadData()
        {
            // A cloud store's stock is kept by the cloud (its receipts, transfers and losses move it there).
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                // Remote path: the call takes the store, keyword, filter, page size and page
                // index, and returns a page of JSON records with a total count.
                var page = StockBLL.GetInstance().Getinfobyinterface(StoreId, string.Empty, txtKeyword.Text.Trim(), chkExcludeZero.Checked, pagerControl1.PageSize, pagerControl1.PageIndex, StaffCode, string.Empty, string.Empty);
                // Records are used only when the call succeeded, data is present and its code is
                // "0". Any other outcome empties the grid and draws the pager with a total of 0.
                bool found = page.IsSuccess && page.Data != null && page.Data.code == "0";
                dgvStock.DataSource = found ? new JsonFile<List<StockQueryItemJson>>().GetInstanceByStr(page.Data.records) : null;
                pagerControl1.DrawControl(found ? page.Data.total : 0);
                return;
            }
            // Local path: the result carries both the page rows and TTLCount, the total row count
            // used to draw the pager.
            var result = StockBLL.GetInstance().GetDataSetByStock(string.Empty, txtKeyword.Text.Trim(), chkExcludeZero.Checked, pagerControl1.PageSize, pagerControl1.PageIndex, string.Empty);
            dgvStock.DataSource = result.Data;
            pagerControl1.DrawControl(result.TTLCount);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Resets to the first page so that a new keyword or filter is not read at the page
            // index left by the previous result.
            pagerControl1.PageIndex = 1;
            LoadData();
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void txtKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Calls the search handler directly; it does not use its sender or event
                // arguments.
                btnSearch_Click(null, null);
            }
        }

        private void FrmQueryStock_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void Keyboard_Click(object sender, FrmKeyboard.KeyboardEventHandlearsales e)
        {
            txtKeyword.Focus();
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            // The first press creates the keyboard. A press while it is visible hides it and
            // returns without repositioning it.
            if (frmKeyborad == null)
            {
                frmKeyborad = new FrmKeyboard();
            }
            else if (frmKeyborad.Visible)
            {
                frmKeyborad.Hide();
                return;
            }
            frmKeyborad.FormBorderStyle = FormBorderStyle.None;
            frmKeyborad.TopMost = true;
            // Removing before adding keeps exactly one Keyboard_Click subscription however many
            // times the keyboard is shown.
            frmKeyborad.keyboardsales -= Keyboard_Click;
            frmKeyborad.keyboardsales += Keyboard_Click;
            // Positions the keyboard 3 pixels below the keyword box, starting from the point
            // Utils.FindLocation returns for that box.
            Point pt = Utils.FindLocation(txtKeyword);
            pt.Y = pt.Y + txtKeyword.Height + 3;
            frmKeyborad.Location = pt;
            frmKeyborad.StartPosition = FormStartPosition.Manual;
            frmKeyborad.Show();
            frmKeyborad.Activate();
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmQueryStock_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmKeyborad != null)
            {
                // Detaches the handler and only hides the keyboard, because the instance may have
                // been passed in by the caller.
                frmKeyborad.keyboardsales -= Keyboard_Click;
                frmKeyborad.Hide();
            }
        }
    }
}
