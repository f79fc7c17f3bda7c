/*
 * Shows one sample skin image with a matching title, chosen once in the constructor; clicking the
 * close picture closes the form.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 皮肤图片示例：1 登录背景图，2 LOGO
    /// </summary>
    public partial class FrmPictureShow : Form
    {
        public FrmPictureShow(int type)
        {
            InitializeComponent();
            // Only 1 selects the login background sample; any other value, including 0 or a
            // negative, gets the logo sample.
            if (type == 1)
            {
                this.lblTitle.Text = "背景图示例";
                this.picShow.Image = Properties.Resources.main_login;
            }
            else
            {
                this.lblTitle.Text = "LOGO示例";
                this.picShow.Image = Properties.Resources.autoNewLOGO;
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
