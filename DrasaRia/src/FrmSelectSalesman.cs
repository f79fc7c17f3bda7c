/*
 * Shows a borderless, paged dialog for picking a salesman. Load turns a stored parameter into a
 * quoted filter list and runs the first query; Shown applies the skin images and wires the pager
 * and on-screen keyboard. Every query runs through SearchSalesMan, which fills the grid with one
 * page of staff labelled F1 onward. A pick by double-click, Enter, a typed character, the select
 * button or F1–F6 copies the chosen staff into the Return properties and closes the dialog with
 * OK. Cancel closes with No and the extra cancel-selection button with Cancel, so callers read
 * DialogResult before the Return values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;

namespace DrasaRia
{
    public partial class FrmSelectSalesman : BaseForm
    {
        /// <summary>
        /// Filled, together with the next three properties and SelectStaff, only when a row is
        /// picked with OK; after No or Cancel they keep whatever they held before.
        /// </summary>
        public string ReturnStaffId { get; set; }
        public string ReturnStaffName { get; set; }
        public string ReturnStaffCode { get; set; }
        public decimal ReturnSalesDeductRate { get; set; }
        public StaffMaster SelectStaff { get; set; }
        /// <summary>
        /// Quoted, comma-separated list built once in Load (for example 'A','B') and passed to
        /// every staff query as the filter.
        /// </summary>
        string strBaseDeductType = "";
        /// <summary>
        /// Read in Shown to decide whether the cancel-selection button is visible, so it must be
        /// set before the form is shown.
        /// </summary>
        public bool CancelOrder { get; set; }
        /// <summary>
        /// Holds the page of staff returned by the latest query.
        /// </summary>
        List<StaffMaster> SalesmanList;
        public FrmSelectSalesman()
        {
            InitializeComponent();
            this.dgv.AutoGenerateColumns = false;
            TextBoxTool.SetWatermark(this.txtSearchSalesman, "请输入编号/名称/牌号");
            this.ActiveControl = this.txtSearchSalesman;
            // Page size 6 replaces the designer's 20 so that each page has at most six rows,
            // matching the F1–F6 shortcuts.
            pagerControl1.PageSize = 6;
            pagerControl1.PageIndex = 1;
        }

        private void FrmSelectSalesman_Shown(object sender, EventArgs e)
        {
            // Each block below picks an image path by Skin (2, 3 or any other value) and applies
            // it only when the path is non-empty.
            string sPicture = string.Empty;
            //标题
            if (SysConfig.GetInstance().Skin == 2)
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                sPicture = Utils.GetFilePath(@"icon/salespic/confirm_head.png");
            }
            if (!string.IsNullOrEmpty(sPicture))
            {
                // The title text turns white whenever a header image path was resolved.
                this.lblTitle.ForeColor = Color.White;
            }
            if (SysConfig.GetInstance().Skin == 2)
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/main_button_blue.png");
            }
            else
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/button_default.png");
            }
            if (!string.IsNullOrEmpty(sPicture))
            {
                this.btnSelect.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSelect.BackgroundImage = Image.FromFile(sPicture);
            }
            //取消按钮
            sPicture = Utils.GetFilePath(@"icon/salespic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(sPicture))
            {
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(sPicture);
            }
            //底部
            sPicture = Utils.GetFilePath(@"icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(sPicture))
            {
                this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel1.BackgroundImage = Image.FromFile(sPicture);
            }
            //查询按钮
            if (SysConfig.GetInstance().Skin == 2)
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/main_button_blue.png");
            }
            else
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/button_default.png");
            }
            if (!string.IsNullOrEmpty(sPicture))
            {
                this.btnSearch.FlatAppearance.BorderSize = 0;
                this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSearch.BackgroundImage = Image.FromFile(sPicture);
            }
            //输入框前容器
            if (SysConfig.GetInstance().Skin == 2)
            {
                sPicture = Utils.GetFilePath(@"icon/salespic/btn_zhekou_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                sPicture = Utils.GetFilePath(@"icon/salespic/btn_zhekou_blue.png");
            }
            else
            {
                sPicture = Utils.GetFilePath(@"icon/salespic/btn_zhekou.png");
            }
            if (!string.IsNullOrEmpty(sPicture))
            {
                this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                this.picTextBox.BackgroundImage = Image.FromFile(sPicture);
            }
            //快捷键辅助按钮
            if (SysConfig.GetInstance().Skin == 2)
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/jp_lv_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/jp_blue.png");
            }
            else
            {
                sPicture = Utils.GetFilePath(@"icon/SalesPic/jp_lv.png");
            }
            if (!string.IsNullOrEmpty(sPicture))
            {
                this.btnKeyboard.Text = string.Empty;
                this.btnKeyboard.BackColor = Color.Transparent;
                this.btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnKeyboard.BackgroundImage = Image.FromFile(sPicture);
            }
            //DataGridView表头
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.ForeColor = Color.Black; 
            // One shared style object is assigned to every header cell so all headers get black
            // text.
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                column.HeaderCell.Style = headerStyle;
            }
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgv.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            this.BackColor = Color.White;
            this.btnSelect.ForeColor = Color.White;
            // The page-change handler is attached here, after Load has already run the first
            // query, so that query does not trigger a second load.
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_OnPageChanged);

            // Only callers that set CancelOrder get the button that closes with
            // DialogResult.Cancel.
            BtnOkCancel.Visible = CancelOrder; 
            this.lblTitle.BackColor = GetColor(); 
            // In SHORTSALE mode the grid also shows agency and plan-number columns, the name
            // column is relabelled, and the plan-number toggle appears.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SHORTSALE)
            {
                dgv.Columns["travelAgencyName"].Visible = true;
                dgv.Columns["planNo"].Visible = true;
                dgv.Columns["导购员"].HeaderText = "导游";
                this.UcPlanNo.Visible = true;
                string sql = INIFile.GetInstance().IniReadValue("POS", INIType.SALESKEY12.ToString());
                // An empty or missing setting counts as checked; only the exact value "0" unchecks
                // it.
                bool chk = string.IsNullOrEmpty(sql) ? true : (sql.Equals("0")? false: true);
                // The handler is detached while the saved value is applied, so restoring the
                // setting does not write it straight back to the INI file.
                this.UcPlanNo.CheckedChanged -= UcPlanNoChanged;
                this.UcPlanNo.Checked = chk;
                this.UcPlanNo.CheckedChanged += UcPlanNoChanged;
            }
            this.ucOtherAllkeyboard1.SetButtonFontSize(12);
            this.ucOtherAllkeyboard1.keyboardOther += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            this.ucOtherAllkeyboard1.keyboardClear += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            this.ucOtherAllkeyboard1.keyboardPutaway += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
        }

        private void FrmSelectSalesman_Load(object sender, EventArgs e)
        {
            // Builds strBaseDeductType from the BaseDeductType parameter before the first query
            // runs.
            ParamMaster salesMonthParam = ParamBLL.GetInstance().GetBaseParamListStr().Find(p => p.ParamKey.Equals("BaseDeductType"));
            string salesMonthStr = string.Empty;
            if (salesMonthParam != null && !string.IsNullOrEmpty(salesMonthParam.ParamValue))
            {
                salesMonthStr = salesMonthParam.ParamValue.ToString();
            }
            if (!string.IsNullOrEmpty(salesMonthStr))
            {
                // Example: "A;B;" splits into A, B and an empty entry; the loop skips the empty
                // one, leaving "'A','B',", and TrimEnd removes the trailing comma to give
                // "'A','B'".
                string[] monthArr = salesMonthStr.Split(new char[] { ';' });
                if (monthArr.Length > 0)
                {
                    for (int i = 0; i < monthArr.Length; i++)
                    {
                        if (monthArr[i] != "")
                        {
                            if (i == monthArr.Length - 1)
                            {
                                strBaseDeductType = strBaseDeductType + "'" + monthArr[i] + "'";
                            }
                            else
                            {
                                strBaseDeductType = strBaseDeductType + "'" + monthArr[i] + "'" + ",";
                            }
                        }
                    }
                    strBaseDeductType = strBaseDeductType.TrimEnd(',');
                }
                // In SHORTSALE mode 'TS' is added, but only when the parameter had a value; with
                // no parameter the filter stays empty.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SHORTSALE)
                {
                    strBaseDeductType += strBaseDeductType == "" ? "'TS'" : ",'TS'";
                }
            }

            // The first query uses an empty search text at page 1.
            SearchSalesMan("");
        }

        /// <summary>
        /// Picks the grid's current row, copies its staff into the Return properties and closes the
        /// dialog.
        /// </summary>
        private void SelectSalesman()
        {
            if (this.dgv.CurrentCell != null && this.dgv.CurrentCell.RowIndex > -1)
            {
                int index = this.dgv.CurrentCell.RowIndex;
                List<StaffMaster> queryList = this.dgv.DataSource as List<StaffMaster>;
                if (queryList != null && queryList.Count >= index)
                {
                    StaffMaster selectStaff = queryList[index];
                    this.ReturnStaffId = selectStaff.Id;
                    this.ReturnStaffCode = selectStaff.StaffCode;
                    this.ReturnStaffName = selectStaff.StaffName;
                    this.ReturnSalesDeductRate = selectStaff.SalesDeductRate;
                    this.SelectStaff = selectStaff;
                }

                // Setting DialogResult on a modal form closes it; this runs whenever a current row
                // exists.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void dgv_DoubleClick(object sender, EventArgs e)
        {
            SelectSalesman();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Esc and the cancel button close with No, which is distinct from the Cancel result of
            // BtnOkCancel.
            this.DialogResult = DialogResult.No;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectSalesman();
        }

        private void FrmSelectSalesman_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
                return;
            }
            //假键盘F1-F6
            if (e.KeyCode == Keys.F1)
            {
                ReturnName(0);
                return;
            }
            if (e.KeyCode == Keys.F2)
            {
                ReturnName(1);
                return;
            }
            if (e.KeyCode == Keys.F3)
            {
                ReturnName(2);
                return;
            }
            if (e.KeyCode == Keys.F4)
            {
                ReturnName(3);
                return;
            }
            if (e.KeyCode == Keys.F5)
            {
                ReturnName(4);
                return;
            }
            if (e.KeyCode == Keys.F6)
            {
                ReturnName(5);
                return;
            }
            // Up and Down both move the selection to the first row and give the grid focus, so
            // later arrow keys navigate inside the grid.
            if (e.KeyCode == Keys.Up && this.dgv.Rows.Count > 0)
            {
                this.dgv.ClearSelection();
                this.dgv.Rows[0].Selected = true;
                this.dgv.FirstDisplayedScrollingRowIndex = 0;
                this.dgv.Focus();
                return;
            }
            if (e.KeyCode == Keys.Down && this.dgv.Rows.Count > 0)
            {
                this.dgv.ClearSelection();
                this.dgv.Rows[0].Selected = true;
                this.dgv.FirstDisplayedScrollingRowIndex = 0;
                this.dgv.Focus();
                return;
            }
            // Enter picks the current row even while focus is in the search box.
            if (e.KeyCode == Keys.Return)
            {
                SelectSalesman();
            }
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Sending a non-client button-down on the caption area makes Windows drag the
            // borderless form as if its title bar had been grabbed.
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectSalesman();
            }
        }

        /// <summary>
        /// Any character typed while the grid has focus acts as the select button, picking the
        /// current row.
        /// </summary>
        private void dgv_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.btnSelect.PerformClick();
        }

        private void FrmSelectSalesman_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a one-pixel grey border on all four sides because the form has no border
                // of its own; any drawing exception is swallowed.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch
            { }
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Lets the user drag the borderless form by its title label.
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }
        /// <summary>
        /// Toggles the on-screen keyboard panel.
        /// </summary>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            if (this.ucOtherAllkeyboard1.Visible)
            {
                this.ucOtherAllkeyboard1.Visible = false;
            }
            else
            {
                this.ucOtherAllkeyboard1.Visible = true;
            }
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts from page 1 so the page index never points past the new
            // result set.
            pagerControl1.PageIndex = 1;
            SearchSalesMan(this.txtSearchSalesman.Text.Trim());
        }
        /// <summary>
        /// 根据员工名字查询导购员
        /// </summary>
        /// <param name="salesManName"></param>
        private void SearchSalesMan(string salesManName)
        {
            // Plan-number search only applies in SHORTSALE mode with non-empty text; an empty
            // search always lists staff normally.
            bool byPlanNo = false;
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SHORTSALE)
            {
                byPlanNo = string.IsNullOrEmpty(salesManName) ? false : UcPlanNo.Checked;
            }
            List<StaffMaster> queryList = null;
            // The query gets the deduct-type filter, the search text, the page size and the
            // current page index, and returns one page plus the total count.
            ResultModel<List<StaffMaster>> result = StaffBLL.GetInstance().GetResultSalesman(strBaseDeductType, salesManName, pagerControl1.PageSize, pagerControl1.PageIndex, byPlanNo);

            // Row numbers continue across pages: on page 3 with size 6, sPageNo is 12, so the rows
            // get LineNo 13 to 18.
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            result.Data.ForEach(p => p.LineNo = sPageNo + nSeq++);

            SalesmanList = result.Data;
            queryList = SalesmanList;
            if (queryList != null)
            {
                for (int i = 0; i < queryList.Count; i++)
                {
                    // The first row of each page is labelled F1, the second F2 and so on, matching
                    // the function keys handled in the form's KeyDown.
                    queryList[i].ShortcutName = "F" + (i + 1);
                }
            }
            this.dgv.DataSource = queryList;
            this.dgv.RowTemplate.Height = 40;
            // The total count lets the pager redraw its page buttons for the new result set.
            pagerControl1.DrawControl(result.TTLCount);
        }

        /// <summary>
        /// Each edit, including the clear key on the on-screen keyboard, reruns the query from page
        /// 1.
        /// </summary>
        private void txtSearchSalesman_TextChanged(object sender, EventArgs e)
        {
            pagerControl1.PageIndex = 1;
            SearchSalesMan(this.txtSearchSalesman.Text.Trim());
        }
        /// <summary>
        /// Keeps the current search text and the pager's page index, so only the page changes.
        /// </summary>
        void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            SearchSalesMan(this.txtSearchSalesman.Text.Trim());
        }
        /// <summary>
        /// Chooses a row by its position on the current page rather than by the grid's current
        /// cell; a key beyond the rows shown does nothing.
        /// </summary>
        private void ReturnName(int num)
        {
            int index = num;
            if (this.dgv.CurrentCell != null && this.dgv.CurrentCell.RowIndex > -1)
            {
                List<StaffMaster> queryList = this.dgv.DataSource as List<StaffMaster>;
                // The Count > index check means, for example, F5 on a page with three rows leaves
                // the dialog open.
                if (queryList != null && queryList.Count > index)
                {
                    StaffMaster selectStaff = queryList[index];
                    this.ReturnStaffId = selectStaff.Id;
                    this.ReturnStaffCode = selectStaff.StaffCode;
                    this.ReturnStaffName = selectStaff.StaffName;
                    this.ReturnSalesDeductRate = selectStaff.SalesDeductRate;
                    this.SelectStaff = selectStaff;

                    // Unlike SelectSalesman, OK is set only when a staff record was actually
                    // found.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
        /// <summary>
        /// 取消选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnOkCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        //牌号查询单选按钮
        private void UcPlanNoChanged(object sender, EventArgs e)
        {
            // Saves the toggle as "1" or "0" in the same INI key that Shown reads, so the choice
            // carries over to the next opening.
            string sValue = UcPlanNo.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.SALESKEY12, sValue);
        }

        #region 键盘
        void Keyboardother_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            // Returns focus to the search box after a key press on the on-screen keyboard.
            this.txtSearchSalesman.Focus();
        }
        void Keyboardclear_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            // Emptying the text fires TextChanged, which reloads the unfiltered list from page 1.
            this.txtSearchSalesman.Text = string.Empty;
            this.txtSearchSalesman.Focus();
        }
        void Keyboardputaway_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            CloseKeyboard();
        }
        /// <summary>
        /// Hides the on-screen keyboard; the keyboard button shows it again.
        /// </summary>
        private void CloseKeyboard()
        {
            this.ucOtherAllkeyboard1.Visible = false;
        }
        #endregion
    }
}
