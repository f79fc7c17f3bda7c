// ReSharper disable PossibleNullReferenceException

using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    public partial class FrmTableAfterMsgBox : Form
    {
        private string strType="";
        private string strAreaTableName="";
        private string strTableNumberNo="";
        private string salesStaffId = "";
        private string salesStaffCode = "";
        private string salesStaffName = "";

        private string EatNumber { get; set; }
        /// <summary>
        /// Must run InitializeComponent before SetBoxBackGround, because SetBoxBackGround assigns
        /// images to lblTitle and panel2, which InitializeComponent creates. The area, table and
        /// count are only stored here and are put on screen in FrmTableMsgBox_Load.
        /// </summary>
        public FrmTableAfterMsgBox(string type,string areaTableName,string tableNumberNo,string eatNumber)
        {
            InitializeComponent();
            SetBoxBackGround();
            strType = type;
            strAreaTableName = areaTableName;
            strTableNumberNo = tableNumberNo;
            EatNumber = eatNumber;
        }
        /// <summary>
        /// The Return* properties are set only by btnOK_Click on valid input. After Cancel they
        /// keep their defaults (null strings, zero count), so callers should read them only when
        /// DialogResult is OK.
        /// </summary>
        public string ReturnType { get; set; }

        public int ReturnNum { get; set; }

        public string ReturnName { get; set; }

        public string ReturnStaffId { get; set; }

        public string ReturnStaffCode { get; set; }

        public string ReturnStaffName { get; set; }

        public string ReturnRemark { get; set; }

        /// <summary>
        /// 设置背景
        /// </summary>
        private void SetBoxBackGround()
        {
            string bgFilePath = "";
            // Picks the header image by skin: 2 and 3 have their own files, and any other value
            // uses the default header.
            if (SysConfig.GetInstance().Skin == 2)
            {
                bgFilePath = GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                bgFilePath = GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                bgFilePath = GetFilePath("icon/salespic/confirm_head.png");
            }
            // GetFilePath returns an empty string for a missing file, so an absent image leaves
            // the designer's colours in place instead of letting Image.FromFile throw.
            if (!string.IsNullOrEmpty(bgFilePath))
            {
                Image img = Image.FromFile(bgFilePath);
                lblTitle.BackgroundImageLayout = ImageLayout.Stretch;
                lblTitle.BackgroundImage = img;
            }
            bgFilePath = GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(bgFilePath))
            {
                Image img = Image.FromFile(bgFilePath);
                panel2.BackgroundImageLayout = ImageLayout.Stretch;
                panel2.BackgroundImage = img;
            }
        }

        /// <summary>
        /// 获取文件路径
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        private string GetFilePath(string strFileName) 
        {
            // Resolves the relative name against the executable's folder, so lookups do not depend
            // on the current working directory.
            string path = System.IO.Path.Combine(Application.StartupPath, strFileName);

            if (System.IO.File.Exists(path))
            {
                return path;
            }
            return string.Empty;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strNum = txtNum.Text.Trim();
            string remark = txtRemark.Text.Trim();
            // Rejects an empty or negative count, while "0" passes because 0 < 0 is false. Setting
            // DialogResult to None cancels the close and keeps the modal dialog open, and it
            // replaces the Yes that the designer assigns to btnOK.
            if (string.IsNullOrEmpty(strNum) || DataParse.GetInt(strNum) < 0)
            {
                DrasaRiaMessageBox.ShowMsg("请填写就餐人数!");
                txtNum.Focus();
                DialogResult = DialogResult.None;
                return;
            }
            // On success the result is OK rather than the button's designer value of Yes, so
            // callers must test for OK.
            ReturnType = "0";
            ReturnNum = DataParse.GetInt(strNum);
            ReturnName = txtName.Text.Trim();
            // The staff values come from the last confirmed pick in btnSelectSalesman_Click and
            // stay empty strings if nothing was chosen.
            ReturnStaffId = this.salesStaffId;
            ReturnStaffCode = this.salesStaffCode;
            ReturnStaffName = this.salesStaffName;
            ReturnRemark = remark;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching any Return* property.
            Close();
        }

        private void FrmConfirmMsgBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no border style, so this draws a 1-pixel #bbbbbb line on all four
                // sides. Painting errors are swallowed so a failed repaint cannot break the
                // dialog.
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1,
              ButtonBorderStyle.Solid,
              ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
              ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The widths are in the order left, top, right, bottom, so only the top edge gets
                // a 1-pixel line, dividing the button strip from the fields.
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 0,
                    ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }


        private void FrmTableMsgBox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter and Escape reach this handler from any focused child and
            // are routed through the buttons' own click logic.
            if (e.KeyCode == Keys.Return)
            {
                btnOK.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
        }

        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and backspace (character 8) through, so a minus sign or letters
            // cannot be typed into the count.
            if (e.KeyChar != (char)8 && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void FrmTableMsgBox_Load(object sender, EventArgs e)
        {
            // For example, area "Hall" and table "08" give the title "Hall-08".
            lblTitle.Text = strAreaTableName + "-" + strTableNumberNo;
            txtNum.Text = EatNumber;
        }

        private void btnSelectSalesman_Click(object sender, EventArgs e)
        {
            using (FrmSelectSalesman frmQueryStaff = new FrmSelectSalesman())
            {
                frmQueryStaff.StartPosition = FormStartPosition.CenterParent;
                frmQueryStaff.TopMost = true;
                frmQueryStaff.ShowDialog();
                // Only a confirmed pick replaces the stored staff values, so cancelling the picker
                // keeps any earlier selection.
                if (frmQueryStaff.DialogResult == DialogResult.OK)
                {
                    //得到导购员用于保存菜品起点菜员使用
                    this.salesStaffId = frmQueryStaff.ReturnStaffId;
                    this.salesStaffCode = frmQueryStaff.ReturnStaffCode;
                    this.salesStaffName = frmQueryStaff.ReturnStaffName;
                    txtSalesStaffName.Text = salesStaffName;
                }
            }

        }

        private void FrmTableAfterMsgBox_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown rather than Load so that it lands on the count box once the
            // form is visible.
            ActiveControl = txtNum;
            this.txtRemark.EmptyTextTip = "备注";
            // The button images are optional; each one is applied only if its file exists next to
            // the executable.
            string bgFilePath = GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(bgFilePath))
            {
                this.btnOK.ForeColor = Color.White;
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(bgFilePath);
                btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            bgFilePath = GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(bgFilePath))
            {
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackgroundImage = Image.FromFile(bgFilePath);
            }
        }

    }
}
