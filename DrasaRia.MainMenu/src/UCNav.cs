/*
 * Builds the pair of previous-page and next-page buttons for the item grid and forwards their
 * clicks as NavMenuLeft and NavMenuRight. When PNG files exist under the icon\SalesPic folder,
 * they replace the button text.
 */
using System; 
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DrasaRia;

namespace DrasaRia.MainMenu
{
    public partial class UCNav : UserControl
    {
        public UCNav(int FontSize, string FontName)
        {
             InitializeComponent();
            btnLeft.FlatAppearance.BorderSize = 0;
            btnRight.FlatAppearance.BorderSize = 0;

            //上一页按钮样式
            string leftbtnpath = Application.StartupPath + "\\icon\\SalesPic\\UCItem_Left.png";
            // When the icon file is missing, the button keeps the designer text and colour, and
            // only the font is changed below.
            if (File.Exists(leftbtnpath))
            {
                btnLeft.Text = string.Empty;
                // Image.FromFile keeps the file open for as long as the image is in use.
                btnLeft.BackgroundImage = Image.FromFile(leftbtnpath);
                btnLeft.BackgroundImageLayout = ImageLayout.Center;
                btnLeft.BackColor = System.Drawing.ColorTranslator.FromHtml("#f8f1e6");
            }
            //下一页按钮样式
            string rightbtnpath = Application.StartupPath + "\\icon\\SalesPic\\UCItem_Right.png";
            if (File.Exists(rightbtnpath))
            {
                btnRight.Text = string.Empty;
                btnRight.BackgroundImage = Image.FromFile(rightbtnpath);
                btnRight.BackgroundImageLayout = ImageLayout.Center;
                btnRight.BackColor = System.Drawing.ColorTranslator.FromHtml("#f8f1e6");
            }
            // The buttons use a font one point smaller than the size passed in.
            btnLeft.Font = new Font(FontName, FontSize - 1, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnRight.Font = new Font(FontName, FontSize - 1, FontStyle.Regular, GraphicsUnit.Point, 134);
        }
        /// <summary>
        /// 上一页按钮点击事件
        /// </summary>
        public event EventHandler NavMenuLeft;
       
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // A handler must be attached before the first click, because the event is raised
            // without a null check, and the clicked button is passed as sender.
            NavMenuLeft(sender, e);
        }
        /// <summary>
        /// 下一页按钮点击事件
        /// </summary>
        public event EventHandler NavMenuRight;
        private void btnRight_Click(object sender, EventArgs e)
        {
            NavMenuRight(sender, e);
        }
    }
}
