/*
 * Shows and saves the main screen settings. The constructor fills the printer list and then copies
 * each field of the stored MainScreenMaster into a text box, combo box or check box. The browse
 * buttons share SelectFolder and SelectFile, which write a path only when the dialog returns OK.
 * Save builds a fresh model from the controls and passes it to MainScreenBLL. After a failed save
 * the form stays open, so the user can try again.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 主屏设置: the self-service main screen settings kept by MainScreenBLL (pictures, video,
    /// printer, colour and the payment buttons it offers).
    /// </summary>
    public partial class FrmMainScreen : BaseForm
    {
        public FrmMainScreen()
        {
            InitializeComponent();
            // The printer names are added before cmbPrinter.Text is set below, so the list already
            // holds the installed printers when the saved name is shown.
            cmbPrinter.Items.AddRange(DrasaRia.Device.Printer.Printer.GetInstance().GetPrinter().ToArray());
            MainScreenMaster model = MainScreenBLL.GetInstance().GetMainScreenModel();
            txtDynamicPath.Text = model.DynamicImageFilesPath;
            txtDynamicPath1.Text = model.DynamicImageFilesPath1;
            txtStaticPath.Text = model.StaticImageFilesPath;
            txtVideoPath.Text = model.RadioFilesPath;
            txtWXFacePath.Text = model.WXFacePath;
            txtPayWay.Text = model.PayWay;
            cmbPrinter.Text = model.SalePrinterName;
            cmbCardPayType.Text = model.CardPayType;
            // Color is kept as "r,g,b", as the main screen reads it back.
            string[] rgb = (model.Color ?? string.Empty).Split(',');
            // Null or empty Color splits to one empty part, so the panel keeps its designer
            // colour. "255,128,0" gives three parts, and each must fall within 0–255 for FromArgb.
            if (rgb.Length >= 3)
            {
                pnlColor.BackColor = Color.FromArgb(DataParse.GetInt(rgb[0]), DataParse.GetInt(rgb[1]), DataParse.GetInt(rgb[2]));
            }
            chkVoice.Checked = model.Voice;
            chkVideo.Checked = model.Video;
            chkHideAdve.Checked = model.HideAdve;
            chkFace.Checked = model.isFace;
            chkCardPay.Checked = model.isCardPay;
            chkDJQPay.Checked = model.IsOpenDJQPay;
            chkCloseCodePay.Checked = model.CloseCodePay;
            chkAbnormal.Checked = model.Abnormal;
        }

        /// <summary>
        /// Both dynamic-image settings are folders, while the static image, video and face program
        /// settings are single files.
        /// </summary>
        private void btnDynamicPath_Click(object sender, EventArgs e)
        {
            SelectFolder(txtDynamicPath);
        }

        private void btnDynamicPath1_Click(object sender, EventArgs e)
        {
            SelectFolder(txtDynamicPath1);
        }

        private void btnStaticPath_Click(object sender, EventArgs e)
        {
            SelectFile(txtStaticPath, "图片|*.jpg;*.jpeg;*.png;*.bmp");
        }

        private void btnVideoPath_Click(object sender, EventArgs e)
        {
            SelectFile(txtVideoPath, "视频|*.mp4;*.avi;*.wmv");
        }

        private void btnWXFacePath_Click(object sender, EventArgs e)
        {
            SelectFile(txtWXFacePath, "程序|*.exe");
        }

        /// <summary>
        /// Cancelling the dialog leaves the text box as it was.
        /// </summary>
        private static void SelectFolder(TextBox textBox)
        {
            using (FolderBrowserDialog fd = new FolderBrowserDialog())
            {
                fd.Description = "请选择文件夹";
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    textBox.Text = fd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The filter takes the form "label|patterns", with patterns joined by semicolons.
        /// </summary>
        private static void SelectFile(TextBox textBox, string filter)
        {
            using (OpenFileDialog fd = new OpenFileDialog())
            {
                fd.Filter = filter;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    textBox.Text = fd.FileName;
                }
            }
        }

        private void pnlColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                // The dialog opens on the current panel colour, so OK with no change keeps the
                // same value.
                cd.Color = pnlColor.BackColor;
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    pnlColor.BackColor = cd.Color;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A new model is built rather than reusing the loaded one, so every saved field comes
            // from the controls on this form.
            MainScreenMaster model = new MainScreenMaster();
            model.DynamicImageFilesPath = txtDynamicPath.Text.Trim();
            model.DynamicImageFilesPath1 = txtDynamicPath1.Text.Trim();
            model.StaticImageFilesPath = txtStaticPath.Text.Trim();
            model.RadioFilesPath = txtVideoPath.Text.Trim();
            model.WXFacePath = txtWXFacePath.Text.Trim();
            model.PayWay = txtPayWay.Text.Trim();
            // Unlike the text boxes, the two combo box values are saved without trimming.
            model.SalePrinterName = cmbPrinter.Text;
            model.CardPayType = cmbCardPayType.Text;
            // For a panel with R 255, G 128 and B 0, this gives "255,128,0", the same form the
            // constructor splits.
            model.Color = string.Format("{0},{1},{2}", pnlColor.BackColor.R, pnlColor.BackColor.G, pnlColor.BackColor.B);
            model.Voice = chkVoice.Checked;
            model.Video = chkVideo.Checked;
            model.HideAdve = chkHideAdve.Checked;
            model.isFace = chkFace.Checked;
            model.isCardPay = chkCardPay.Checked;
            model.IsOpenDJQPay = chkDJQPay.Checked;
            model.CloseCodePay = chkCloseCodePay.Checked;
            model.Abnormal = chkAbnormal.Checked;
            if (!MainScreenBLL.GetInstance().SaveMainScreen(model))
            {
                // Returning here skips the success message and the DialogResult, so the form stays
                // open.
                DrasaRiaMessageBox.ShowMsg("保存失败.");
                return;
            }
            DrasaRiaMessageBox.ShowMsg("保存成功.");
            // Opened as a dialog, OK tells the main screen to reload these settings.
            if (this.Modal)
            {
                // When the form is shown modelessly, it stays open after a successful save.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The result is set before Close, so a caller using ShowDialog sees Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
