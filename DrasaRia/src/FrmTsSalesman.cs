/*
 * Lets the user search staff, page through the results six at a time, and toggle any number of
 * them into a pick list before closing with OK. Load builds a quoted staff-type filter from the
 * BaseDeductType parameter and runs the first search. Every later search, whether from typing, the
 * search button or the pager, also goes through SearchSalesMan. The shared state is LstSalesman,
 * which holds the picked objects, and the grid's DataSource, a fresh page list whose tick images
 * are rebuilt from LstSalesman on every search. BindingBtn and UnBindingBtn keep the list, the
 * chips in FlpBottom and the tick column in step, and both match staff by StaffCode.
 */
namespace DrasaRia
{
    using DrasaRia.Common;
    using DrasaRia.SysManage.BLL;
    using DrasaRia.SysManage.Entity;
    using DrasaRia.TControl;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using TextBoxWatermark;

    /// <summary>
    /// Dialog for picking one or more sales staff. Picks are kept in LstSalesman and shown as
    /// removable chips in FlpBottom, and the grid shows one page of search results. In tourism mode
    /// it also shows the travel agency and plate number and can search by plate.
    /// </summary>
    public class FrmTsSalesman : BaseForm
    {
        private IContainer components;
        private TDataGridView dgv;
        private Panel panel1;
        private TButton btnCancel;
        private TButton btnSelect;
        private Label lblTitle;
        private Panel panel2;
        private WatermarkTextBox txtSearchSalesman;
        private PictureBox btnKeyboard;
        private PictureBox picTextBox;
        private TButton btnSearch;
        private PagerControl pagerControl1;
        private UCButton BtnOkCancel;
        private UCLFSelector UcPlanNo;
        /// <summary>
        /// Quoted, comma-separated staff types passed to every search. Load builds it once, and it
        /// stays empty when the BaseDeductType parameter is missing or blank.
        /// </summary>
        private string strBaseDeductType = "";
        private UCOtherAllkeyboard ucOtherAllkeyboard1;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel FlpBottom;
        private UCSplitHLine ucSplitHLine1;
        private UCSplitVLine ucSplitVLine1;
        private UCSplitVLine ucSplitVLine2;
        private UCSplitHLine ucSplitHLine2;
        private UCSplitHLine ucSplitHLine3;
        private DataGridViewTextBoxColumn ShortcutName;
        private DataGridViewImageColumn CheckCell;
        private DataGridViewTextBoxColumn StaffCode;
        private DataGridViewTextBoxColumn 导购员;
        private DataGridViewTextBoxColumn travelAgencyName;
        private DataGridViewTextBoxColumn planNo;
        private DataGridViewTextBoxColumn LineNo;
        private GroupBox groupBox1;

        public StaffMaster SelectStaff { get; set; }

        public bool CancelOrder { get; set; }

        /// <summary>
        /// Tick image. It is assigned to CheckImage of picked rows, which the CheckCell column
        /// shows through its DataPropertyName.
        /// </summary>
        public Image OkImage { get; set; }

        /// <summary>
        /// Untick image. It is given to every row when a page is loaded and to rows whose pick is
        /// removed.
        /// </summary>
        public Image NoImage { get; set; }

        /// <summary>
        /// Picked staff objects, one per StaffCode. BindingBtn adds to it, UnBindingBtn removes by
        /// code, and GetLstSalesMan checks it before closing with OK.
        /// </summary>
        public List<StaffMaster> LstSalesman { get; set; } = new List<StaffMaster>();

        public FrmTsSalesman()
        {
            // Builds the controls first, because every line after it uses them.
            this.InitializeComponent();
            // Without this the grid would add a column for every StaffMaster property, not only
            // the designer's seven bound columns.
            dgv.AutoGenerateColumns = false;
            TextBoxTool.SetWatermark(this.txtSearchSalesman, "请输入编号/名称/牌号");
            this.ActiveControl = this.txtSearchSalesman;
            // Six rows per page match the F1 to F6 shortcuts, so every visible row has a key. This
            // overrides the designer's page size of 20.
            this.pagerControl1.PageSize = 6;
            this.pagerControl1.PageIndex = 1;
            // Loaded in the constructor so that NoImage and OkImage exist before Load runs the
            // first search and assigns them to rows.
            this.GetCheckCellmage();
        }

        /// <summary>
        /// Loads the tick and untick images for the grid's select column according to the skin: 2
        /// and 3 have their own icons, and any other value uses the default icons.
        /// </summary>
        private void GetCheckCellmage()
        {
            string noImagePath = "";
            string okImagePath = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                noImagePath = Utils.GetFilePath("icon/salespic/login_uncheck1_cizuan.png");
                okImagePath = Utils.GetFilePath("icon/salespic/login_check1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                noImagePath = Utils.GetFilePath("icon/salespic/uncheck_blue.png");
                okImagePath = Utils.GetFilePath("icon/salespic/check_blue.png");
            }
            else
            {
                noImagePath = Utils.GetFilePath("icon/salespic/login_uncheck1.png");
                okImagePath = Utils.GetFilePath("icon/salespic/login_check1.png");
            }
            // Image.FromFile throws if the file does not exist, so a missing icon stops the
            // constructor.
            if (!string.IsNullOrEmpty(okImagePath))
            {
                OkImage = Image.FromFile(okImagePath);
            }
            if (!string.IsNullOrEmpty(noImagePath))
            {
                NoImage = Image.FromFile(noImagePath);
            }
        }

        /// <summary>
        /// Runs after Load, so the first page of results is already bound when this skinning and
        /// wiring happens.
        /// </summary>
        private void FrmSelectSalesman_Shown(object sender, EventArgs e)
        {
            string imgPath = string.Empty;

            lblTitle.ForeColor = Color.White;
            #region 按钮皮肤设置初始化

            //选择按钮
            if (SysConfig.GetInstance().Skin == 2)
            {
                // The select button and the search button below pick from the same three images by
                // skin: 2, 3 or any other value.
                imgPath = Utils.GetFilePath("icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            }
            else
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/button_default.png");
            }
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.btnSelect.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSelect.BackgroundImage = Image.FromFile(imgPath);
            }
            //取消按钮
            imgPath = Utils.GetFilePath("icon/salespic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(imgPath);
            }
            //底部背景
            imgPath = Utils.GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel1.BackgroundImage = Image.FromFile(imgPath);
            }
            //查询按钮
            if (SysConfig.GetInstance().Skin == 2)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            }
            else
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/button_default.png");
            }
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.btnSearch.FlatAppearance.BorderSize = 0;
                this.btnSearch.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSearch.BackgroundImage = Image.FromFile(imgPath);
            }
            //搜索框背景皮肤
            if (SysConfig.GetInstance().Skin == 2)
            {
                imgPath = Utils.GetFilePath("icon/salespic/btn_zhekou_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imgPath = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            }
            else
            {
                imgPath = Utils.GetFilePath("icon/salespic/btn_zhekou.png");
            }
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
                this.picTextBox.BackgroundImage = Image.FromFile(imgPath);
            }
            //键盘按钮
            if (SysConfig.GetInstance().Skin == 2)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/jp_lv_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/jp_blue.png");
            }
            else
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/jp_lv.png");
            }
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.btnKeyboard.Text = string.Empty;
                this.btnKeyboard.BackColor = Color.Transparent;
                this.btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnKeyboard.BackgroundImage = Image.FromFile(imgPath);
            }
            #endregion
            #region DatagridView样式设置
            // One style instance is shared by every header, so a later change to it applies to all
            // columns at once.
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle
            {
                ForeColor = Color.Black
            };
            foreach (DataGridViewColumn dataGridViewColumn in dgv.Columns)
            {
                dataGridViewColumn.HeaderCell.Style = dataGridViewCellStyle;
            }
            // Header cell styles are ignored while visual styles are on, so this must stay false
            // for the black header text to show.
            dgv.EnableHeadersVisualStyles = false;

            // These replace the designer's row and alternating-row back colors with two light
            // tones.
            dgv.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            dgv.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");

            #endregion
            #region 窗体样式设置

            this.BackColor = Color.White;
            this.btnSelect.ForeColor = Color.White;

            // The pager is hooked up here rather than in the designer code, so page changes search
            // only after the form is shown.
            this.pagerControl1.OnPageChanged += new EventHandler(this.pagerControl1_OnPageChanged);
            // The cancel-selection button appears only if the caller set CancelOrder before the
            // form was shown.
            BtnOkCancel.Visible = CancelOrder;

            lblTitle.BackColor = this.GetColor();

            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.旅游)
            {
                dgv.Columns["travelAgencyName"].Visible = true;
                dgv.Columns["planNo"].Visible = true;
                // In tourism mode the name column is relabelled, while it still binds to
                // StaffName.
                dgv.Columns["导购员"].HeaderText = "导游";
                UcPlanNo.Visible = true;
                // The saved switch state is read from the POS section under the key named by
                // INIType.P_Important9, the same key UcPlanNoChanged writes.
                string setvalue = INIFile.GetInstance().IniReadValue("POS", INIType.P_Important9.ToString());
                // An empty setting means plate search is on, "0" means off, and any other value
                // means on.
                bool selected = string.IsNullOrEmpty(setvalue) ? true : (setvalue.Equals("0") ? false : true);
                // The handler is detached while the stored value is applied, so that setting
                // Checked here does not write the same value back to the INI file.
                UcPlanNo.CheckedChanged -= UcPlanNoChanged;
                UcPlanNo.Checked = selected;
                UcPlanNo.CheckedChanged += UcPlanNoChanged;
            }


            // The on-screen keyboard's events are subscribed here, once per form, because Shown
            // runs once.
            ucOtherAllkeyboard1.SetButtonFontSize(12f);
            this.ucOtherAllkeyboard1.keyboardOther += new UCOtherAllkeyboard.OtherKeyboardEventHandler(this.Keyboardother_Click);
            this.ucOtherAllkeyboard1.keyboardClear += new UCOtherAllkeyboard.OtherKeyboardEventHandler(this.Keyboardclear_Click);
            this.ucOtherAllkeyboard1.keyboardPutaway += new UCOtherAllkeyboard.OtherKeyboardEventHandler(this.Keyboardputaway_Click);
            #endregion
        }

        /// <summary>
        /// The filter must be built before SearchSalesMan(""), because every search passes
        /// strBaseDeductType.
        /// </summary>
        private void FrmSelectSalesman_Load(object sender, EventArgs e)
        {
            // Find returns null when no parameter has this key, which leaves strParamValue empty.
            ParamMaster baseParam = ParamBLL.GetInstance().GetBaseParamListStr().Find(p => p.ParamKey.Equals("BaseDeductType"));

            string strParamValue = string.Empty;
            if (baseParam != null)
            {
                if (!string.IsNullOrEmpty(baseParam.ParamValue))
                {
                    strParamValue = baseParam.ParamValue.ToString();//拿到值，BaseDeductType:'SP';'TC';BaseDeductType:SP
                }
            }
            if (!string.IsNullOrEmpty(strParamValue))
            {
                // Turns the ';' separated parameter into a quoted list for the query, for example
                // "SP;TC" becomes "'SP','TC'".
                string[] arrParamValue = strParamValue.Split(';');
                if (arrParamValue.Length > 0)
                {
                    for (int i = 0; i < arrParamValue.Length; i++)
                    {

                        // Empty entries between separators are skipped.
                        if (arrParamValue[i] != "")
                        {
                            if (i == arrParamValue.Length - 1)
                            {
                                strBaseDeductType += "'" + arrParamValue[i] + "'";
                            }
                            else
                            {
                                strBaseDeductType += "'" + arrParamValue[i] + "',";
                            }
                        }

                    }
                    // Worked example: "SP;TC;" splits to "SP", "TC" and "", so the loop produces
                    // "'SP','TC'," and this trim turns it into "'SP','TC'". In tourism mode it
                    // then becomes "'SP','TC','TS'".
                    strBaseDeductType = strBaseDeductType.TrimEnd(',');
                }
                //旅游行业。导购员页面，原查询条件不变，新增按|'TS'|查
                //旅游行业获取不到导游信息，把导游重新加入到导购员里面去
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.旅游)
                {
                    // Guides are stored under type TS, so tourism stores add it to the staff types
                    // searched. This happens only when BaseDeductType has a value.
                    strBaseDeductType += ",'TS'";
                }
            }
            // Fills the first page with no filter as soon as the form loads.
            SearchSalesMan("");
        }

        /// <summary>
        /// Toggles the row of the grid's current cell, after a cell click has made that row
        /// current.
        /// </summary>
        private void SelectSalesman()
        {
            if (dgv.CurrentCell != null)
            {
                if (dgv.CurrentCell.RowIndex > -1)
                {
                    int index = dgv.CurrentCell.RowIndex;
                    BindingSalesMan(index);
                }
            }
        }

        /// <summary>
        /// Toggles the staff member on row i of the current page: not yet picked means add a chip,
        /// already picked means remove it. Picks are matched by StaffCode, not by object.
        /// </summary>
        private void BindingSalesMan(int i)
        {
            // The DataSource is the List<StaffMaster> bound by SearchSalesMan. It is null when the
            // last search returned no data, and then nothing happens.
            List<StaffMaster> lstStaff = dgv.DataSource as List<StaffMaster>;
            // An index past the rows on this page, such as F6 on a page with four rows, is
            // ignored.
            if (lstStaff != null && i >= 0 && lstStaff.Count > i)
            {
                StaffMaster staff = lstStaff[i];
                if (LstSalesman != null && LstSalesman.Count > 0)
                {
                    var selected = LstSalesman.Find(p =>
                    p.StaffCode.Equals(staff.StaffCode));
                    if (selected == null)
                    {
                        BindingBtn(staff);
                    }
                    else
                    {
                        UnBindingBtn(staff.StaffCode);
                    }
                }
                else
                {
                    BindingBtn(staff);
                }
                // The tick column reads CheckImage from the bound objects, so a repaint is needed
                // to show the new state.
                dgv.Refresh();
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No marks a plain cancel or Esc. BtnOkCancelClick uses Cancel and the OK path uses
            // OK, so the caller can tell the three exits apart.
            DialogResult = DialogResult.No;
        }

        private void BtnSelectClick(object sender, EventArgs e)
        {
            GetLstSalesMan();
        }

        private void FrmSelectSalesman_KeyDown(object sender, KeyEventArgs e)
        {

            // F1 to F6 toggle rows 0 to 5 of the current page, matching the ShortcutName set in
            // SearchSalesMan.
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.F1)
            {
                this.ReturnName(0);
            }
            else if (e.KeyCode == Keys.F2)
            {
                this.ReturnName(1);
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.ReturnName(2);
            }
            else if (e.KeyCode == Keys.F4)
            {
                this.ReturnName(3);
            }
            else if (e.KeyCode == Keys.F5)
            {
                this.ReturnName(4);
            }
            else if (e.KeyCode == Keys.F6)
            {
                this.ReturnName(5);
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Up or Down moves the selection to the first row and gives the grid focus, so the
                // arrow keys work inside it from then on.
                if (dgv.Rows.Count > 0)
                {
                    dgv.Rows[0].Selected = true;
                    dgv.FirstDisplayedScrollingRowIndex = 0;
                }
                dgv.Focus();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter confirms the same way as the select button, including when nothing is
                // picked.
                GetLstSalesMan();
            }
        }

        /// <summary>
        /// Closes with OK only if at least one pick is checked. When LstSalesman is empty, nothing
        /// happens and no message is shown.
        /// </summary>
        private void GetLstSalesMan()
        {
            if (LstSalesman != null && LstSalesman.Count > 0)
            {
                // Counts picks whose Checkd is true. BindingBtn sets that flag on every object it
                // adds.
                var currCount = LstSalesman.FindAll(p => p.Checkd == true);
                if (currCount != null && currCount.Count > 0)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // At least one pick exists but none is flagged checked, so the dialog stays
                    // open with a prompt.
                    DrasaRiaMessageBox.ShowMsg("请选择导购员!");
                }
            }
        }

        /// <summary>
        /// Any character typed while the grid has focus confirms the selection, the same as the
        /// select button.
        /// </summary>
        private void dgv_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.btnSelect.PerformClick();
        }

        /// <summary>
        /// Draws a 1-pixel grey border on all four sides, because the form has no border of its
        /// own. Any error while drawing is ignored.
        /// </summary>
        private void FrmSelectSalesman_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                                        System.Drawing.ColorTranslator.FromHtml("#" + "bbbbbb"), 1, ButtonBorderStyle.Solid,
                                        System.Drawing.ColorTranslator.FromHtml("#" + "bbbbbb"), 1, ButtonBorderStyle.Solid,
                                        System.Drawing.ColorTranslator.FromHtml("#" + "bbbbbb"), 1, ButtonBorderStyle.Solid,
                                        System.Drawing.ColorTranslator.FromHtml("#" + "bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch
            {
            }
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Releases the mouse capture the label took on mouse down, so the window can take over
            // the drag.
            ReleaseCapture();
            // 0xA1 is WM_NCLBUTTONDOWN and 2 is HTCAPTION. Together they let the borderless form
            // be dragged by its title label.
            SendMessage(this.Handle, 0xA1, 0x02, 0);
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            // Each click shows or hides the on-screen keyboard.
            ucOtherAllkeyboard1.Visible = !ucOtherAllkeyboard1.Visible;
        }

        /// <summary>
        /// Typing already searches through TextChanged, so this button runs the same search again
        /// for the current text.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always starts from page 1, so an old page index is not applied to a
            // smaller result.
            this.pagerControl1.PageIndex = 1;
            SearchSalesMan(txtSearchSalesman.Text.Trim());
        }

        /// <summary>
        /// Binds one page of results for salesManName at the pager's current PageIndex. It keeps
        /// the tick column in step with LstSalesman and may pick a single exact match
        /// automatically.
        /// </summary>
        private void SearchSalesMan(string salesManName)
        {
            bool b = false;
            // The plate-number flag is sent only for tourism stores. Other stores always search by
            // code or name.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.旅游)
            {
                //当搜索框为空时只可搜索编号/名称,不进入牌号搜索流程
                bool isSelect = UcPlanNo.Checked;
                if (string.IsNullOrEmpty(salesManName))
                {
                    isSelect = false;
                }
                // Example in tourism mode: the switch is on and the text is "A12", so b is true.
                // With the switch on and the text empty, b is false.
                b = isSelect;
            }
            // Each call returns a fresh list for one page. The checked state is rebuilt on these
            // objects below, because they are not the same objects held in LstSalesman.
            ResultModel<List<StaffMaster>> res = StaffBLL.GetInstance().GetResultSalesman(strBaseDeductType, salesManName, this.pagerControl1.PageSize, this.pagerControl1.PageIndex, b);
            List<StaffMaster> lstStaff = res.Data;
            if (lstStaff != null)
            {
                // Shortcut labels follow the row position on the page, so the same staff member
                // can show F2 on one page and F5 on another.
                for (int i = 0; i < lstStaff.Count; i++)
                {
                    lstStaff[i].ShortcutName = "F" + (i + 1);
                    // Every row starts unticked, and only picks still in LstSalesman are ticked
                    // again below.
                    lstStaff[i].CheckImage = NoImage;
                    lstStaff[i].Checkd = false;
                }
            }
            // Example: picks with codes 1001 and 1005, and a page holding 1005 but not 1001. Only
            // row 1005 gets OkImage, and 1001 keeps its chip without a row here.
            if (lstStaff != null && LstSalesman != null && LstSalesman.Count > 0)
            {
                //选择存在,则将选择过的绑定对应图片
                LstSalesman.ForEach(p =>
                 {
                     if (p.Checkd)
                     {
                         var found = lstStaff.Find(s => s.StaffCode.Equals(p.StaffCode));
                         if (found != null)
                         {
                             found.Checkd = true;
                             found.CheckImage = OkImage;
                         }
                     }

                 });
            }
            // Binding the new list replaces all rows. BindingSalesMan and UnBindingBtn later read
            // it back from DataSource.
            dgv.DataSource = lstStaff;
            dgv.RowTemplate.Height = 40;
            dgv.Refresh();
            // TTLCount is the total number of matches, not the page size, so the pager can work
            // out the page count.
            this.pagerControl1.DrawControl(res.TTLCount);

            //搜索结果只有一个且完全匹配，则直接绑定
            if (lstStaff != null)
            {
                // A single result that exactly matches the typed plate number or staff code is
                // picked automatically.
                if (lstStaff.Count == 1)
                {
                    // planNo can be null for staff without a plate, so it is compared as an empty
                    // string.
                    if (!string.IsNullOrEmpty(salesManName) && ((lstStaff[0].planNo ?? "").Equals(salesManName) || lstStaff[0].StaffCode.Equals(salesManName)))
                    {
                        // Makes row 0 current, which also lets the current-cell check in
                        // ReturnName pass afterwards.
                        dgv.CurrentCell = dgv.Rows[0].Cells[0];
                        List<StaffMaster> lstStaff1 = dgv.DataSource as List<StaffMaster>;
                        // The list just bound, so this is the single matching staff member.
                        StaffMaster staff = lstStaff1[dgv.CurrentCell.RowIndex];
                        if (LstSalesman != null && LstSalesman.Count > 0)
                        {
                            var selected = LstSalesman.Find(p =>
                            p.StaffCode.Equals(staff.StaffCode));
                            if (selected == null)
                            {
                                BindingBtn(staff);
                            }
                            else
                            {
                                // If that staff member is already picked, the old chip is removed
                                // and a new one is added, so the exact match stays selected
                                // instead of toggling off. The new chip also points at the current
                                // page's object.
                                UnBindingBtn(staff.StaffCode);
                                BindingBtn(staff);
                            }
                        }
                        else
                        {
                            BindingBtn(staff);
                        }
                        dgv.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Searching happens on every keystroke, and each search goes back to page 1.
        /// </summary>
        private void txtSearchSalesman_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text also ends up here, which reloads page 1 with no filter.
            this.pagerControl1.PageIndex = 1;
            SearchSalesMan(txtSearchSalesman.Text.Trim());
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            // The pager has already changed PageIndex, so this searches the same text at the new
            // page.
            this.SearchSalesMan(txtSearchSalesman.Text.Trim());
        }

        /// <summary>
        /// num is the page row for F1 to F6. A current cell must exist, but its row does not change
        /// which row is toggled.
        /// </summary>
        private void ReturnName(int num)
        {
            // Example: F4 gives num 3 and toggles the fourth row of the page, whichever row is
            // current.
            int index = num;
            if (dgv.CurrentCell != null)
            {
                if (dgv.CurrentCell.RowIndex > -1)
                {
                    BindingSalesMan(index);
                }
            }
        }

        private void BtnOkCancelClick(object sender, EventArgs e)
        {
            // Cancel is sent only by the cancel-selection button, which is visible only when
            // CancelOrder was set.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Saves the plate-search switch to the INI file so the next opening of the dialog starts
        /// with the same choice.
        /// </summary>
        private void UcPlanNoChanged(object sender, EventArgs e)
        {
            // "1" means on and "0" means off, matching how Shown reads the value back, where only
            // "0" means off.
            string selected = UcPlanNo.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.P_Important9, selected);
        }

        void Keyboardother_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            // Returns focus to the search box after an on-screen key press.
            this.txtSearchSalesman.Focus();
        }
        void Keyboardclear_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            // Setting Text raises TextChanged, so clearing also reloads page 1 unfiltered.
            this.txtSearchSalesman.Text = string.Empty;
            this.txtSearchSalesman.Focus();
        }
        void Keyboardputaway_Click(object sender, UCOtherAllkeyboard.OtherKeyboardEventHandlears e)
        {
            CloseKeyboard();
        }

        private void CloseKeyboard()
        {
            // Hides the on-screen keyboard. btnKeyboard can show it again.
            this.ucOtherAllkeyboard1.Visible = false;
        }

        /// <summary>
        /// 绑定按钮
        /// </summary>
        private void BindingBtn(StaffMaster p)
        {
            // Builds a chip for one pick. The chip's text is the fixed label on the first line and
            // the staff name on the second.
            UCImgButton ucImgButton = new UCImgButton();
            ucImgButton.BackColor = System.Drawing.Color.White;
            ucImgButton.BtnBackColor = System.Drawing.Color.White;
            ucImgButton.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            ucImgButton.BtnForeColor = System.Drawing.Color.FromArgb(225, 110, 69);
            ucImgButton.ConerRadius = 5;
            ucImgButton.Cursor = System.Windows.Forms.Cursors.Hand;
            ucImgButton.EnabledMouseEffect = false;
            ucImgButton.FillColor = System.Drawing.Color.WhiteSmoke;
            ucImgButton.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            ucImgButton.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            ucImgButton.Image = null;
            ucImgButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ucImgButton.IsRadius = true;
            ucImgButton.IsShowRect = true;
            ucImgButton.IsShowTips = true;
            ucImgButton.Location = new System.Drawing.Point(2, 5);
            ucImgButton.Margin = new System.Windows.Forms.Padding(5, 5, 0, 2);
            // The chip's Name is the staff code, which UnBindingBtn uses to find and remove it.
            ucImgButton.Name = p.StaffCode;
            // The close tip carries the staff code too, because BtnClick reads the code from the
            // Label that raised the click.
            ucImgButton.Tips.Name = p.StaffCode; 
            ucImgButton.RectColor = System.Drawing.Color.WhiteSmoke;
            ucImgButton.RectWidth = 1;
            // Fixed 100 by 55 size. FlpBottom wraps or clips chips in the order they were picked.
            ucImgButton.Size = new System.Drawing.Size(100, 55);
            ucImgButton.TabIndex = 0;
            ucImgButton.TabStop = false;
            ucImgButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ucImgButton.TipsColor = System.Drawing.Color.FromArgb(195, 195, 195);
            ucImgButton.TipsText = "x";
            // Removing the handler before adding it keeps one subscription per chip.
            ucImgButton.BtnClick -= new System.EventHandler(this.BtnClick);
            ucImgButton.BtnClick += new System.EventHandler(this.BtnClick);
            ucImgButton.BtnText = String.Format("导购员\r\n{0}", p.StaffName);

            // Sets the flags on the object itself, so the bound row shows the tick on the next
            // repaint.
            p.Checkd = true;
            p.CheckImage = OkImage;
            // The page's own object is stored, so its Checkd and CheckImage drive the grid cell
            // directly.
            LstSalesman.Add(p);
            // Chips are appended, so their order in FlpBottom follows the order of the picks.
            FlpBottom.Controls.Add(ucImgButton);
        }

        /// <summary>
        /// Only a click from a Label removes the chip. The code is read from that Label's Name.
        /// </summary>
        private void BtnClick(object sender, EventArgs e)
        {
            // Only a Label sender removes the chip. The Label carries the staff code in its Name.
            Label label = sender as Label;
            if (label != null)
            {
                string staffcode = label.Name;
                UnBindingBtn(staffcode);
            }

        }
        /// <summary>
        /// 解绑按钮
        /// </summary>
        /// <param name="staffcode"></param>
        private void UnBindingBtn(string staffcode)
        {
            // Searches only direct children of FlpBottom, where BindingBtn puts every chip.
            Control[] controls = FlpBottom.Controls.Find(staffcode, false);
            if (controls != null&& controls.Count()>0)
            {
                // Removes the first child with this name. Duplicates cannot occur, because a code
                // already picked is toggled off instead of added again.
                FlpBottom.Controls.RemoveByKey(staffcode);
                // Only BindingBtn adds controls to FlpBottom, so the match is a UCImgButton.
                UCImgButton ucImgButton = (UCImgButton)controls[0];
                ucImgButton.BtnClick -= new System.EventHandler(this.BtnClick);
                // A removed chip is disposed here, because removing it from Controls does not free
                // it.
                ucImgButton.Dispose();
            }
            // RemoveAll also clears entries that were added from a different page object with the
            // same code.
            LstSalesman.RemoveAll(p => p.StaffCode.Equals(staffcode));
            // Unticks the matching row on the page now shown, so the grid shows the removal
            // without a new search.
            List<StaffMaster> lstStaff = dgv.DataSource as List<StaffMaster>;
            if (lstStaff != null && lstStaff.Count > 0)
            {
                lstStaff.ForEach(p =>
                {
                    if (p.StaffCode.Equals(staffcode))
                    {
                        p.Checkd = false;
                        p.CheckImage = NoImage;
                    }
                });
            }
            // Repaints so the untick image appears at once, also when the removal came from a chip
            // and not from the grid.
            dgv.Refresh();
        }

        private void DgvCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row or column -1) do not toggle anything.
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex != -1)
                {
                    // Toggles the row that the click made current. Clicking the same row again
                    // removes the pick.
                    SelectSalesman();
                }
            }
        }

        /// <summary>
        /// Releases the designer container when it exists before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the borderless form, the top search bar, the six-row grid, the
        /// pager, the hidden keyboard and the bottom chip area. Grid columns bind by
        /// DataPropertyName to ShortcutName, CheckImage, StaffCode, StaffName, travelAgencyName,
        /// planNo and LineNo, and LineNo is hidden. UcPlanNo starts checked and hidden, and its
        /// CheckedChanged handler is wired here, which is why Shown detaches it while restoring the
        /// saved value. The pager's PageSize of 20 is overridden to 6 in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmTsSalesman));
            this.dgv = new TDataGridView();
            this.panel1 = new Panel();
            this.btnSelect = new TButton();
            this.BtnOkCancel = new UCButton();
            this.btnCancel = new TButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ucSplitHLine1 = new UCSplitHLine();
            this.FlpBottom = new FlowLayoutPanel();
            this.ucSplitVLine1 = new UCSplitVLine();
            this.ucSplitVLine2 = new UCSplitVLine();
            this.ucSplitHLine2 = new UCSplitHLine();
            this.ucSplitHLine3 = new UCSplitHLine();
            this.lblTitle = new Label();
            this.panel2 = new Panel();
            this.UcPlanNo = new UCLFSelector();
            this.txtSearchSalesman = new WatermarkTextBox();
            this.btnKeyboard = new PictureBox();
            this.picTextBox = new PictureBox();
            this.btnSearch = new TButton();
            this.pagerControl1 = new PagerControl();
            this.ucOtherAllkeyboard1 = new UCOtherAllkeyboard();
            this.ShortcutName = new DataGridViewTextBoxColumn();
            this.CheckCell = new DataGridViewImageColumn();
            this.StaffCode = new DataGridViewTextBoxColumn();
            this.导购员 = new DataGridViewTextBoxColumn();
            this.travelAgencyName = new DataGridViewTextBoxColumn();
            this.planNo = new DataGridViewTextBoxColumn();
            this.LineNo = new DataGridViewTextBoxColumn();
            this.groupBox1 = new GroupBox();
            ((ISupportInitialize)this.dgv).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.btnKeyboard).BeginInit();
            ((ISupportInitialize)this.picTextBox).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Font = new Font("宋体", 14F);
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = Color.White;
            this.dgv.BorderStyle = BorderStyle.None;
            this.dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle2.Font = new Font("宋体", 14F);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new DataGridViewColumn[] {
            this.ShortcutName,
            this.CheckCell,
            this.StaffCode,
            this.导购员,
            this.travelAgencyName,
            this.planNo,
            this.LineNo});
            this.dgv.CustomFormats = "NNNNNNN2";
            this.dgv.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 14F);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = SystemColors.GradientInactiveCaption;
            this.dgv.Location = new Point(3, 107);
            this.dgv.Name = "dgv";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 14F);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new Font("宋体", 14F);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv.RowTemplate.Height = 40;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new Size(697, 290);
            this.dgv.TabIndex = 2;
            this.dgv.CellClick += new DataGridViewCellEventHandler(this.DgvCellClick);
            this.dgv.KeyPress += new KeyPressEventHandler(this.dgv_KeyPress);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.BtnOkCancel);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(1, 84);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(701, 44);
            this.panel1.TabIndex = 3;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = AnchorStyles.Bottom;
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatStyle = FlatStyle.Flat;
            this.btnSelect.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.btnSelect.ForeColor = Color.Black;
            this.btnSelect.FunctionName = null;
            this.btnSelect.Location = new Point(498, 1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(92, 40);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "选择Enter";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new EventHandler(this.BtnSelectClick);
            // 
            // BtnOkCancel
            // 
            this.BtnOkCancel.Anchor = AnchorStyles.Bottom;
            this.BtnOkCancel.BackColor = Color.White;
            this.BtnOkCancel.BtnBackColor = Color.White;
            this.BtnOkCancel.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.BtnOkCancel.BtnForeColor = Color.White;
            this.BtnOkCancel.BtnText = "取消选择";
            this.BtnOkCancel.ConerRadius = 5;
            this.BtnOkCancel.Cursor = Cursors.Hand;
            this.BtnOkCancel.EnabledMouseEffect = false;
            this.BtnOkCancel.FillColor = Color.FromArgb(0, 153, 204);
            this.BtnOkCancel.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BtnOkCancel.IsRadius = true;
            this.BtnOkCancel.IsShowRect = true;
            this.BtnOkCancel.IsShowTips = false;
            this.BtnOkCancel.Location = new Point(395, 1);
            this.BtnOkCancel.Margin = new Padding(0);
            this.BtnOkCancel.Name = "BtnOkCancel";
            this.BtnOkCancel.RectColor = Color.FromArgb(0, 153, 204);
            this.BtnOkCancel.RectWidth = 1;
            this.BtnOkCancel.Size = new Size(92, 40);
            this.BtnOkCancel.TabIndex = 2;
            this.BtnOkCancel.TabStop = false;
            this.BtnOkCancel.TipsColor = Color.FromArgb(232, 30, 99);
            this.BtnOkCancel.TipsText = "";
            this.BtnOkCancel.BtnClick += new EventHandler(this.BtnOkCancelClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.Location = new Point(597, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(92, 40);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取消Esc";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 1F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitVLine1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitVLine2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ucSplitHLine3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new Point(0, 440);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
            this.tableLayoutPanel1.Size = new Size(703, 130);
            this.tableLayoutPanel1.TabIndex = 32;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = Color.FromArgb(232, 232, 232);
            this.tableLayoutPanel1.SetColumnSpan(this.ucSplitHLine1, 3);
            this.ucSplitHLine1.Dock = DockStyle.Fill;
            this.ucSplitHLine1.Location = new Point(0, 0);
            this.ucSplitHLine1.Margin = new Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new Size(703, 1);
            this.ucSplitHLine1.TabIndex = 0;
            this.ucSplitHLine1.TabStop = false;
            // 
            // FlpBottom
            // 
            this.FlpBottom.BackColor = Color.White;
            this.FlpBottom.Location = new Point(2, 14);
            this.FlpBottom.Margin = new Padding(0);
            this.FlpBottom.Name = "FlpBottom";
            this.FlpBottom.Size = new Size(698, 70);
            this.FlpBottom.TabIndex = 31;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = Color.FromArgb(232, 232, 232);
            this.ucSplitVLine1.Dock = DockStyle.Fill;
            this.ucSplitVLine1.Location = new Point(0, 1);
            this.ucSplitVLine1.Margin = new Padding(0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.tableLayoutPanel1.SetRowSpan(this.ucSplitVLine1, 3);
            this.ucSplitVLine1.Size = new Size(1, 127);
            this.ucSplitVLine1.TabIndex = 1;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = Color.FromArgb(232, 232, 232);
            this.ucSplitVLine2.Dock = DockStyle.Fill;
            this.ucSplitVLine2.Location = new Point(702, 1);
            this.ucSplitVLine2.Margin = new Padding(0);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.tableLayoutPanel1.SetRowSpan(this.ucSplitVLine2, 3);
            this.ucSplitVLine2.Size = new Size(1, 127);
            this.ucSplitVLine2.TabIndex = 2;
            this.ucSplitVLine2.TabStop = false;
            // 
            // ucSplitHLine2
            // 
            this.ucSplitHLine2.BackColor = Color.FromArgb(232, 232, 232);
            this.tableLayoutPanel1.SetColumnSpan(this.ucSplitHLine2, 3);
            this.ucSplitHLine2.Dock = DockStyle.Fill;
            this.ucSplitHLine2.Location = new Point(0, 128);
            this.ucSplitHLine2.Margin = new Padding(0);
            this.ucSplitHLine2.Name = "ucSplitHLine2";
            this.ucSplitHLine2.Size = new Size(703, 2);
            this.ucSplitHLine2.TabIndex = 3;
            this.ucSplitHLine2.TabStop = false;
            // 
            // ucSplitHLine3
            // 
            this.ucSplitHLine3.BackColor = Color.FromArgb(232, 232, 232);
            this.ucSplitHLine3.Dock = DockStyle.Fill;
            this.ucSplitHLine3.Location = new Point(1, 83);
            this.ucSplitHLine3.Margin = new Padding(0);
            this.ucSplitHLine3.Name = "ucSplitHLine3";
            this.ucSplitHLine3.Size = new Size(701, 1);
            this.ucSplitHLine3.TabIndex = 4;
            this.ucSplitHLine3.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.White;
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("黑体", 16F);
            this.lblTitle.ForeColor = Color.Black;
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Margin = new Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(703, 48);
            this.lblTitle.TabIndex = 7;
            this.lblTitle.Text = "选择导购员";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.UcPlanNo);
            this.panel2.Controls.Add(this.txtSearchSalesman);
            this.panel2.Controls.Add(this.btnKeyboard);
            this.panel2.Controls.Add(this.picTextBox);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Location = new Point(2, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(699, 58);
            this.panel2.TabIndex = 8;
            // 
            // UcPlanNo
            // 
            this.UcPlanNo.BackColor = Color.Transparent;
            this.UcPlanNo.Checked = true;
            this.UcPlanNo.FalseColor = Color.FromArgb(189, 189, 189);
            this.UcPlanNo.FalseTextColr = Color.White;
            this.UcPlanNo.Location = new Point(355, 14);
            this.UcPlanNo.Name = "UcPlanNo";
            this.UcPlanNo.SelectType = default(SelectType);
            this.UcPlanNo.Size = new Size(100, 31);
            this.UcPlanNo.TabIndex = 15;
            this.UcPlanNo.Texts = new string[] {
        "牌号查询",
        "普通查询    "};
            this.UcPlanNo.TrueColor = Color.FromArgb(255, 77, 59);
            this.UcPlanNo.TrueTextColr = Color.White;
            this.UcPlanNo.Visible = false;
            this.UcPlanNo.CheckedChanged += new EventHandler(this.UcPlanNoChanged);
            // 
            // txtSearchSalesman
            // 
            this.txtSearchSalesman.BorderStyle = BorderStyle.None;
            this.txtSearchSalesman.EmptyTextTip = null;
            this.txtSearchSalesman.EmptyTextTipColor = Color.Red;
            this.txtSearchSalesman.Font = new Font("Microsoft JhengHei", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.txtSearchSalesman.ForeColor = Color.Black;
            this.txtSearchSalesman.Location = new Point(17, 19);
            this.txtSearchSalesman.MaxLength = 50;
            this.txtSearchSalesman.Name = "txtSearchSalesman";
            this.txtSearchSalesman.Size = new Size(185, 24);
            this.txtSearchSalesman.TabIndex = 14;
            this.txtSearchSalesman.TextChanged += new EventHandler(this.txtSearchSalesman_TextChanged);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackColor = Color.Transparent;
            this.btnKeyboard.Location = new Point(208, 16);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new Size(40, 28);
            this.btnKeyboard.TabIndex = 13;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new EventHandler(this.btnKeyboard_Click);
            // 
            // picTextBox
            // 
            this.picTextBox.BackColor = Color.Transparent;
            this.picTextBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.picTextBox.Location = new Point(11, 10);
            this.picTextBox.Name = "picTextBox";
            this.picTextBox.Size = new Size(241, 40);
            this.picTextBox.TabIndex = 12;
            this.picTextBox.TabStop = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.FromArgb(255, 224, 192);
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Font = new Font("黑体", 12F, FontStyle.Bold);
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.FunctionName = null;
            this.btnSearch.Location = new Point(259, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(80, 40);
            this.btnSearch.TabIndex = 11;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = Color.White;
            this.pagerControl1.Location = new Point(3, 397);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = RightToLeft.No;
            this.pagerControl1.Size = new Size(698, 42);
            this.pagerControl1.TabIndex = 9;
            // 
            // ucOtherAllkeyboard1
            // 
            this.ucOtherAllkeyboard1.BackColor = Color.Black;
            this.ucOtherAllkeyboard1.Location = new Point(13, 107);
            this.ucOtherAllkeyboard1.Name = "ucOtherAllkeyboard1";
            this.ucOtherAllkeyboard1.Size = new Size(503, 220);
            this.ucOtherAllkeyboard1.TabIndex = 10;
            this.ucOtherAllkeyboard1.Visible = false;
            // 
            // ShortcutName
            // 
            this.ShortcutName.DataPropertyName = "ShortcutName";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ShortcutName.DefaultCellStyle = dataGridViewCellStyle6;
            this.ShortcutName.HeaderText = "快捷键";
            this.ShortcutName.Name = "ShortcutName";
            this.ShortcutName.ReadOnly = true;
            this.ShortcutName.Width = 80;
            // 
            // CheckCell
            // 
            this.CheckCell.DataPropertyName = "CheckImage";
            this.CheckCell.HeaderText = "选择";
            this.CheckCell.MinimumWidth = 60;
            this.CheckCell.Name = "CheckCell";
            this.CheckCell.Width = 60;
            // 
            // StaffCode
            // 
            this.StaffCode.DataPropertyName = "StaffCode";
            this.StaffCode.HeaderText = "编号";
            this.StaffCode.Name = "StaffCode";
            this.StaffCode.ReadOnly = true;
            this.StaffCode.Width = 120;
            // 
            // 导购员
            // 
            this.导购员.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.导购员.DataPropertyName = "StaffName";
            this.导购员.HeaderText = "导购员";
            this.导购员.Name = "导购员";
            this.导购员.ReadOnly = true;
            // 
            // travelAgencyName
            // 
            this.travelAgencyName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.travelAgencyName.DataPropertyName = "travelAgencyName";
            this.travelAgencyName.HeaderText = "旅行社";
            this.travelAgencyName.Name = "travelAgencyName";
            this.travelAgencyName.ReadOnly = true;
            // 
            // planNo
            // 
            this.planNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.planNo.DataPropertyName = "planNo";
            this.planNo.HeaderText = "接待牌号";
            this.planNo.Name = "planNo";
            this.planNo.ReadOnly = true;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle7;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Visible = false;
            this.LineNo.Width = 60;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.White;
            this.groupBox1.Controls.Add(this.FlpBottom);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(1, 1);
            this.groupBox1.Margin = new Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(701, 82);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "已选导购员";
            // 
            // FrmTsSalesman
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(703, 570);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ucOtherAllkeyboard1);
            this.Controls.Add(this.pagerControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.dgv);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTsSalesman";
            this.ShowInTaskbar = false;
            this.Text = "选择导购员";
            this.Load += new EventHandler(this.FrmSelectSalesman_Load);
            this.Shown += new EventHandler(this.FrmSelectSalesman_Shown);
            this.Paint += new PaintEventHandler(this.FrmSelectSalesman_Paint);
            this.KeyDown += new KeyEventHandler(this.FrmSelectSalesman_KeyDown);
            ((ISupportInitialize)this.dgv).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.btnKeyboard).EndInit();
            ((ISupportInitialize)this.picTextBox).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
