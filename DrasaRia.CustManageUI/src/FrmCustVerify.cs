/*
 * Asks for a membership card to be shown again and accepts only when the trimmed text in
 * txtCustCard equals the card number given to the constructor and a valid scan has been reported.
 * The constructor creates the BardCodeHooK and subscribes to its event, Load starts it and
 * FormClosed stops it. Scan events reach ShowInfo, which moves to the UI thread and sets
 * isKbdInput. btnOK_Click reads that flag, and Enter and Escape map to the two buttons.
 */
using DrasaRia.Common;
using DrasaRia.SysManage;
using DrasaRia.TBLog;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustVerify : BaseForm
    {
        public FrmCustVerify(string strCustCard)
        {
            InitializeComponent();
            BarCode = new BardCodeHooK();
            currentCustCard = strCustCard;
            // Subscribed before Load calls Start, so the handler is already attached when the hook
            // begins raising events.
            BarCode.BarCodeEvent += new BardCodeHooK.BardCodeDeletegate(BarCode_BarCodeEvent);
            backgroundImag();
        }
        public string currentCustCard
        {
            get;
            set;
        }
        /// <summary>
        /// Only a valid scan in ShowInfo sets this to true. It is reset on Load and after a
        /// mismatch, so the OK check refuses the text until a scan has set it again.
        /// </summary>
        public bool isKbdInput;
        private BardCodeHooK BarCode;
        public string strCardID = string.Empty;
        private void FrmCustVerify_Load(object sender, EventArgs e)
        {
           
            this.isKbdInput = false;            
            BarCode.Start();
            TextBoxTool.SetWatermark(txtCustCard, "请刷会员");
            txtCustCard.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strResult = txtCustCard.Text.Trim();
           
            if (!string.IsNullOrEmpty(strResult))
            {
                if(this.isKbdInput)
                {
                    // Case-sensitive comparison: "a123" against "A123" counts as a mismatch.
                    if (string.Compare(strResult, currentCustCard, false) == 0)
                    {
                        // When the form is shown with ShowDialog, setting DialogResult closes it
                        // and returns OK to the caller.
                        this.DialogResult = DialogResult.OK;
                        
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("当前会员卡号:[{0}]与验证会员卡号:[{1}]不相同", strResult, currentCustCard));
                        txtCustCard.SelectAll();
                        // Clearing the flag means a new valid scan is needed before the next
                        // attempt.
                        this.isKbdInput = false;
                        return;
                    }
                   
                }
                else
                {
                    // Non-empty text with no valid scan behind it is rejected and cleared.
                    DrasaRiaMessageBox.ShowMsg("请刷会员实体卡或者扫描微会员进行验证");
                    txtCustCard.Text = string.Empty;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请输入会员卡号");
                txtCustCard.Focus();
            }
        }

        private void btnExitSys_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmCustVerify_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // FormBorderStyle is None, so this draws a 1-pixel grey frame inside the 1-pixel
                // form padding.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {


            }
        }
        //窗体背景图片
        public void backgroundImag()
        {
            string path = Utils.GetFilePath("icon/SalesPic/mian_textbox.png");
            // With an empty path, picUser keeps no background image.
            if (!string.IsNullOrEmpty(path))//路径不为空时,设置输入框背景图片
            {
                picUser.BackgroundImageLayout = ImageLayout.Stretch;
                picUser.BackgroundImage = Image.FromFile(path);
            }
        }
        #region 扫码枪输入
        private delegate void ShowInfoDelegate(BardCodeHooK.BarCodes barCode);
        private void ShowInfo(BardCodeHooK.BarCodes barCode)
        {
            // Hook events may arrive off the UI thread. BeginInvoke queues ShowInfo onto it
            // without waiting, and the else branch then runs there.
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new ShowInfoDelegate(ShowInfo), barCode);
            }
            else
            {

                // An invalid scan leaves the flag unchanged.
                if (barCode.IsValid)
                {
                    isKbdInput = true;
                }
             

            }
        }

        private void BarCode_BarCodeEvent(BardCodeHooK.BarCodes barCode)
        {
            
            ShowInfo(barCode);
        }
      #endregion

        private void FrmCustVerify_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the hook that Load started.
            BarCode.Stop();
        }

        private void FrmCustVerify_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape reuse the button handlers, as the button captions indicate.
            if (e.KeyCode == Keys.Enter)
            {
                btnOK.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnExitSys.PerformClick();
            }
        }
    }
}
