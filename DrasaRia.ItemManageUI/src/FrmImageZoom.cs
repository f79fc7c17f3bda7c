using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 商品图片放大查看，单击或Esc关闭
    /// </summary>
    public partial class FrmImageZoom : BaseForm
    {
        public FrmImageZoom(string imagePath)
        {
            InitializeComponent();
            if (!string.IsNullOrEmpty(imagePath) && File.Exists(imagePath))
            {
                // Read through a copy so the file is not locked while the image is shown.
                using (Image img = Image.FromFile(imagePath))
                {
                    ptbImage.Image = new Bitmap(img);
                }
            }
        }

        private void ptbImage_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmImageZoom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
