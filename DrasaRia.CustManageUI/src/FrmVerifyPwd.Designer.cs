using DrasaRia.CustManageUI.Properties;
using DrasaRia.TControl;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmVerifyPwd : Form
    {
        private global::System.ComponentModel.IContainer components = null;

        private Panel pnl01;

        private Panel pnl02;

        private TextBoxWatermark.WatermarkTextBox txtPwd;

        private PictureBox picUser;

        private Label label2;

        private TButton btnExitSys;

        private TButton btnOK;

        private Panel panelTitle;

        private Label lblFormName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmVerifyPwd));
            this.pnl01 = new Panel();
            this.txtPwd = new TextBoxWatermark.WatermarkTextBox();
            this.label2 = new Label();
            this.picUser = new PictureBox();
            this.pnl02 = new Panel();
            this.btnExitSys = new TButton();
            this.btnOK = new TButton();
            this.panelTitle = new Panel();
            this.lblFormName = new Label();
            this.pnl01.SuspendLayout();
            ((ISupportInitialize)this.picUser).BeginInit();
            this.pnl02.SuspendLayout();
            this.panelTitle.SuspendLayout();
            base.SuspendLayout();
            this.pnl01.Controls.Add(this.txtPwd);
            this.pnl01.Controls.Add(this.label2);
            this.pnl01.Controls.Add(this.picUser);
            this.pnl01.Location = new Point(1, 46);
            this.pnl01.Margin = new Padding(0);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new Size(379, 78);
            this.pnl01.TabIndex = 6;
            this.pnl01.Paint += this.pnl01_Paint;
            this.txtPwd.BackColor = Color.White;
            this.txtPwd.BorderStyle = BorderStyle.None;
            this.txtPwd.EmptyTextTip = null;
            this.txtPwd.Font = new Font("宋体", 16f);
            this.txtPwd.Location = new Point(125, 28);
            this.txtPwd.MaxLength = 30;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(188, 25);
            this.txtPwd.TabIndex = 14;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 14f);
            this.label2.Location = new Point(55, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(57, 19);
            this.label2.TabIndex = 15;
            this.label2.Text = "密码:";
            this.picUser.BackgroundImageLayout = ImageLayout.Stretch;
            this.picUser.Location = new Point(120, 22);
            this.picUser.Margin = new Padding(3, 4, 3, 4);
            this.picUser.Name = "picUser";
            this.picUser.Size = new Size(202, 36);
            this.picUser.TabIndex = 16;
            this.picUser.TabStop = false;
            this.pnl02.BackColor = Color.WhiteSmoke;
            this.pnl02.Controls.Add(this.btnExitSys);
            this.pnl02.Controls.Add(this.btnOK);
            this.pnl02.Location = new Point(1, 125);
            this.pnl02.Margin = new Padding(1);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new Size(378, 65);
            this.pnl02.TabIndex = 7;
            this.pnl02.Paint += this.pnl02_Paint;
            this.btnExitSys.BackColor = Color.Transparent;
            this.btnExitSys.BackgroundImage = Properties.Resources.button_cancel_default;
            this.btnExitSys.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnExitSys.FlatAppearance.BorderSize = 0;
            this.btnExitSys.FlatStyle = FlatStyle.Flat;
            this.btnExitSys.Font = new Font("Microsoft JhengHei", 10f);
            this.btnExitSys.ForeColor = Color.Black;
            this.btnExitSys.FunctionName = null;
            this.btnExitSys.KeyCode = Keys.Escape;
            this.btnExitSys.Location = new Point(219, 11);
            this.btnExitSys.Name = "btnExitSys";
            this.btnExitSys.Size = new Size(120, 46);
            this.btnExitSys.TabIndex = 11;
            this.btnExitSys.Text = "取消(ESC)";
            this.btnExitSys.UseVisualStyleBackColor = false;
            this.btnExitSys.Click += this.btnExitSys_Click;
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackgroundImage = Properties.Resources.btn_num_blue;
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("Microsoft JhengHei", 10f);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new Point(48, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(120, 46);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "确认(Enter)";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += this.btnOK_Click;
            this.panelTitle.BackColor = Color.FromArgb(0, 162, 245);
            this.panelTitle.Controls.Add(this.lblFormName);
            this.panelTitle.Location = new Point(1, 1);
            this.panelTitle.Margin = new Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(379, 45);
            this.panelTitle.TabIndex = 5;
            this.lblFormName.AutoSize = true;
            this.lblFormName.Font = new Font("宋体", 18f);
            this.lblFormName.ForeColor = Color.White;
            this.lblFormName.Location = new Point(144, 9);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.Size = new Size(106, 24);
            this.lblFormName.TabIndex = 1;
            this.lblFormName.Text = "密码验证";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(381, 193);
            base.Controls.Add(this.panelTitle);
            base.Controls.Add(this.pnl02);
            base.Controls.Add(this.pnl01);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Name = "FrmVerifyPwd";
            this.Text = "FrmVerifyPwd";
            base.Load += this.FrmVerifyPwd_Load;
            base.Paint += this.FrmVerifyPwd_Paint;
            base.KeyDown += this.FrmVerifyPwd_KeyDown;
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            ((ISupportInitialize)this.picUser).EndInit();
            this.pnl02.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
