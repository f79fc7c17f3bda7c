/*
 * Shows a read-only grid of coupon types, or of prepaid-card types, for the current store and
 * hands the chosen row back to the caller through public properties. The constructor that takes an
 * argument stores it in strType. On Load, the value "PreCard" (any letter case) loads prepaid
 * cards and anything else loads coupons; each query runs inside a FrmWaiting dialog. Both loaders
 * bind a list of CouponHBuy to dgvAct, so the OK button and a double-click read the same named
 * cells into the Coupon* properties and set DialogResult to OK. A failed query sets DialogResult
 * to Cancel, and the SysConfig skin value picks the header and button images.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.CustManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.ResultModel;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCouponpurhName : BaseForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCouponpurhName()
        {
            // InitializeComponent must run first, because every later line touches controls that
            // it creates.
            InitializeComponent();
            // With automatic column generation off, only the six designer columns appear, each
            // bound by DataPropertyName, so other properties of the bound objects, such as LineNo,
            // get no column.
            this.dgvAct.AutoGenerateColumns = false;
            string img = "";
            // Skins 2 and 3 each get their own header image and close-button color; any other
            // value falls to the default image and green.
            if (SysConfig.GetInstance().Skin == 2)
            {
                img = Utils.GetFilePath(@"icon/SalesPic/confirm_head_cizuan.png");
                btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                img = Utils.GetFilePath(@"icon/SalesPic/confirm_head_blue.png");
                btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                img = Utils.GetFilePath(@"icon/salespic/confirm_head.png");
                btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#4E9B50");
            }
            // The image is loaded only when the path is non-empty; the stretch layout fills the
            // whole header panel even if the picture is distorted.
            if (!string.IsNullOrEmpty(img))
            {
                panel1.BackgroundImageLayout = ImageLayout.Stretch;// 设置为拉伸会变形但是显示充满
                panel1.BackgroundImage = Image.FromFile(img);//设置需要显示的图片
            }
            // This single style instance sets only ForeColor and is shared by every column header;
            // the header's other settings still come from the grid's
            // ColumnHeadersDefaultCellStyle.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.ForeColor = Color.Black;
            foreach (DataGridViewColumn column in dgvAct.Columns)
            {
                column.HeaderCell.Style = style;
            }
            dgvAct.EnableHeadersVisualStyles = false;
            // These row and alternating-row colors replace the back colors that the designer set.
            dgvAct.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5"); 
            dgvAct.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb"); 
        }

        /// <summary>
        /// The parameterless constructor leaves this empty, so Load shows coupons; the constructor
        /// that takes an argument sets it, and the value "PreCard" selects prepaid cards.
        /// </summary>
        public string strType = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmCouponpurhName(string objType)
        {
            // Runs the same steps as the parameterless constructor, plus storing the type and
            // changing the title.
            InitializeComponent();
            strType = objType;
            this.label2.Text = "选择预付卡类型";
            this.dgvAct.AutoGenerateColumns = false;
            string img = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                img = Utils.GetFilePath(@"icon/SalesPic/confirm_head_cizuan.png");
                btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                img = Utils.GetFilePath(@"icon/SalesPic/confirm_head_blue.png");
                btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                img = Utils.GetFilePath(@"icon/salespic/confirm_head.png");
                btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#4E9B50");
            }
            if (!string.IsNullOrEmpty(img))
            {
                panel1.BackgroundImageLayout = ImageLayout.Stretch;// 设置为拉伸会变形但是显示充满
                panel1.BackgroundImage = Image.FromFile(img);//设置需要显示的图片
            }
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.ForeColor = Color.Black;
            foreach (DataGridViewColumn column in dgvAct.Columns)
            {
                column.HeaderCell.Style = style;
            }
            dgvAct.EnableHeadersVisualStyles = false;
            dgvAct.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5"); 
            dgvAct.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb"); 
        }

        #region 属性
        /// <summary>
        /// 编号
        /// </summary>
        public string CouponId { get; set; }
        /// <summary>
        /// 礼券名称
        /// </summary>
        public string CouponName { get; set; }
        /// <summary>
        /// 有效期
        /// </summary>
        public string CouponValidity { get; set; }
        /// <summary>
        /// 售价
        /// </summary>
        public decimal CouponRetialPrice { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string CouponType { get; set; }
        /// <summary>
        /// 面值/折扣
        /// </summary>
        public decimal CouponValue { get; set; }

        /// <summary>
        /// Set only by LoadCoupons, from the deserialized service data, and then used as the grid's
        /// DataSource.
        /// </summary>
        private List<CouponHBuy> couponHList { get; set; }
        #endregion
        #region 方法

        /// <summary>
        /// 初始化控件样式
        /// </summary>
        private void InitForm()
        {
            // Runs from the Shown event, after the first display, so these images and colors
            // replace the designer look; the Cancel text is black because its background image is
            // the white one.
            this.btnCancel.ForeColor = Color.Black;
            this.BackColor = System.Drawing.Color.White;
            panel3.BackColor = System.Drawing.Color.White;

            this.label2.ForeColor = Color.White;
            this.label2.BackColor = Color.Transparent;
            string img = string.Empty;

            #region 按钮样式

            //取消 按钮白色
            img = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!String.IsNullOrEmpty(img))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;  //设置边框大小
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(img);
            }

            //确认按钮绿色
            if (SysConfig.GetInstance().Skin == 2)
            {
                img = Utils.GetFilePath("icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                img = Utils.GetFilePath(@"icon/SalesPic/main_button_blue.png");
            }
            else
            {
                img = Utils.GetFilePath("icon/SalesPic/button_default.png");
            }
            if (!String.IsNullOrEmpty(img))
            {
                this.btnOK.FlatAppearance.BorderSize = 0;  //设置边框大小
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(img);
            }

            #endregion 按钮样式
        }

        #endregion 方法
        #region 事件
        /// <summary>
        /// 退出（关闭本窗体）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no current row, nothing is returned and the dialog stays open.
            if (dgvAct.CurrentRow == null)
            {
                return;
            }
            // Cells are looked up by the designer column names; the hidden id, couponType and
            // couponValue columns are still bound, so their values can be read.
            int index = dgvAct.CurrentRow.Index;
            string id = dgvAct.Rows[index].Cells["id"].Value.ToString();
            string couName = dgvAct.Rows[index].Cells["couponName"].Value.ToString();
            string couStr = dgvAct.Rows[index].Cells["termValidity"].Value.ToString();
            string couRetialPrice = dgvAct.Rows[index].Cells["couponRetialPrice"].Value.ToString();
            string couType = dgvAct.Rows[index].Cells["couponType"].Value.ToString();
            string couValue = dgvAct.Rows[index].Cells["couponValue"].Value.ToString();
            CouponId = id;
            CouponName = couName;
            CouponValidity = couStr;
            // The grid gives the price and the value back as text, so both are parsed to decimal
            // for the properties.
            CouponRetialPrice = DataParse.GetDecimal(couRetialPrice);
            CouponType = couType;
            CouponValue = DataParse.GetDecimal(couValue);
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK; the
            // caller then reads the Coupon* properties.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without a DialogResult makes ShowDialog return Cancel, so the
            // properties stay unset.
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvAct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The 'r' key goes through PerformClick, so the selection logic lives only in
            // btnOK_Click.
            if (e.KeyChar == 'r')
            {
                this.btnOK.PerformClick();
            }
        }

        private void FrmCouponpurhName_Shown(object sender, EventArgs e)
        {
            this.InitForm();
        }

        private void FrmCouponpurhName_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no border style, so a 1-pixel gray line is drawn on all four sides
                // of the client area; any exception thrown while drawing is swallowed so painting
                // goes on.
                ControlPaint.DrawBorder(e.Graphics,
                        this.ClientRectangle,
                        System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                        System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                        System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                        System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        #endregion 事件

        private void FrmCouponpurhName_Load(object sender, EventArgs e)
        {
            // Colors the one-pixel separator above the buttons light gray.
            lblLine3.BackColor = Color.FromArgb(216, 216, 216);
            // A case-insensitive compare: "precard" also selects prepaid cards, and an empty
            // strType selects coupons.
            if (string.Compare(this.strType, "PreCard", true) == 0)
            {
                LoadPreCard();
            }
            else
            {
                LoadCoupons();
            }
        }

        private void LoadCoupons()
        {
            ResultModel<ResultComDataBinDing> result = null;
            // The delegate runs while the waiting dialog is shown; result is captured by the
            // closure and can be read only after ShowDialog returns.
            FrmWaiting frmWaiting = new FrmWaiting(new EventHandler<EventArgs>(delegate
                {
                    result = CustomerBLL.GetInstance().GetAvailableCouponsList(this.StoreId);
                }), 60, "正在查询优惠券信息,请稍后...", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // A non-empty Message from the waiting dialog counts as failure; setting DialogResult
            // to Cancel during Load closes this dialog before any rows are bound.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // Reached only when the wait succeeded; it checks whether the service itself reported
            // an error.
            if (!result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // Even a successful call must carry code "0"; its data field is a JSON string that is
            // deserialized into the coupon list.
            if (result.IsSuccess && result.Data.code.Equals("0"))
            {
                JsonFile<List<CouponHBuy>> jsonFile = new JsonFile<List<CouponHBuy>>();
                this.couponHList = jsonFile.GetInstanceByStr(result.Data.data);
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("查询优惠券失败", "提示");
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // Numbers rows from 1 in list order and builds the validity text: a startDate A and an
            // endDate B give "A～B".
            int seq = 1;
            this.couponHList.ForEach(p => p.LineNo = seq++);
            this.couponHList.ForEach(p => { p.termValidity = p.startDate + "～" + p.endDate; });
            this.dgvAct.DataSource = this.couponHList;
        }

        private void LoadPreCard()
        {
            // Same waiting, error and cancel flow as LoadCoupons, but for prepaid cards.
            ResultModel<ReturnPerCardHMaster> result = null;
            FrmWaiting frmWaiting = new FrmWaiting(new EventHandler<EventArgs>(delegate
                {
                    result = PerCardBLL.GetPrecardH(this.StoreId, "0", string.Empty);
                }), 60, "正在查询预付卡信息,请稍后...", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            if (!result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            List<PerCardHData> objList = new List<PerCardHData>();
            // A missing or empty records list is shown as a failure and cancels the dialog, so at
            // least one row is always bound.
            if (result.IsSuccess && result.Data != null && result.Data.records != null && result.Data.records.Count > 0)
            {
                objList = result.Data.records;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("查询预付卡失败", "提示");
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // Each card is mapped into a CouponHBuy, so the same grid columns and the same OK and
            // double-click code serve both modes.
            List<CouponHBuy> dataList = new List<CouponHBuy>();
            int i = 1;
            foreach (PerCardHData card in objList)
            {
                CouponHBuy item = new CouponHBuy();
                item.id = card.id;
                item.LineNo = i;
                item.couponName = card.cardName;
                // A non-empty start date gives "start～end"; a null or empty start date gives
                // "不限制", whatever the end date holds.
                item.termValidity = (card.cardStartDate != null && !string.IsNullOrEmpty(card.cardStartDate)) ? card.cardStartDate + "～" + card.cardEndDate : "不限制";
                item.couponRetialPrice = DataParse.GetDecimal(card.cardSalesPrice);
                // Fixed to "预付卡", so the caller's CouponType shows that the pick was a prepaid
                // card.
                item.couponType = "预付卡";
                dataList.Add(item);
                i++;
            }
            this.dgvAct.DataSource = dataList;
        }

        /// <summary>
        /// Repeats btnOK_Click step for step; a change to one must be mirrored in the other.
        /// </summary>
        private void dgvAct_DoubleClick(object sender, EventArgs e)
        {
            if (dgvAct.CurrentRow == null)
            {
                return;
            }
            int index = dgvAct.CurrentRow.Index;
            string id = dgvAct.Rows[index].Cells["id"].Value.ToString();
            string couName = dgvAct.Rows[index].Cells["couponName"].Value.ToString();
            string couStr = dgvAct.Rows[index].Cells["termValidity"].Value.ToString();
            string couRetialPrice = dgvAct.Rows[index].Cells["couponRetialPrice"].Value.ToString();
            string couType = dgvAct.Rows[index].Cells["couponType"].Value.ToString();
            string couValue = dgvAct.Rows[index].Cells["couponValue"].Value.ToString();
            CouponId = id;
            CouponName = couName;
            CouponValidity = couStr;
            CouponRetialPrice = DataParse.GetDecimal(couRetialPrice);
            CouponType = couType;
            CouponValue = DataParse.GetDecimal(couValue);
            this.DialogResult = DialogResult.OK;
        }
    }
}
