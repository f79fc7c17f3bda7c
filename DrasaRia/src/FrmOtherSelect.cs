/*
 * Borderless modal dialog that either offers two choice buttons or asks for a typed code, and
 * reports the outcome through DialogResult and ReturnStoreCode. The constructor builds the
 * controls, applies the theme colour and images, then adapts the layout to the action type: "1"
 * opens straight on the entry panel, and "2" renames the two choice buttons. The first button
 * returns OK with an empty code. The second reveals the entry panel, whose confirm returns the
 * trimmed text and whose cancel restores the buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.TControl;

namespace DrasaRia
{
    public partial class FrmOtherSelect : BaseForm
    {
        /// <summary>
        /// Kept after construction because btnLSCancel_Click checks it again to choose between
        /// closing the form and going back to the two-button view.
        /// </summary>
        private string acType { get; set; }
        public FrmOtherSelect(string actionType)
        {
            InitializeComponent();

            acType = actionType;

            // InitForm must run after InitializeComponent, since it sets properties on the
            // designer-created controls.
            InitForm();

            // Any value other than "1" or "2" leaves the designer layout and texts unchanged.
            if (acType == "1")
            {
                // Mode "1" shows the entry panel and its buttons at once and hides both choice
                // buttons, so the user can only type a value, confirm or cancel.
                panel1.Visible = true;
                palLiansuo.Visible = true;
                btnDandian.Visible = false;
                btnLiansuodian.Visible = false;

                label1.Text= "设备 IP:";

                lblTitle.Text = "食方算法局域网同步数据";

                txtStoreCode.Focus();
            }
            else if (acType == "2")
            {
                btnDandian.Text = "当前店铺";
                btnLiansuodian.Text = "其他店铺";
            }

        }

        /// <summary>
        /// 返回的店铺编码
        /// </summary>
        public string ReturnStoreCode { get; set; }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitForm()
        {
            // Title strip and close panel get the same colour. Each GetColor call recomputes the
            // colour and rewrites SysConfig.isBlack.
            palClose.BackColor = GetColor();
            lblTitle.BackColor = GetColor();

            //选择图片目录
            var imagePath = Common.Utils.GetFilePath(@"icon/SalesPic/main_button_blue.png");
            // Each image is applied only when GetFilePath returns a non-empty path; otherwise the
            // designer's flat look stays.
            if (!string.IsNullOrEmpty(imagePath))
            {
                //初始化按钮图片
                btnLSOk.ForeColor = Color.White;
                btnLSOk.FlatAppearance.BorderSize = 0;
                btnLSOk.BackgroundImageLayout = ImageLayout.Stretch;
                btnLSOk.BackgroundImage = Image.FromFile(imagePath);
                // Transparent mouse-down and mouse-over colours stop the flat button from painting
                // a solid colour over its stretched image.
                btnLSOk.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnLSOk.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            //选择图片目录
            imagePath = Common.Utils.GetFilePath(@"icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(imagePath))
            { 
                 btnLSCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnLSCancel.BackgroundImage = Image.FromFile(imagePath);
            }


            //选择图片目录
            imagePath = Common.Utils.GetFilePath(@"icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(imagePath))
            {
                panel1.BackgroundImageLayout = ImageLayout.Stretch;
                panel1.BackgroundImage = Image.FromFile(imagePath);
            }

        }

        private void FrmAndroidScreenSelect_Paint(object sender, PaintEventArgs e)
        {
            //绘制边框
            try
            {
                // Draws a 1-pixel #BBBBBB line on all four sides, since the form has no border of
                // its own. Any drawing exception is swallowed, so painting never throws.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                    System.Drawing.ColorTranslator.FromHtml("#BBBBBB"), 1, ButtonBorderStyle.Solid,//左边
                       System.Drawing.ColorTranslator.FromHtml("#BBBBBB"), 1, ButtonBorderStyle.Solid, //上边
                       System.Drawing.ColorTranslator.FromHtml("#BBBBBB"), 1, ButtonBorderStyle.Solid,//右边
                       System.Drawing.ColorTranslator.FromHtml("#BBBBBB"), 1, ButtonBorderStyle.Solid);//底边
            }
            catch (Exception)
            { }
        }

        private void palClose_Click(object sender, EventArgs e)
        {
            // DialogResult No lets the caller tell the close icon apart from the OK results.
            this.DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// 单点处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDandian_Click(object sender, EventArgs e)
        {
            // OK with an empty ReturnStoreCode signals the first choice. On a modal form, setting
            // DialogResult closes it without an explicit Close.
            ReturnStoreCode = string.Empty;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 连锁店处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLiansuodian_Click(object sender, EventArgs e)
        {
            // This is the same layout switch as mode "1" in the constructor; btnLSCancel_Click
            // reverses it.
            panel1.Visible = true;
            palLiansuo.Visible = true;
            btnDandian.Visible = false;
            btnLiansuodian.Visible = false;

            txtStoreCode.Focus();
        }

        private void btnLSCancel_Click(object sender, EventArgs e)
        {
            if (acType == "1")
            {
                    Close();
            }
            else
            {
                panel1.Visible = false;
                palLiansuo.Visible = false;
                btnDandian.Visible = true;
                btnLiansuodian.Visible = true;             
            }
        }

        private void btnLSOk_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty: a message is shown and the form stays open.
            if (string.IsNullOrEmpty(txtStoreCode.Text.Trim()))
            {
                Common.DrasaRiaMessageBox.ShowMsg("店铺编号不能为空！");
                return;
            }
            // The trimmed text is returned; for example, "  A01 " becomes "A01".
            ReturnStoreCode = txtStoreCode.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 获取顶部颜色
        /// </summary>
        /// <returns></returns>
        public Color GetColor()
        {

            // ColorStr must split into at least three comma-separated parts; fewer makes the rgb
            // indexing throw.
            string[] rgb = ColorStr.Split(',');
            SysConfig _SysConfig = SysConfig.GetInstance();
            // Sets isBlack on the shared SysConfig instance when R+G+B is zero. For example,
            // "0,0,0" sums to 0, so isBlack is true.
            _SysConfig.isBlack = !(
                 (TData.DataParse.GetInt(rgb[0]) + TData.DataParse.GetInt(rgb[1]) + TData.DataParse.GetInt(rgb[2])) != 0);

            if (!SysConfig.GetInstance().isBlack)
            {
                // For example, "60,108,196" sums to 364, so isBlack is false and that colour is
                // returned.
                return Color.FromArgb(TData.DataParse.GetInt(rgb[0]), TData.DataParse.GetInt(rgb[1]), TData.DataParse.GetInt(rgb[2]));
            }
            else
            {
                // An all-zero configured colour is replaced by dark grey 66,66,66.
                return Color.FromArgb(66, 66, 66);
            }
        }
    }
}
