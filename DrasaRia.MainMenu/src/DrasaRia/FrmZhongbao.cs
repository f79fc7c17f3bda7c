/*
 * Shows a borderless dialog for one delivery decision, chosen by the ZhongBaoType passed to the
 * constructor. Four panels share the same spot under the title, and only the one matching the type
 * is made visible. On confirm, btnOK_Click turns the checked radio buttons into numeric codes in
 * ReturnValue and the tip amount, then sets DialogResult.OK so the caller can read the Return
 * properties. The "rider delivered" wording is read from the POS section of the INI file on Load.
 * It can be edited with Ctrl+F12, and SaveEdit writes the new text back to the same key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ResultModel;

namespace DrasaRia
{
    public partial class FrmZhongbao : BaseForm
    {
        //变更类型
        public ZhongBaoType zhongbaoType { get; set; }
        /// <summary>
        /// strTitle fills the title bar, and changeType picks the panel to show. xiaoFei is put
        /// into txtDeliverFee, the box showing the current delivery fee.
        /// </summary>
        public FrmZhongbao(string strTitle, ZhongBaoType changeType, string xiaoFei = null)
        {
            this.InitializeComponent();
            if (xiaoFei != null || xiaoFei != "")
                this.txtDeliverFee.Text = xiaoFei;
            this.lblTitle.Text = strTitle;
            this.zhongbaoType = changeType;
            this.lblTitle.ForeColor = Color.White;
            // Matches the tip field's visibility to the designer default, where rdbOk starts
            // checked, so the tip box is shown at first.
            if (this.rdbOk.Checked)
            {
                lblXiaofei.Visible = true;
                txtXiaofei.Visible = true;
            }
            else
            {
                lblXiaofei.Visible = false;
                txtXiaofei.Visible = false;
            }
            this.panel1.BackColor = ColorTranslator.FromHtml("#f3f4f8");
            // Each branch shows one panel and hides the rest, since all of them sit at (1, 46) and
            // would overlap. A type matching no branch leaves the designer visibility unchanged.
            if (this.zhongbaoType == ZhongBaoType.Zipeisong)
            {
                this.panel4.Visible = true;
                this.panel2.Visible = false;
                this.palCancel.Visible = false;
                this.panel3.Visible = false;
                this.panel4.Location = new System.Drawing.Point(1, 46);
                this.Height = 400;
            }
            else if (this.zhongbaoType == ZhongBaoType.ZiPSZBPS)
            {
                this.panel2.Visible = true;
                this.panel4.Visible = false;
                this.palCancel.Visible = false;
                this.palCancel.Visible = false;
                this.panel3.Visible = false;
                panel2.Location = new Point(1, 46);
                this.Height = 400;
            }
            else if (this.zhongbaoType == ZhongBaoType.ZuoFei)
            {
                this.panel2.Visible = false;
                this.panel4.Visible = false;
                this.palCancel.Visible = true;
                this.panel3.Visible = false;
                this.palCancel.Location = new System.Drawing.Point(1, 46);
                this.Height = 400;
            }
            else if (this.zhongbaoType == ZhongBaoType.OkPeisong)
            {
                this.panel2.Visible = false;
                this.panel4.Visible = false;
                this.palCancel.Visible = false;
                this.panel3.Visible = true;
                this.panel3.Location = new System.Drawing.Point(1, 46);
                this.Height = 400;
            }
        }

        /// <summary>
        /// Holds the code set by btnOK_Click: 1 or 2 for the delivery mode choice, 40 for the
        /// delivered status, and 1 or 0 for accepting the fee change. It is only meaningful after
        /// DialogResult.OK.
        /// </summary>
        public int ReturnValue { get; set; }
        //骑手名称
        public string ReturnName { get; set; }

        //骑手电话
        public string ReturnPhone { get; set; }

        //骑手小費
        public int ReturnXiaofeiAmt { get; set; }

        /// <summary>
        /// Every output starts at 0 or empty, and only the branch for the current type overwrites
        /// ReturnValue or the tip. For example, for ZiPSZBPS with "众包配送" checked, ReturnValue
        /// becomes 2 and the tip stays 0. ReturnName and ReturnPhone are always left empty by this
        /// method.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int returnValue = 0;
            string returnName = "";
            string returnPhone = "";
            //骑手小費
            int returnXiaofeiAmt = 0;
            if (this.zhongbaoType == ZhongBaoType.ZiPSZBPS)
            {
                //自配送 众包选择项
                if (this.rdbZps.Checked)
                {
                    returnValue = 1;
                }
                else if (this.rdbZbps.Checked)
                {
                    returnValue = 2;
                }
            }
            else if (this.zhongbaoType == ZhongBaoType.Zipeisong)
            {
                if (this.rdbPs40.Checked)
                {
                    returnValue = 40;
                }
            }
            else if (this.zhongbaoType == ZhongBaoType.OkPeisong)
            {
                // Only the OkPeisong type reads the tip box. It parses the box whether the fee
                // change was accepted or refused.
                if (this.rdbOk.Checked)
                {
                    returnValue = 1;
                }
                else
                {
                    returnValue = 0;
                }
                returnXiaofeiAmt = DrasaRia.TData.DataParse.GetInt(txtXiaofei.Text.Trim());
            }
            this.ReturnValue = returnValue; 
            this.ReturnName = returnName;
            this.ReturnPhone = returnPhone;
            this.ReturnXiaofeiAmt = returnXiaofeiAmt;
            // Setting DialogResult closes a modal dialog. That is why all Return properties are
            // assigned first.
            this.DialogResult = DialogResult.OK;
        }

        private void FrmZhongbao_Load(object sender, EventArgs e)
        {
            // Reads the custom description saved by SaveEdit. If nothing is stored, it falls back
            // to the designer's default text.
            var ps40Descs = INIFile.GetInstance().IniReadValue("POS", INIType.PS40Descs.ToString());
            if (ps40Descs == null || string.IsNullOrEmpty(ps40Descs))
            {
                ps40Descs = "骑手已送达";
            }
            if (!string.IsNullOrEmpty(ps40Descs))
            {
                rdbPs40.Text = ps40Descs;
                // Also fills the edit box, so a Ctrl+F12 edit starts from the text currently
                // shown.
                txtPs40.Text = ps40Descs;
            }
            // A skin image is applied only when a non-empty path comes back. Otherwise the button
            // keeps its flat grey designer look.
            var picPath = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(picPath))
            {
                btnCancel.ForeColor = System.Drawing.Color.White;
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btnCancel.BackgroundImage = System.Drawing.Image.FromFile(picPath);
                btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            }
            picPath = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(picPath))
            {
                btnOK.ForeColor = System.Drawing.Color.White;
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                btnOK.BackgroundImage = System.Drawing.Image.FromFile(picPath);
                btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            }
        }

        /// <summary>
        /// Closes without setting DialogResult. A caller using ShowDialog therefore gets Cancel,
        /// and the Return properties keep their defaults.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmZhongbao_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a 1-pixel grey frame on all four sides, because the form has no border of
                // its own.
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                   ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {

            }
        }

        private void txtDigit_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txtDigit_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Shows the tip label and box only while the accept option is checked.
        /// </summary>
        private void rdbOk_Click(object sender, EventArgs e)
        {
            if (rdbOk.Checked)
            {
                lblXiaofei.Visible = true;
                txtXiaofei.Visible = true;
            }
            else
            {
                lblXiaofei.Visible = false;
                txtXiaofei.Visible = false;
            }
        }

        /// <summary>
        /// Checks rdbOk rather than the clicked button. Since the two options are exclusive,
        /// clicking this one hides the tip field.
        /// </summary>
        private void rdbNoOk_Click(object sender, EventArgs e)
        {
            if (rdbOk.Checked)
            {
                lblXiaofei.Visible = true;
                txtXiaofei.Visible = true;
            }
            else
            {
                lblXiaofei.Visible = false;
                txtXiaofei.Visible = false;
            }
        }

        private void btnUpdateOk_Click(object sender, EventArgs e)
        {
            SaveEdit();
        }
        private void btnUpdateCancel_Click(object sender, EventArgs e)
        {
            palCustomUpdate.Visible = false;
        }

        /// <summary>
        /// Ctrl+F12 opens the inline editor for the delivered-status description.
        /// </summary>
        private void FrmZhongbao_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12 && e.Control)
            {
                palCustomUpdate.Visible = true;
            }
        }

        private void txtPs40_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)//enter键
            {
                SaveEdit();
            }
        }
        /// <summary>
        /// Reached from both the edit panel's OK button and Enter in the edit box. Blank or
        /// whitespace-only text is refused with a message, and nothing is written.
        /// </summary>
        private void SaveEdit()
        {
            var updateVal = txtPs40.Text.Trim();
            if (string.IsNullOrEmpty(updateVal))
            {
                DrasaRiaMessageBox.ShowMsg("文本框不能为空!");
                return;
            }
            var valueStr = updateVal;
            // Stores the text under the same key that FrmZhongbao_Load reads, so the new wording
            // is used the next time the dialog opens.
            INIFile.GetInstance().IniWriteValue("POS",
               INIType.PS40Descs, valueStr);
            DrasaRiaMessageBox.ShowMsg("更新成功!");
            palCustomUpdate.Visible = false;
            rdbPs40.Text = updateVal;
            // Puts focus back on the option after an edit, but only when it is the checked one.
            if (rdbPs40.Checked)
            {
                this.ActiveControl = rdbPs40;
            }
        }
    }
}
