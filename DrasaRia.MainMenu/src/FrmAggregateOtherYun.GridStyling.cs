/*
 * Styling and small event handlers for a sales query form built around seven DataGridView
 * controls, a date range, and a print-detail toggle. DataGridView() styles the grids in several
 * passes, and later passes override some earlier settings on the same grid, so the last assignment
 * of each property is the one that counts. The Shown handler adapts tabs, columns, page sizes and
 * title position to the store's trade type and screen size. The print-detail checkbox is kept in
 * step with the "POS" INI setting: toggling writes the INI value, then the image routine reads it
 * back and sets isprintSalesDetail from it.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.Device;
using DrasaRia.Report;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TextBoxWatermark;


using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.GoodTraffic;
using DrasaRia.TControl;
using DrasaRia.Pay;
using DrasaRia.CustManage;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 其他查询
    /// </summary>
    public partial class FrmAggregateOtherYun : DrasaRia.BaseForm
    {
        /// <summary>
        /// Parent order form; the Escape handler calls its panel3_Click, so this must be assigned
        /// before Escape is pressed or the call throws NullReferenceException.
        /// </summary>
        public DrasaRia.MainMenu.MoreForm.FrmOrder Father { get; set; }


        /// <summary>
        /// 初始化交接班表格样式(不能添加行)
        /// </summary>
        public void DataGridView()
        {
            // This one style instance becomes the alternating-row style of all seven grids, so
            // changing its properties later changes all of them together.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            style.BackColor = Color.FromArgb(255, 252, 245);
            // First pass: for each grid, disable user add/delete, set a 12pt font with character
            // set 134, the shared alternating style, a white background, no outer border and
            // single header borders; the font and header border are replaced again in the final
            // pass.
            this.dgvDetail.AllowUserToAddRows = false;//设置是否允许用户增加行
            this.dgvDetail.AllowUserToDeleteRows = false;//设置是否允许用户删除行
            this.dgvDetail.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 134);//设置单元格体 Font
            this.dgvDetail.AlternatingRowsDefaultCellStyle = style;
            this.dgvDetail.BackgroundColor = Color.White;
            this.dgvDetail.BorderStyle = BorderStyle.None;
            this.dgvDetail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            this.dgvH.AllowUserToAddRows = false;//设置是否允许用户增加行
            this.dgvH.AllowUserToDeleteRows = false;//设置是否允许用户删除行
            this.dgvH.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 134);//设置单元格体 Font
            this.dgvH.AlternatingRowsDefaultCellStyle = style;
            this.dgvH.BackgroundColor = Color.White;
            this.dgvH.BorderStyle = BorderStyle.None;
            this.dgvH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;


            this.dgvAbnormalH.AllowUserToAddRows = false;//设置是否允许用户增加行
            this.dgvAbnormalH.AllowUserToDeleteRows = false;//设置是否允许用户删除行
            this.dgvAbnormalH.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 134);//设置单元格体 Font
            this.dgvAbnormalH.AlternatingRowsDefaultCellStyle = style;
            this.dgvAbnormalH.BackgroundColor = Color.White;
            this.dgvAbnormalH.BorderStyle = BorderStyle.None;
            this.dgvAbnormalH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            this.dgvAbnormalDeils.AllowUserToAddRows = false;//设置是否允许用户增加行
            this.dgvAbnormalDeils.AllowUserToDeleteRows = false;//设置是否允许用户删除行
            this.dgvAbnormalDeils.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 134);//设置单元格体 Font
            this.dgvAbnormalDeils.AlternatingRowsDefaultCellStyle = style;
            this.dgvAbnormalDeils.BackgroundColor = Color.White;
            this.dgvAbnormalDeils.BorderStyle = BorderStyle.None;
            this.dgvAbnormalDeils.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            this.dgvHandover.AllowUserToAddRows = false;//设置是否允许用户增加行
            this.dgvHandover.AllowUserToDeleteRows = false;//设置是否允许用户删除行
            this.dgvHandover.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 134);//设置单元格体 Font
            this.dgvHandover.AlternatingRowsDefaultCellStyle = style;
            this.dgvHandover.BackgroundColor = Color.White;
            this.dgvHandover.BorderStyle = BorderStyle.None;
            this.dgvHandover.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            this.dgvRecharge.AllowUserToAddRows = false;//设置是否允许用户增加行
            this.dgvRecharge.AllowUserToDeleteRows = false;//设置是否允许用户删除行
            this.dgvRecharge.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 134);//设置单元格体 Font
            this.dgvRecharge.AlternatingRowsDefaultCellStyle = style;
            this.dgvRecharge.BackgroundColor = Color.White;
            this.dgvRecharge.BorderStyle = BorderStyle.None;
            this.dgvRecharge.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            this.dgvCustTimes.AllowUserToAddRows = false;//设置是否允许用户增加行
            this.dgvCustTimes.AllowUserToDeleteRows = false;//设置是否允许用户删除行
            this.dgvCustTimes.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 134);//设置单元格体 Font
            this.dgvCustTimes.AlternatingRowsDefaultCellStyle = style;
            this.dgvCustTimes.BackgroundColor = Color.White;
            this.dgvCustTimes.BorderStyle = BorderStyle.None;
            this.dgvCustTimes.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            //表格的列头的样式
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = Color.FromArgb(241, 239, 235);
            columnHeaderStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 134);//设置单元格体 Font
            columnHeaderStyle.ForeColor = Color.White;
            columnHeaderStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            columnHeaderStyle.SelectionForeColor = Color.FromArgb(249, 192, 94);

            // EnableHeadersVisualStyles must be false or WinForms draws headers with the system
            // theme and ignores custom header colours; row headers are hidden here, so the
            // LightCyan row-header style shows only if RowHeadersVisible is turned back on.
            dgvDetail.EnableHeadersVisualStyles = false;
            dgvDetail.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvDetail.RowHeadersVisible = false; //设置左边的标题栏
            dgvDetail.RowHeadersDefaultCellStyle.BackColor = Color.LightCyan;
            dgvDetail.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvH.EnableHeadersVisualStyles = false;
            dgvH.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvH.RowHeadersVisible = false; //设置左边的标题栏
            dgvH.RowHeadersDefaultCellStyle.BackColor = Color.LightCyan;
            dgvH.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvHandover.EnableHeadersVisualStyles = false;
            dgvHandover.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvHandover.RowHeadersVisible = false; //设置左边的标题栏
            dgvHandover.RowHeadersDefaultCellStyle.BackColor = Color.LightCyan;
            dgvHandover.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvRecharge.EnableHeadersVisualStyles = false;
            dgvRecharge.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvRecharge.RowHeadersVisible = false; //设置左边的标题栏
            dgvRecharge.RowHeadersDefaultCellStyle.BackColor = Color.LightCyan;
            dgvRecharge.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvCustTimes.EnableHeadersVisualStyles = false;
            dgvCustTimes.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvCustTimes.RowHeadersVisible = false; //设置左边的标题栏
            dgvCustTimes.RowHeadersDefaultCellStyle.BackColor = Color.LightCyan;
            dgvCustTimes.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Row height and selection colours are set on RowTemplate, which only shapes rows
            // created afterwards, so this method has to run before the grids are filled; dgvH and
            // the abnormal grids use 34 pixels, the others 40.
            this.dgvDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;////固定列头大小
            this.dgvDetail.RowTemplate.Height = 40;  //设置行的高度
            this.dgvDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvDetail.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvH.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;////固定列头大小
            this.dgvH.RowTemplate.Height = 34;  //设置行的高度
            this.dgvH.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvH.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvHandover.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;////固定列头大小
            this.dgvHandover.RowTemplate.Height = 40;  //设置行的高度
            this.dgvHandover.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvHandover.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvRecharge.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;////固定列头大小
            this.dgvRecharge.RowTemplate.Height = 40;  //设置行的高度
            this.dgvRecharge.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvRecharge.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvCustTimes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;////固定列头大小
            this.dgvCustTimes.RowTemplate.Height = 40;  //设置行的高度
            this.dgvCustTimes.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvCustTimes.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            #region 更改表格的大小设置
            // Final pass: header height 35, the font replaced by one with character set 0, and
            // header borders switched from Single to None; dgvDetail is the only grid that keeps
            // DisableResizing for its header height.
            this.dgvDetail.ColumnHeadersHeight = 35;
            this.dgvDetail.RowTemplate.ReadOnly = false;
            this.dgvDetail.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 0);//设置单元格体 Font
            this.dgvDetail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvH.ColumnHeadersHeight = 35;
            // This replaces the DisableResizing set a few lines earlier on dgvH, so the user can
            // drag the header height.
            this.dgvH.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;   //自动设置行高
            this.dgvH.RowTemplate.ReadOnly = false;
            this.dgvH.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 0);//设置单元格体 Font
            this.dgvH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvHandover.ColumnHeadersHeight = 35;
            this.dgvHandover.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;   //自动设置行高
            this.dgvHandover.RowTemplate.ReadOnly = false;
            this.dgvHandover.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 0);//设置单元格体 Font
            this.dgvHandover.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvRecharge.ColumnHeadersHeight = 35;
            this.dgvRecharge.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;   //自动设置行高
            this.dgvRecharge.RowTemplate.ReadOnly = false;
            this.dgvRecharge.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 0);//设置单元格体 Font
            this.dgvRecharge.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvCustTimes.ColumnHeadersHeight = 35;
            this.dgvCustTimes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;   //自动设置行高
            this.dgvCustTimes.RowTemplate.ReadOnly = false;
            this.dgvCustTimes.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 0);//设置单元格体 Font
            this.dgvCustTimes.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            // The two abnormal grids get their header, row-template and final-pass settings here,
            // after the other grids; within each of them DisableResizing is set first and
            // EnableResizing later, so resizing ends up enabled.
            dgvAbnormalH.EnableHeadersVisualStyles = false;
            dgvAbnormalH.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvAbnormalH.RowHeadersVisible = false; //设置左边的标题栏
            dgvAbnormalH.RowHeadersDefaultCellStyle.BackColor = Color.LightCyan;
            dgvAbnormalH.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvAbnormalDeils.EnableHeadersVisualStyles = false;
            dgvAbnormalDeils.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dgvAbnormalDeils.RowHeadersVisible = false; //设置左边的标题栏
            dgvAbnormalDeils.RowHeadersDefaultCellStyle.BackColor = Color.LightCyan;
            dgvAbnormalDeils.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.dgvAbnormalH.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;////固定列头大小
            this.dgvAbnormalH.RowTemplate.Height = 34;  //设置行的高度
            this.dgvAbnormalH.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvAbnormalH.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvAbnormalDeils.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;////固定列头大小
            this.dgvAbnormalDeils.RowTemplate.Height = 34;  //设置行的高度
            this.dgvAbnormalDeils.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvAbnormalDeils.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvAbnormalH.ColumnHeadersHeight = 35;
            this.dgvAbnormalH.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;   //自动设置行高
            this.dgvAbnormalH.RowTemplate.ReadOnly = false;
            this.dgvAbnormalH.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 0);//设置单元格体 Font
            this.dgvAbnormalH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvAbnormalDeils.ColumnHeadersHeight = 35;
            this.dgvAbnormalDeils.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;   //自动设置行高
            this.dgvAbnormalDeils.RowTemplate.ReadOnly = false;
            this.dgvAbnormalDeils.DefaultCellStyle.Font = new Font("宋体", 12, FontStyle.Regular, GraphicsUnit.Point, 0);//设置单元格体 Font
            this.dgvAbnormalDeils.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            #endregion
        }

        /// <summary>
        /// Draws only a top edge: the DrawBorder widths go left, top, right, bottom as 0, 1, 0, 0,
        /// all in grey #bbbbbb. The rectangle is the form's client area, so the line sits at the
        /// panel's top and is clipped to the panel; exceptions are swallowed so painting never
        /// throws.
        /// </summary>
        private void panel8_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid);
            }
            catch (Exception) { }
        }



        /// <summary>
        /// Escape first runs the close handler, then notifies Father, passing null sender and
        /// arguments to both handlers.
        /// </summary>
        private void FrmAggregateOther_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                picClose_Click(null, null);
                Father.panel3_Click(null, null);
            }
        }

        private void lblToDay_Click(object sender, EventArgs e)
        {
            // The first ten characters of the configured current time are used as the date and get
            // 00:00:00 and 23:59:59 appended to cover the whole day; Substring throws if the
            // string is shorter than ten characters.
            dtpStartTime.Value = DataParse.GetDateTime(DrasaRia.SysConfig.CurrentDateTimeString.Substring(0, 10) + " 00:00:00");

            dtpEndTime.Value = DataParse.GetDateTime(DrasaRia.SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59");
        }

        private void lblThreeDay_Click(object sender, EventArgs e)
        {
            // AddDays(-2) yields today plus the two days before it, three calendar days in all;
            // the start comes from the local clock and the end from
            // SysConfig.CurrentDateTimeString.
            dtpStartTime.Value = DataParse.GetDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd") + " 00:00:00");
            dtpEndTime.Value = DataParse.GetDateTime(DrasaRia.SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59");
        }

        private void lblSevenDay_Click(object sender, EventArgs e)
        {
            // AddDays(-6) gives today plus the six previous days, seven calendar days in all.
            dtpStartTime.Value = DataParse.GetDateTime(DateTime.Now.AddDays(-6).ToString("yyyy-MM-dd") + " 00:00:00");
            dtpEndTime.Value = DataParse.GetDateTime(DrasaRia.SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59");
        }

        private void lblOneMonty_Click(object sender, EventArgs e)
        {
            // AddMonths(-1) keeps the day of month but clamps it to the previous month's length,
            // so the 31st becomes the 30th when the previous month has 30 days.
            dtpStartTime.Value = DataParse.GetDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");

            dtpEndTime.Value = DataParse.GetDateTime(DrasaRia.SysConfig.CurrentDateTimeString.Substring(0, 10) + " 23:59:59");
        }



        /// <summary>
        /// 窗口打开时加载的方法
        /// </summary>
        private void FrmAggregateOther_Shown(object sender, EventArgs e)
        {
            // The list is reset on every Shown, so it is non-null and empty unless the HP/KC
            // branch below fills it.
            lstYJItems = new List<ItemMaster>();
            dgvDetail.Columns["ReturnRemark"].HeaderCell.Style.ForeColor = Color.Red;
            // The trade type is compared case-insensitively with "sv"; for such stores two tab
            // pages are removed and two sv-only detail columns are shown.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
            {
                tabControl.TabPages.Remove(tabPage4);
                tabControl.TabPages.Remove(tabPage5);

                dgvDetail.Columns["define2Sv"].Visible = true;
                dgvDetail.Columns["define3Sv"].Visible = true;
            }

            // Screens 768 pixels high or less get smaller page sizes (12 and 10 rows) than larger
            // screens (20 and 18).
            if (Screen.PrimaryScreen.Bounds.Height <= 768)
            {
                pagerControl4.PageSize = 12;
                pagerControl6.PageSize = 10;
            }
            else
            {
                pagerControl4.PageSize = 20;
                pagerControl6.PageSize = 18;
            }
            // Only the X coordinate is overridden, chosen by exact screen width: 1024 gives 515,
            // 1366 gives 600, and any other width gives 800; Y stays as FindLocation returned it.
            Point pos = Utils.FindLocation(lblTitle);
            if (Screen.PrimaryScreen.Bounds.Width == 1024)
            {
                pos.X = 515;
                lblTitle.Location = pos;
            }
            else if (Screen.PrimaryScreen.Bounds.Width == 1366)
            {
                pos.X = 600;
                lblTitle.Location = pos;
            }
            else
            {
                pos.X = 800;
                lblTitle.Location = pos;
            }
            lblTitle.Visible = true;
            palSearch.Visible = true;
            label1.BackColor = ColorTranslator.FromHtml("#bbbbbb");
            lblState.Visible = false;

            panel1.BackColor = GetColor();


            TextBoxTool.SetWatermark(txtKeyword, "销售单号");

            // Text has the form "<POS version>-<store version name>".
            string version = string.Format("{0}-{1}", Utils.GetPOSVersion(), SysConfig.GetInstance().StoreVersionByName);
            lblVersion.Text = version;

            // For the speed-restaurant trade type the Define5 column is relabelled as the add-on
            // (加料) column.
            if (SysConfig.GetInstance().TradeType == DrasaRia.Common.TradeTypeEnum.speedRestaurantStore)
            {
                dgvDetail.Columns["Define5"].HeaderText = "加料";
            }

            string tradeTpe = SysConfig.GetInstance().G_StoreInfo.TradeType;

#region 退厅内一级档口项

            // Case-insensitive match: HP stores always qualify, KC stores only when YJItem is
            // non-null and non-empty; otherwise lstYJItems stays empty and the refund button keeps
            // whatever visibility it already had.
            if (string.Compare(tradeTpe, "HP", true) == 0 ||
                (string.Compare(tradeTpe, "KC", true) == 0 && SysConfig.GetInstance().YJItem != "" && !string.IsNullOrEmpty(SysConfig.GetInstance().YJItem)))
            {
                //查询一级档口项标识                
                lstYJItems = FrmAggregateOther.getLstYJItems();

                //设置退一级档口按钮状态
                btnRefundYJ.Visible = true;
            }
#endregion

            // Runs last, after the sv branch has changed column visibility and the Define5 header
            // text.
            FrmAggregateOther.SetColumn(dgvDetail);

        }

        /// <summary>
        /// 打印销售明细
        /// </summary>
        private void chkSalesDetail_Click(object sender, EventArgs e)
        {
            // Each click flips the stored print-detail setting rather than reading the control's
            // own state.
            SetPrintShortcut();
        }


        /// <summary>
        /// 设置自动快捷打印
        /// </summary>
        private void SetPrintShortcut()
        {
            // The flag is flipped and the same value is copied into isprintSalesDetailExend; the
            // INI key then gets the text "true" or "false", and the image refresh reads it back
            // and reassigns isprintSalesDetail.
            isprintSalesDetailExend = isprintSalesDetail = !isprintSalesDetail;
            string  printDetailValue = isprintSalesDetail ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.YJPrintSet, printDetailValue);
            SetchkSalesDetailImage();
        }

        private void SetchkSalesDetailImage()
        {
            // A missing or empty INI value counts as false; a non-empty value is true only when
            // ConvertData.GetBoolValue accepts it.
            bool status = !string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.YJPrintSet.ToString())) &&
                ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.YJPrintSet.ToString()));
            // Overwrites the in-memory flag with what the INI holds, so the file decides the state
            // shown and used.
            isprintSalesDetail = status;

            string imgPath = string.Empty;
            string imageName = string.Empty;
            // Skin 2 and skin 3 each have their own checked/unchecked image pair; every other skin
            // value falls back to the default login_check1/login_uncheck1 pair.
            if (SysConfig.GetInstance().Skin == 2)
            {
                imageName = "login_uncheck1_cizuan";
                if (status)
                {
                    imageName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imageName = "uncheck_blue";
                if (status)
                {
                    imageName = "check_blue";
                }
            }
            else
            {
                imageName = "login_uncheck1";
                if (status)
                {
                    imageName = "login_check1";
                }
            }
            // The image is loaded only when GetFilePath returns a non-empty path; Image.FromFile
            // keeps the file open for as long as the Image object lives.
            imgPath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", imageName));
            if (!string.IsNullOrEmpty(imgPath))
            {
                chkSalesDetail.BackgroundImageLayout = ImageLayout.Stretch;
                chkSalesDetail.BackgroundImage = Image.FromFile(imgPath);
            }
        }
        /// <summary>
        /// Clears the extended flag and shows the unchecked image for the current skin; it leaves
        /// isprintSalesDetail and the INI value unchanged, so the next SetchkSalesDetailImage call
        /// can show the checked image again.
        /// </summary>
        private void SetPrintShortcutExend()
        {
            isprintSalesDetailExend = false;
            string imgPath = string.Empty;
            string imageName = string.Empty;
            bool status = isprintSalesDetailExend;
            if (SysConfig.GetInstance().Skin == 2)
            {
                imageName = "login_uncheck1_cizuan";
                if (status)
                {
                    imageName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                imageName = "uncheck_blue";
                if (status)
                {
                    imageName = "check_blue";
                }
            }
            else
            {
                imageName = "login_uncheck1";
                if (status)
                {
                    imageName = "login_check1";
                }
            }
            imgPath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", imageName));
            if (!string.IsNullOrEmpty(imgPath))
            {
                chkSalesDetail.BackgroundImageLayout = ImageLayout.Stretch;
                chkSalesDetail.BackgroundImage = Image.FromFile(imgPath);
            }
        }
    }
}
