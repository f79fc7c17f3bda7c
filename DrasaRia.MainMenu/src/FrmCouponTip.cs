/*
 * Shows coupon warning text in a window docked to the right edge of the form passed in. On Load,
 * the label is filled from the shared lstCouponTip list, or from MsgTip when that list is null or
 * empty. On Shown, the header takes its colour from the configured RGB string, and the window
 * takes the caller's height and lines up with its right edge. The close picture and Escape both
 * set DialogResult to Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 传入优惠券预警
    /// </summary>
    public partial class FrmCouponTip : FormEx
    {
        #region 初始化参数

        private Boolean SwFixed { get; set; }

        /// <summary>
        /// 检测是否选择
        /// </summary>
        public Boolean SwCheck { get; set; }

        //主窗体
        private Form BaseForm { get; set; }
        public String MsgTip { get; set; }
        /// <summary>
        /// The form passed in must not be null, since its size and position are read when the
        /// window is shown.
        /// </summary>
        public FrmCouponTip(Form form)
        {
            InitializeComponent();
            this.BaseForm = form;
            Load += FrmTipLoad;
            Shown += FrmTipShown;
        }

        #endregion

        #region 界面事件

        private void FrmTipShown(object sender, EventArgs e)
        {
            lblMsg.Font = new Font("Microsoft JhengHei", 13, FontStyle.Regular);
            //背景色
            string[] color = SysConfig.GetInstance().ColorStr.Split(',');
            // The setting is read as "R,G,B"; a sum of zero, such as "0,0,0", sets isBlack and
            // gives a dark gray header.
            SysConfig.GetInstance().isBlack = DataParse.GetInt(color[0]) + DataParse.GetInt(color[1]) + DataParse.GetInt(color[2]) == 0;
            PanelHeader.BackColor = SysConfig.GetInstance().isBlack ? Color.FromArgb(66, 66, 66) : Color.FromArgb(DataParse.GetInt(color[0]), DataParse.GetInt(color[1]), DataParse.GetInt(color[2]));
            var filePath = Utils.GetFilePath(@"icon/SalesPic/login_close.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                PicClose.BackgroundImageLayout = ImageLayout.Stretch;
                PicClose.BackgroundImage = Image.FromFile(filePath);
            }
            {
                // For example, with the caller at (100, 50) and 1000 wide and this window 560
                // wide, x = 100 + 1000 − 560 = 540 and y = 50.
                this.Size = new Size(this.Width, BaseForm.Height);
                var x = BaseForm.Location.X + BaseForm.Width - this.Width;
                var y = BaseForm.Location.Y;
                this.Location = new Point(x, y);
            }
        }

        private void FrmTipLoad(object sender, EventArgs e)
        {
            if (CommonFormSet.GetInstance().lstCouponTip != null && CommonFormSet.GetInstance().lstCouponTip.Count>0)
            {
             
                CommonFormSet.GetInstance().lstCouponTip.ForEach(p =>
                {
                    // Each queued message goes on its own line; text set through MsgTip is ignored
                    // whenever the list has entries.
                    lblMsg.Text += p.MsgTip + "\r\n";
                });
            }
            else
            {
                if (!string.IsNullOrEmpty(MsgTip))
                {
                    lblMsg.Text = MsgTip;
                }
            }
        }

        private void PicCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FrmCouponTipKeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Escape even when a child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        #endregion
    }
}
