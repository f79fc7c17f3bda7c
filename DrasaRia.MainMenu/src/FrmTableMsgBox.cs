/*
 * Shows a modal table dialog that either opens an empty table or acts on an occupied one, and
 * reports the choice through its Return properties and DialogResult. The constructor stores the
 * status type, count and note. Load then sets the text boxes, button captions and the clear button
 * from that type, and Shown restyles the buttons from image files under the startup folder. Both
 * confirm buttons validate the diner count, fill ReturnNum, ReturnRemark and ReturnType, and set
 * DialogResult.OK. The on-screen number pad returns focus to whichever text box the Validating
 * handlers recorded last, and the clear button raises DeleteTable before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TData;
using System.IO;
using DrasaRia.ItemManage.Entity;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 提示窗体
    /// </summary>
    public class FrmTableMsgBox : Form
    {
        /// <summary>
        /// type is matched case-insensitively against the TableStatusType names EmptyTable and
        /// AlreadyTable; tabelnum and tabelremark are only shown when type is AlreadyTable.
        /// </summary>
        public FrmTableMsgBox(string type, int tabelnum, string tabelremark)
        {
            // InitializeComponent has to come first, because SetBoxBackGround writes to PanelTitle
            // and panel2, which it creates.
            InitializeComponent();
            SetBoxBackGround();
            // The three values are only stored here; Load and both confirm handlers read them
            // later, once the form is shown.
            this.strType = type;
            this.tableNum = tabelnum;
            this.tableRemark = tabelremark;
        }

        /// <summary>
        /// 返回就餐人数
        /// </summary>
        public int ReturnNum { get; set; }

        /// <summary>
        /// 返回备注
        /// </summary>
        public string ReturnRemark { get; set; }
        /// <summary>
        /// 返回开台状态0开台1开台并点单2点单3换台
        /// </summary>
        public string ReturnType { get; set; }
        /// <summary>
        /// Set this and strTableNo before showing the form, because Load builds the title
        /// "area-table" from them once. A null value formats as an empty string.
        /// </summary>
        public string strArea { get; set; }
        public string strTableNo { get; set; }
        public DrasaRia.ItemManage.Entity.SalesCommonMaster SalesCommon { get; set; }
        /// <summary>
        /// tableNum and tableRemark are copied into the disabled text boxes by Load for an occupied
        /// table; strType picks the branch in Load and in both confirm handlers.
        /// </summary>
        private int tableNum = 0;
        private string strType = "";
        private string tableRemark = "";
        #region 设置窗体图片
        /// <summary>
        /// 设置窗体图片
        /// </summary>
        private void SetBoxBackGround()
        {
            string filePath = "";
            // Skin 2 and 3 pick their own header images. Any other value uses the default header.
            if (SysConfig.GetInstance().Skin == 2)
            {
                filePath = GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                filePath = GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                filePath = GetFilePath("icon/salespic/confirm_head.png");
            }
            // If a file is missing, GetFilePath returns an empty string and the designer's
            // background is kept.
            if (!string.IsNullOrEmpty(filePath))
            {
                this.PanelTitle.BackgroundImageLayout = ImageLayout.Stretch;
                this.PanelTitle.BackgroundImage = Image.FromFile(filePath);
            }

            // The bottom strip uses one image for every skin.
            filePath = GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel2.BackgroundImage = Image.FromFile(filePath);
            }
        }
        #endregion

        /// <summary>
        /// Raised only from BtnClearClick, so a caller must subscribe before showing the dialog to
        /// react to a table clear.
        /// </summary>
        public event EventHandler DeleteTable;
        #region 加载事件
        /// <summary>
        /// Shown fires after Load, so the captions Load picked are already in place when the images
        /// below restyle the buttons.
        /// </summary>
        private void FrmMsgBox_Shown(object sender, EventArgs e)
        {
            this.ActiveControl = this.txtNum;

            this.txtRemark.EmptyTextTip = "备注";

            #region 按钮设置
            // Each button keeps its designer colours and flat style when its image file is
            // missing; only a found image switches it to white or black text on a stretched
            // picture.
            string filePath = GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                btnOK.ForeColor = Color.White;
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                btnOK.BackgroundImage = Image.FromFile(filePath);
                btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            filePath = GetFilePath("icon/SalesPic/cust_blue.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                btnOkOrder.ForeColor = Color.White;
                btnOkOrder.FlatAppearance.BorderSize = 0;
                btnOkOrder.BackgroundImageLayout = ImageLayout.Stretch;
                btnOkOrder.BackgroundImage = Image.FromFile(filePath);
                btnOkOrder.FlatAppearance.MouseDownBackColor = Color.Transparent;
                btnOkOrder.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }

            filePath = GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                BtnClear.ForeColor = Color.Black;
                BtnClear.FlatAppearance.BorderSize = 0;
                BtnClear.BackgroundImageLayout = ImageLayout.Stretch;
                BtnClear.BackgroundImage = Image.FromFile(filePath);
                BtnClear.FlatAppearance.MouseDownBackColor = Color.Transparent;
                BtnClear.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }

            #endregion
        }

        /// <summary>
        /// Returns the full path when the file exists and an empty string otherwise, and every
        /// caller here tests that with IsNullOrEmpty before loading.
        /// </summary>
        private string GetFilePath(string strFileName)
        {
            // Paths are resolved under the application's startup folder.
            string filePath = Path.Combine(Application.StartupPath, strFileName);
            if (File.Exists(filePath))
            {
                return filePath;
            }
            else
            {
                return string.Empty;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming first means a box holding only spaces counts as empty.
            string strNum = txtNum.Text.Trim();
            string strRemark = txtRemark.Text.Trim();
            // An empty entry or a negative parse is rejected. A count of 0 passes this check.
            if (string.IsNullOrEmpty(strNum)||DataParse.GetInt(strNum)<0)
            {
                DrasaRiaMessageBox.ShowMsg("请填写就餐人数!");
                txtNum.Focus();
                // The button's designer DialogResult is Yes, and it is applied before Click runs,
                // so resetting it to None keeps the dialog open after a failed check.
                this.DialogResult = DialogResult.None;
                return;
            }
            // If strType matches neither status, the button's Yes result closes the dialog and the
            // Return properties stay unset.
            if (string.Compare(TableStatusType.EmptyTable.ToString(), strType, true) == 0)
            {
                // The count is parsed again from the same trimmed text, so with "4" typed
                // ReturnNum becomes 4.
                this.ReturnNum = DataParse.GetInt(strNum);
                this.ReturnRemark = strRemark;
                // ReturnType codes are 0 open, 1 open and order, 2 order at an occupied table, 3
                // change table. The caller reads DialogResult.OK, not the button's Yes.
                this.ReturnType = "0";
                this.DialogResult = DialogResult.OK;
            }
            else if (string.Compare(TableStatusType.AlreadyTable.ToString(), strType, true) == 0)
            {
                this.ReturnNum = DataParse.GetInt(strNum);
                this.ReturnRemark = strRemark;
                this.ReturnType = "2";
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion
        #region 画边框
        #region frmMsgBox_Paint
        private void FrmConfirmMsgBox_Paint(object sender, PaintEventArgs e)
        {
            // Paint errors are swallowed, so a failed border draw never interrupts the dialog.
            try
            {
                // All four sides get a 1-pixel solid line in the same grey, drawn inside the
                // client area, since the form has no border style of its own.
                ControlPaint.DrawBorder(
                 e.Graphics,
                 this.ClientRectangle,
                  ColorTranslator.FromHtml("#bbbbbb"),
                  1,
                 ButtonBorderStyle.Solid,
                  ColorTranslator.FromHtml("#bbbbbb"),
                  1,
                 ButtonBorderStyle.Solid,
                  ColorTranslator.FromHtml("#bbbbbb"),
                  1,
                 ButtonBorderStyle.Solid,
                  ColorTranslator.FromHtml("#bbbbbb"),
                  1,
                 ButtonBorderStyle.Solid
                 );
            }
            catch (Exception)
            {

            }
        }
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Only the top edge gets a 1-pixel line. The other sides have width 0.
                ControlPaint.DrawBorder(
               e.Graphics,
               this.ClientRectangle,
                ColorTranslator.FromHtml("#bbbbbb"),
                0,
               ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"),
                1,
     ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"),
                0,
               ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"),
                0,
               ButtonBorderStyle.Solid
               );
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #endregion

        /// <summary>
        /// For an occupied table the count box is disabled and pre-filled, so this path returns the
        /// table's existing count with type 3.
        /// </summary>
        private void btnOkOrder_Click(object sender, EventArgs e)
        {
            string strNum = txtNum.Text.Trim();
            string strRemark = txtRemark.Text.Trim();
            if (string.IsNullOrEmpty(strNum)||DataParse.GetInt(strNum) < 0)
            {
                DrasaRiaMessageBox.ShowMsg("请填写就餐人数!");
                txtNum.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            // Same validation as btnOK_Click, but this button yields type 1 or 3 instead of 0 or
            // 2.
            if (string.Compare(TableStatusType.EmptyTable.ToString(), strType, true) == 0)
            {
                // This rereads the text boxes instead of using strNum and strRemark, which hold
                // the same trimmed values.
                this.ReturnNum = DataParse.GetInt(txtNum.Text.Trim());
                this.ReturnRemark = txtRemark.Text.Trim();
                this.ReturnType = "1";
                this.DialogResult = DialogResult.OK;
            }
            else if (string.Compare(TableStatusType.AlreadyTable.ToString(), strType, true) == 0)
            {//已点单 换台
                this.ReturnNum = DataParse.GetInt(txtNum.Text.Trim());
                this.ReturnRemark = txtRemark.Text.Trim();
                this.ReturnType = "3";
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// F1 and F2 go through PerformClick, so they pass the same validation and DialogResult
        /// handling as a mouse click.
        /// </summary>
        private void FrmTableMsgBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // Enter reaches btnOK as the form's AcceptButton. KeyPreview lets these keys work
                // whichever control has focus.
                btnOkOrder.PerformClick();
            }
            else if (e.KeyCode == Keys.F2)
            {
                // PerformClick does nothing on a hidden button, so F2 has no effect for an empty
                // table.
                BtnClear.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Closing without a result makes the modal dialog return Cancel.
                this.Close();
            }
        }

        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through, so the number box never receives a minus sign
            // or letters as keystrokes.
            if (!(e.KeyChar == '\b' || Char.IsDigit(e.KeyChar)))
            {
                // Marking the key handled drops it before it reaches the text box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// If strType matches neither status, the designer state stays: both boxes enabled,
        /// open-table captions shown and the clear button visible.
        /// </summary>
        private void FrmTableMsgBox_Load(object sender, EventArgs e)
        {
            if (string.Compare(TableStatusType.EmptyTable.ToString(), strType, true) == 0)
            {
                this.txtNum.Enabled = true;
                this.txtRemark.Enabled = true;
                this.btnOK.Text = "开台Enter";
                this.btnOkOrder.Text = "开台并点单F1";
                this.BtnClear.Visible = false;
            }
            else if (string.Compare(TableStatusType.AlreadyTable.ToString(), strType, true) == 0)
            {
                // An occupied table shows its current count and note read-only, so ReturnNum and
                // ReturnRemark echo tabelnum and tabelremark.
                this.txtNum.Text = tableNum.ToString();
                this.txtRemark.Text = tableRemark;
                this.txtNum.Enabled = false;
                this.txtRemark.Enabled = false;
                this.btnOK.Text = "点单Enter";
                this.btnOkOrder.Text = "换台F1";
                this.BtnClear.Visible = true;
            }
            // With strArea "A" and strTableNo "05" the title reads "A-05", replacing the
            // designer's default caption.
            string title = string.Format("{0}-{1}", this.strArea, this.strTableNo);
            lblTitle.Text = title;
            // This is subscribed in Load, so it happens once per form instance.
            NumKey1.KeyBoard += new UcNumKey.KeyBoardEventHandler(board_Click);
        }


        /// <summary>
        /// Tracks which text box last lost focus: 0 is txtNum, 1 is txtRemark. It starts at 0, so
        /// number-pad input goes to the diner count first.
        /// </summary>
        private int textFocu = 0; 
        /// <summary>
        /// After each number-pad key, focus goes back to the box the user was last in.
        /// </summary>
        void board_Click(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {


            // Nothing here uses e; the handler only moves focus, based on textFocu as last set by
            // a Validating handler.
            if (textFocu == 1)
            {
                txtRemark.Focus();
            }
            else
            {
                txtNum.Focus();
            }
        }

        private void PicCloseClick(object sender, EventArgs e)
        {
            // PicClose is a PictureBox with no DialogResult of its own, so the dialog ends with
            // Cancel, as with Escape.
            this.Close();
        }

        private void BtnClearClick(object sender, EventArgs e)
        {
            // Subscribers run while the dialog is still open. The dialog then closes with the No
            // result that BtnClear sets.
            if (DeleteTable != null)
            {
                // Subscribers get the click's EventArgs and this form as sender, not any table
                // data.
                DeleteTable(this, e);
            }
            // If a subscriber throws, this Close is not reached.
            this.Close();

        }

        /// <summary>
        /// Validating fires as focus leaves the box, and that leave is what records the target for
        /// the number pad.
        /// </summary>
        private void txtNum_Validating(object sender, CancelEventArgs e)
        {
            // Nothing sets e.Cancel, so validation never keeps focus in the box.
            textFocu = 0;  
        }

        private void txtRemark_Validating(object sender, CancelEventArgs e)
        {
            textFocu = 1;  
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Designer container released by Dispose; InitializeComponent here never assigns it, so it
        /// stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtMsg;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton BtnClear;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton btnOkOrder;
        private TextBoxWatermark.WatermarkTextBox txtNum;
        private TextBoxWatermark.WatermarkTextBox txtRemark;
        private DrasaRia.TControl.TButton tButton4;
        private DrasaRia.TControl.TButton tButton3;
        private DrasaRia.TControl.TButton tButton7;
        private DrasaRia.TControl.TButton tButton8;
        private System.Windows.Forms.PictureBox PicClose;
        private System.Windows.Forms.Panel PanelTitle;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Its KeyBoard event is wired in Load to board_Click, not here in InitializeComponent.
        /// </summary>
        private UcNumKey NumKey1;

        /// <summary>
        /// Disposes the designer container, then lets the base Form release its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, makes btnOK the AcceptButton so Enter triggers it,
        /// turns on KeyPreview and wires the form's Load, Shown, Paint and KeyDown handlers; the
        /// constructor must call it before touching any control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableMsgBox));
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOkOrder = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.BtnClear = new DrasaRia.TControl.TEscButton();
            this.txtNum = new TextBoxWatermark.WatermarkTextBox();
            this.txtRemark = new TextBoxWatermark.WatermarkTextBox();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.PicClose = new System.Windows.Forms.PictureBox();
            this.PanelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.NumKey1 = new UcNumKey();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicClose)).BeginInit();
            this.PanelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMsg
            // 
            this.txtMsg.BackColor = System.Drawing.Color.White;
            this.txtMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMsg.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.txtMsg.ForeColor = System.Drawing.Color.Black;
            this.txtMsg.Location = new System.Drawing.Point(4, 60);
            this.txtMsg.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ReadOnly = true;
            this.txtMsg.Size = new System.Drawing.Size(406, 275);
            this.txtMsg.TabIndex = 1;
            this.txtMsg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOkOrder);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.BtnClear);
            this.panel2.Location = new System.Drawing.Point(1, 342);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(728, 70);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // btnOkOrder
            // 
            this.btnOkOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnOkOrder.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnOkOrder.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnOkOrder.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnOkOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOkOrder.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOkOrder.ForeColor = System.Drawing.Color.Black;
            this.btnOkOrder.FunctionName = null;
            this.btnOkOrder.Location = new System.Drawing.Point(467, 11);
            this.btnOkOrder.Margin = new System.Windows.Forms.Padding(0);
            this.btnOkOrder.Name = "btnOkOrder";
            this.btnOkOrder.Size = new System.Drawing.Size(111, 50);
            this.btnOkOrder.TabIndex = 3;
            this.btnOkOrder.Text = "开台并点单F1";
            this.btnOkOrder.UseVisualStyleBackColor = false;
            this.btnOkOrder.Click += new System.EventHandler(this.btnOkOrder_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.Return;
            this.btnOK.Location = new System.Drawing.Point(590, 11);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "开台Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // BtnClear
            // 
            this.BtnClear.BackColor = System.Drawing.Color.Transparent;
            this.BtnClear.DialogResult = System.Windows.Forms.DialogResult.No;
            this.BtnClear.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowFrame;
            this.BtnClear.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.WindowFrame;
            this.BtnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClear.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnClear.ForeColor = System.Drawing.Color.Black;
            this.BtnClear.FunctionName = null;
            this.BtnClear.KeyCode = System.Windows.Forms.Keys.Escape;
            this.BtnClear.KeyCodeTwo = System.Windows.Forms.Keys.N;
            this.BtnClear.Location = new System.Drawing.Point(8, 11);
            this.BtnClear.Margin = new System.Windows.Forms.Padding(0);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(120, 50);
            this.BtnClear.TabIndex = 2;
            this.BtnClear.Text = "清台F2";
            this.BtnClear.UseVisualStyleBackColor = false;
            this.BtnClear.Click += new System.EventHandler(this.BtnClearClick);
            // 
            // txtNum
            // 
            this.txtNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNum.EmptyTextTip = null;
            this.txtNum.Font = new System.Drawing.Font("宋体", 14F);
            this.txtNum.Location = new System.Drawing.Point(118, 73);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(232, 22);
            this.txtNum.TabIndex = 7;
            this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            this.txtNum.Validating += new System.ComponentModel.CancelEventHandler(this.txtNum_Validating);
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.EmptyTextTip = null;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 14F);
            this.txtRemark.Location = new System.Drawing.Point(118, 129);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(268, 179);
            this.txtRemark.TabIndex = 8;
            this.txtRemark.Validating += new System.ComponentModel.CancelEventHandler(this.txtRemark_Validating);
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(104, 64);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(296, 40);
            this.tButton4.TabIndex = 285;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.ForeColor = System.Drawing.Color.Black;
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(14, 64);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(91, 40);
            this.tButton3.TabIndex = 284;
            this.tButton3.Text = "就餐人数:";
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(103, 120);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(297, 200);
            this.tButton7.TabIndex = 291;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton8.ForeColor = System.Drawing.Color.Black;
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(13, 120);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(91, 40);
            this.tButton8.TabIndex = 290;
            this.tButton8.Text = "备注:";
            this.tButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // PicClose
            // 
            this.PicClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicClose.BackColor = System.Drawing.Color.Transparent;
            this.PicClose.BackgroundImage = ResourceMain.MainClose;
            this.PicClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicClose.Location = new System.Drawing.Point(691, 7);
            this.PicClose.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.PicClose.Name = "PicClose";
            this.PicClose.Size = new System.Drawing.Size(30, 30);
            this.PicClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicClose.TabIndex = 293;
            this.PicClose.TabStop = false;
            this.PicClose.Click += new System.EventHandler(this.PicCloseClick);
            // 
            // PanelTitle
            // 
            this.PanelTitle.Controls.Add(this.lblTitle);
            this.PanelTitle.Controls.Add(this.PicClose);
            this.PanelTitle.Location = new System.Drawing.Point(1, 1);
            this.PanelTitle.Name = "PanelTitle";
            this.PanelTitle.Size = new System.Drawing.Size(728, 45);
            this.PanelTitle.TabIndex = 294;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("楷体", 20F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(162, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(128, 27);
            this.lblTitle.TabIndex = 294;
            this.lblTitle.Text = "温馨提示";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NumKey1
            // 
            this.NumKey1.BackColor = System.Drawing.Color.Transparent;
            this.NumKey1.Location = new System.Drawing.Point(416, 63);
            this.NumKey1.Name = "NumKey1";
            this.NumKey1.Size = new System.Drawing.Size(304, 257);
            this.NumKey1.TabIndex = 295;
            // 
            // FrmTableMsgBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(732, 415);
            this.Controls.Add(this.NumKey1);
            this.Controls.Add(this.PanelTitle);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.tButton7);
            this.Controls.Add(this.tButton8);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.tButton4);
            this.Controls.Add(this.tButton3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.txtMsg);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmTableMsgBox";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmTableMsgBox_Load);
            this.Shown += new System.EventHandler(this.FrmMsgBox_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmConfirmMsgBox_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTableMsgBox_KeyDown);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicClose)).EndInit();
            this.PanelTitle.ResumeLayout(false);
            this.PanelTitle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
