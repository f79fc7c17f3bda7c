/*
 * Gives the form's report grids a shared look and handles a few small UI events. The most involved
 * event is arrow keys in dgvH, which work out a neighbouring row index from the current selection
 * and pass it to BindChildData. DataGridView() makes several passes over the same grids. Later
 * passes reassign properties that earlier ones set, such as font, header border and header sizing
 * mode, so for each grid the last assignment is the one in effect. Row height and selection
 * colours go onto each grid's RowTemplate, which only shapes rows added afterwards, so the method
 * needs to run before the grids are filled.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOther : BaseForm
    {
        /// <summary>
        /// Styles ten grids in several passes over the same controls, then adjusts borders on four
        /// more. Because it writes RowTemplate values, calling it after rows are bound leaves those
        /// existing rows at their old height and selection colours; only rows added later pick up
        /// the new template.
        /// </summary>
        public void DataGridView()
        {
            // One style object is handed to all ten grids as their alternating-row style, so every
            // grid shares the same alternate background colour.
            DataGridViewCellStyle hahaha = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvHeaderStyle = new DataGridViewCellStyle();
            // Only BackColor is set on this style, so alternate rows differ from normal rows in
            // background alone; font and selection colours still come from the grid and
            // row-template styles.
            hahaha.BackColor = System.Drawing.Color.FromArgb(255, 252, 245);

            #region 列表
            // With AllowUserToAddRows off there is no trailing placeholder row for new entries, so
            // RowCount counts only data rows.
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            // For all ten grids, this font and the Single header border set a few lines below are
            // assigned again in a later pass, with charset 0 and a border of None, and those later
            // values are what stay in effect.
            this.dgvDetail.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgvDetail.AlternatingRowsDefaultCellStyle = hahaha;
            this.dgvDetail.BackgroundColor = Color.White;
            // With no outer border and a white background, the empty area below the last row
            // blends with a white parent.
            this.dgvDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDetail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // Turning off the add-row placeholder here matters to dgvH_KeyDown, whose RowCount - 1
            // bound is then the last real data row rather than the empty new row.
            this.dgvH.AllowUserToAddRows = false;
            this.dgvH.AllowUserToDeleteRows = false;
            this.dgvH.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgvH.AlternatingRowsDefaultCellStyle = hahaha;
            this.dgvH.BackgroundColor = Color.White;
            this.dgvH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            #endregion

            #region 异常
            this.dgvAbnormalH.AllowUserToAddRows = false;
            this.dgvAbnormalH.AllowUserToDeleteRows = false;
            this.dgvAbnormalH.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgvAbnormalH.AlternatingRowsDefaultCellStyle = hahaha;
            this.dgvAbnormalH.BackgroundColor = Color.White;
            this.dgvAbnormalH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAbnormalH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            this.dgvAbnormalDeils.AllowUserToAddRows = false;
            this.dgvAbnormalDeils.AllowUserToDeleteRows = false;
            this.dgvAbnormalDeils.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgvAbnormalDeils.AlternatingRowsDefaultCellStyle = hahaha;
            this.dgvAbnormalDeils.BackgroundColor = Color.White;
            this.dgvAbnormalDeils.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAbnormalDeils.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            #endregion

            //退单
            this.dgvRefundH.AllowUserToAddRows = false;
            this.dgvRefundH.AllowUserToDeleteRows = false;
            this.dgvRefundH.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgvRefundH.AlternatingRowsDefaultCellStyle = hahaha;
            this.dgvRefundH.BackgroundColor = Color.White;
            this.dgvRefundH.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRefundH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            this.dgvRefundList.AllowUserToAddRows = false;
            this.dgvRefundList.AllowUserToDeleteRows = false;
            this.dgvRefundList.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgvRefundList.AlternatingRowsDefaultCellStyle = hahaha;
            this.dgvRefundList.BackgroundColor = Color.White;
            this.dgvRefundList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRefundList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            #region 支付方式
            this.dgvHandover.AllowUserToAddRows = false;
            this.dgvHandover.AllowUserToDeleteRows = false;
            this.dgvHandover.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgvHandover.AlternatingRowsDefaultCellStyle = hahaha;
            this.dgvHandover.BackgroundColor = Color.White;
            this.dgvHandover.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHandover.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            #endregion

            #region 充值
            this.dgvRecharge.AllowUserToAddRows = false;
            this.dgvRecharge.AllowUserToDeleteRows = false;
            this.dgvRecharge.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgvRecharge.AlternatingRowsDefaultCellStyle = hahaha;
            this.dgvRecharge.BackgroundColor = Color.White;
            this.dgvRecharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRecharge.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            this.dgvCustTimes.AllowUserToAddRows = false;
            this.dgvCustTimes.AllowUserToDeleteRows = false;
            this.dgvCustTimes.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dgvCustTimes.AlternatingRowsDefaultCellStyle = hahaha;
            this.dgvCustTimes.BackgroundColor = Color.White;
            this.dgvCustTimes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCustTimes.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            #endregion

            #region 销售品统计
            this.dtgSalesItem.AllowUserToAddRows = false;
            this.dtgSalesItem.AllowUserToDeleteRows = false;
            this.dtgSalesItem.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dtgSalesItem.AlternatingRowsDefaultCellStyle = hahaha;
            this.dtgSalesItem.BackgroundColor = Color.White;
            this.dtgSalesItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtgSalesItem.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            #endregion

            #region 设置

            dgvHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgvHeaderStyle.BackColor = System.Drawing.Color.FromArgb(241, 239, 235);
            dgvHeaderStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dgvHeaderStyle.ForeColor = System.Drawing.Color.White;
            dgvHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dgvHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(249, 192, 94);
            // Turning off header visual styles makes the grid paint its headers from its own cell
            // styles and border settings instead of the system theme; without it, the header
            // colours and borders set in this method may not show.
            this.dgvDetail.EnableHeadersVisualStyles = false;
            // GridColor is the colour of the cell lines, which for grids given SingleHorizontal
            // borders means the horizontal separators only.
            this.dgvDetail.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // Row headers are hidden, so the row-header colour and alignment set next have no
            // visible effect unless RowHeadersVisible is turned back on.
            this.dgvDetail.RowHeadersVisible = false;
            // dgvDetail gets a WhiteSmoke row-header background where the other grids in this pass
            // get LightCyan.
            this.dgvDetail.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgvDetail.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            this.dgvH.EnableHeadersVisualStyles = false;
            this.dgvH.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvH.RowHeadersVisible = false;
            this.dgvH.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dgvH.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            this.dgvHandover.EnableHeadersVisualStyles = false;
            this.dgvHandover.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvHandover.RowHeadersVisible = false;
            this.dgvHandover.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dgvHandover.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            // SingleHorizontal draws only lines between rows, no vertical lines between columns.
            this.dgvHandover.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;

            this.dtgSalesItem.EnableHeadersVisualStyles = false;
            this.dtgSalesItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dtgSalesItem.RowHeadersVisible = false;
            this.dtgSalesItem.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dtgSalesItem.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dtgSalesItem.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;

            this.dgvRecharge.EnableHeadersVisualStyles = false;
            this.dgvRecharge.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvRecharge.RowHeadersVisible = false;
            this.dgvRecharge.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dgvRecharge.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvRecharge.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;

            this.dgvCustTimes.EnableHeadersVisualStyles = false;
            this.dgvCustTimes.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCustTimes.RowHeadersVisible = false;
            this.dgvCustTimes.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dgvCustTimes.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvCustTimes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;

            #region 异常
            this.dgvAbnormalH.EnableHeadersVisualStyles = false;
            this.dgvAbnormalH.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAbnormalH.RowHeadersVisible = false;
            this.dgvAbnormalH.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dgvAbnormalH.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            this.dgvAbnormalDeils.EnableHeadersVisualStyles = false;
            this.dgvAbnormalDeils.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAbnormalDeils.RowHeadersVisible = false;
            this.dgvAbnormalDeils.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dgvAbnormalDeils.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvAbnormalDeils.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            #endregion

            #region 退单
            // In this pass dgvRefundH, like dgvH and dgvAbnormalH, is not given a cell border
            // style, so it keeps whatever it already had.
            this.dgvRefundH.EnableHeadersVisualStyles = false;
            this.dgvRefundH.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvRefundH.RowHeadersVisible = false;
            this.dgvRefundH.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dgvRefundH.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            this.dgvRefundList.EnableHeadersVisualStyles = false;
            this.dgvRefundList.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvRefundList.RowHeadersVisible = false;
            this.dgvRefundList.RowHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dgvRefundList.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvRefundList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            #endregion

            // dgvDetail is the only one of the ten grids whose header sizing mode is not switched
            // to EnableResizing later, so its header height stays fixed for the user.
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // RowTemplate only affects rows created after this point. dgvDetail and the payment,
            // sales and recharge grids use 40-pixel rows, while dgvH and the abnormal and refund
            // grids use 34.
            this.dgvDetail.RowTemplate.Height = 40;
            // Selection colours set on the row template override the grid's default cell style,
            // because row styles sit above grid defaults in the style inheritance order. The
            // alternating BackColor still shows on unselected rows because the template sets no
            // BackColor.
            this.dgvDetail.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvDetail.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvH.RowTemplate.Height = 34;
            this.dgvH.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvH.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvHandover.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHandover.RowTemplate.Height = 40;
            this.dgvHandover.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvHandover.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dtgSalesItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtgSalesItem.RowTemplate.Height = 40;
            this.dtgSalesItem.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dtgSalesItem.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvRecharge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRecharge.RowTemplate.Height = 40;
            this.dgvRecharge.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvRecharge.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvCustTimes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustTimes.RowTemplate.Height = 40;
            this.dgvCustTimes.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvCustTimes.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);


            // The header height only takes effect when the sizing mode is not AutoSize. dgvDetail
            // was set to DisableResizing above, so the value 35 sticks.
            this.dgvDetail.ColumnHeadersHeight = 35;
            // A row is read-only if the grid, its column or the row is read-only. Setting false on
            // the template leaves that decision to the grid and column settings.
            this.dgvDetail.RowTemplate.ReadOnly = false;
            // This font replaces the one assigned in the first pass, differing only in the charset
            // argument (0 here).
            this.dgvDetail.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            // This None header border overrides the Single border set in the first pass.
            this.dgvDetail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvDetail.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;

            this.dgvH.ColumnHeadersHeight = 35;
            // dgvH already had DisableResizing from the earlier pass when its height was set, so
            // the 35 is kept. Switching to EnableResizing afterwards lets the user drag the header
            // height.
            this.dgvH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvH.RowTemplate.ReadOnly = false;
            this.dgvH.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgvH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvHandover.ColumnHeadersHeight = 35;
            this.dgvHandover.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvHandover.RowTemplate.ReadOnly = false;
            this.dgvHandover.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgvHandover.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dtgSalesItem.ColumnHeadersHeight = 35;
            this.dtgSalesItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dtgSalesItem.RowTemplate.ReadOnly = false;
            this.dtgSalesItem.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtgSalesItem.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvRecharge.ColumnHeadersHeight = 35;
            this.dgvRecharge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvRecharge.RowTemplate.ReadOnly = false;
            this.dgvRecharge.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgvRecharge.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvCustTimes.ColumnHeadersHeight = 35;
            this.dgvCustTimes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvCustTimes.RowTemplate.ReadOnly = false;
            this.dgvCustTimes.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgvCustTimes.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            #region 异常
            // These grids had no sizing mode set in the earlier pass. Setting DisableResizing
            // first takes the header out of any AutoSize mode so the 35-pixel height holds. The
            // mode is then switched to EnableResizing so the user can still resize.
            this.dgvAbnormalH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAbnormalH.ColumnHeadersHeight = 35;
            this.dgvAbnormalH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvAbnormalH.RowTemplate.ReadOnly = false;
            this.dgvAbnormalH.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgvAbnormalH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            // Row height and selection colours for the abnormal grids are set here rather than in
            // the earlier row-template pass. They use the same 34-pixel height and orange
            // selection as dgvH.
            this.dgvAbnormalH.RowTemplate.Height = 34;
            this.dgvAbnormalH.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvAbnormalH.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvAbnormalDeils.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvAbnormalDeils.ColumnHeadersHeight = 35;
            this.dgvAbnormalDeils.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvAbnormalDeils.RowTemplate.ReadOnly = false;
            this.dgvAbnormalDeils.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgvAbnormalDeils.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvAbnormalDeils.RowTemplate.Height = 34;
            this.dgvAbnormalDeils.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvAbnormalDeils.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);
            #endregion

            #region 退单
            // Same disable, set height, enable order as the abnormal grids, for the same reason:
            // the header height is only kept when it is set outside AutoSize mode.
            this.dgvRefundH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRefundH.ColumnHeadersHeight = 35;
            this.dgvRefundH.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvRefundH.RowTemplate.ReadOnly = false;
            this.dgvRefundH.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgvRefundH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvRefundH.RowTemplate.Height = 34;
            this.dgvRefundH.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvRefundH.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);

            this.dgvRefundList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRefundList.ColumnHeadersHeight = 35;
            this.dgvRefundList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgvRefundList.RowTemplate.ReadOnly = false;
            this.dgvRefundList.DefaultCellStyle.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dgvRefundList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvRefundList.RowTemplate.Height = 34;
            this.dgvRefundList.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            this.dgvRefundList.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(7, 3, 2);
            #endregion
            // These four grids receive only border changes in this method: horizontal row
            // separators and no header border. Their fonts, alternating colours and row template
            // are left as they were.
            this.dgvPromoterRecord.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvDayEndH.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvCustTimeAnomaly.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvCoupon.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvCoupon.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvCustTimeAnomaly.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvDayEndH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvPromoterRecord.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            #endregion
        }

        /// <summary>
        /// Paints a thin grey line along the top of panel8 each time it repaints.
        /// </summary>
        private void panel8_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The four widths are left 0, top 1, right 0, bottom 0, so only a 1-pixel top edge
                // in #bbbbbb is drawn. The other three sides, with width 0, draw nothing.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 0,
                ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs before the grid acts on the key and passes the row the arrow key is heading to into
        /// BindChildData, not the row that is currently selected.
        /// </summary>
        private void dgvH_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Up and Down are handled; every other key falls through without rebinding.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // With no selected cells there is no current row, so nothing is bound and
                // SelectedCells[0] is never read.
                if (dgvH.SelectedCells.Count != 0)
                {
                    // The starting row is taken from the first entry in SelectedCells.
                    int rowIndex = dgvH.SelectedCells[0].RowIndex;
                    
                    if (e.KeyCode == Keys.Up)
                    {
                        // At row 0, Up leaves the index at 0, so the first row is bound again
                        // rather than index -1.
                        if (rowIndex > 0)
                        {
                            rowIndex--;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Clamped to the last data row. With 5 rows, Down from row 2 gives 3,
                        // while Down from row 4 stays at 4 because 4 is not less than 5 - 1.
                        if (rowIndex < dgvH.RowCount - 1)
                        {
                            rowIndex++;
                        }
                    }
                    // e.Handled is never set, so the grid still performs its own selection move
                    // after this binding.
                    BindChildData(rowIndex);
                }
             }
        }

        /// <summary>
        /// Closes the form when the cancel button is clicked.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close ends the form without reading or saving anything from the grids.
            this.Close();
        }
    }
}
