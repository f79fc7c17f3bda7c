/*
 * A number pad of designer-placed buttons. On Load, each direct Button child is made
 * non-selectable and routed to one click handler. That handler reads the button's AccessibleName:
 * numeric names become a keystroke through KeyPadBase.SendOnMono, or keybd_event when that returns
 * false, and other names go through KeyPadBase.Send in braces. KeyBoard then fires for each button
 * that has a Tag, followed by KeyBoardClear for "clear" or KeyBoardOk for "13". A Resize handler
 * rescales the children in proportion to the last laid-out size, starting from the 550x396
 * designer layout.
 */
namespace DrasaRia.MainMenu
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class UcNumKeyOther : UserControl
    {
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        /// <summary>
        /// Each event starts with an empty handler, so it can be invoked without a null check.
        /// </summary>
        public event KeyBoardEventHandler KeyBoard = delegate { };
        public event KeyBoardEventHandler KeyBoardClear = delegate { };
        public event KeyBoardEventHandler KeyBoardOk = delegate { };

        private IContainer components;
        private DrasaRia.TControl.TButton btnDel;
        private DrasaRia.TControl.TButton btnNumDot;
        private DrasaRia.TControl.TButton btnNum0;
        private DrasaRia.TControl.TButton btnNum9;
        private DrasaRia.TControl.TButton btnNum8;
        private DrasaRia.TControl.TButton btnNum7;
        private DrasaRia.TControl.TButton btnNum6;
        private DrasaRia.TControl.TButton btnNum5;
        private DrasaRia.TControl.TButton btnNum4;
        private DrasaRia.TControl.TButton btnNum3;
        private DrasaRia.TControl.TButton btnNum2;
        private DrasaRia.TControl.TButton btnNum1;
        private Button btnClear;
        private DrasaRia.TControl.TButton btnOK;

        public UcNumKeyOther()
        {
            InitializeComponent();
            // laidOut is taken after InitializeComponent, so it starts at 550x396. Resize is
            // subscribed afterwards, so the designer's own size assignment does not trigger
            // scaling.
            laidOut = Size;
            Resize += UcNumKeyOther_Resize;
        }

        /// <summary>The size the keys are laid out for.</summary>
        private Size laidOut;

        /// <summary>
        /// The keys follow the pad's size: they are laid out for 550x396, and the screens give the pad less room (新增会员
        /// 414x256, 券/礼包购买 its column), where the last keys (0, ., 删除, 清除, 确认) lay outside it.
        /// </summary>
        private void UcNumKeyOther_Resize(object sender, EventArgs e)
        {
            // Scaling to zero would also make laidOut zero, and the next resize would divide by
            // it.
            if (Width == 0 || Height == 0)
                return;
            foreach (Control c in Controls)
                c.Scale(new SizeF((float)Width / laidOut.Width, (float)Height / laidOut.Height));
            laidOut = Size;
        }

        private void ClickDigit_Click(object sender, EventArgs e)
        {
            string key = string.Empty;
            Button button = (Button)sender;
            if (button != null)
            {
                if (button.Tag == null) return;
                // AccessibleName, not Tag or Text, decides the key sent. A button without a Tag is
                // ignored even if it has a name.
                key = button.AccessibleName == null ? string.Empty : button.AccessibleName.ToString();
                // A numeric name must also fit in a byte for byte.Parse below; "110" fits, while a
                // name such as "300" passes IsNumber but makes byte.Parse throw.
                if (IsNumber(key))
                {
                    // Numeric names are virtual-key codes for keybd_event. The key is pressed and
                    // then released (flag 2), so the focused field gets one whole keystroke.
                    if (!DrasaRia.TControl.KeyPadBase.SendOnMono(this, (Keys)byte.Parse(key)))
                    {
                        keybd_event(byte.Parse(key), 0, 0, 0);
                        keybd_event(byte.Parse(key), 0, 2, 0);
                    }
                    if (key == "96")
                        DrasaRia.TControl.KeyPadBase.Send(this, "{0}");
                }
                else
                {
                    // Any non-numeric name, such as "clear", goes to SendKeys wrapped in braces.
                    DrasaRia.TControl.KeyPadBase.Send(this, "{" + key + "}");
                }
                var args = new KeyBoardEventEventArgs(key);
                // KeyBoard fires for every key, before the clear or OK events, and its argument
                // carries the AccessibleName.
                KeyBoard(this, args);
                if (key == "clear")
                {
                    // KeyBoardClear and KeyBoardOk receive a null sender and null args, so
                    // handlers must not read them.
                    // The Clear key sent above types nothing: 清除 empties the focused box here.
                    DrasaRia.TControl.KeyPadBase.Send(this, DrasaRia.TControl.KeyPadBase.ClearKeys);
                    KeyBoardClear(null, null);
                }

                // btnOK's AccessibleName is "13", so it has already gone through the numeric
                // branch above before KeyBoardOk fires.
                if (key == "13")
                {
                    KeyBoardOk(null, null);
                }
            }
        }

        /// <summary>
        /// True for anything int.TryParse accepts, such as "110", and false for null, "" or
        /// "clear".
        /// </summary>
        private bool IsNumber(string Otext)
        {
            try
            {
                int i = 0;
                return int.TryParse(Otext, out i);
            }
            catch
            {
                return false;
            }
        }

        private void UcNumKeyOther_Load(object sender, EventArgs e)
        {
            // Subscribe to events
            foreach (Control c in Controls)
            {
                // Only Button controls that are direct children when Load runs get this handler.
                // Buttons added later are not wired.
                if (c is Button)
                {
                    // The keys take no focus, so what they send reaches the box the user was typing in.
                    typeof(Control).GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { ControlStyles.Selectable, false });
                    ((Button)c).Click += new EventHandler(ClickDigit_Click);
                }
            }

            // 删除 is an image-only key with no Text, so the balloon tooltip gives its label.
            ToolTip tooltip = new ToolTip();
            tooltip.IsBalloon = true;
            tooltip.SetToolTip(this.btnDel, "删除");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each button needs a non-null Tag for its click to act, and its AccessibleName chooses
        /// what is sent. Locations and sizes describe the 550x396 layout that UcNumKeyOther_Resize
        /// scales from, and AutoScaleMode.None leaves that scaling to the handler alone.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClear = new Button();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnDel = new DrasaRia.TControl.TButton();
            this.btnNumDot = new DrasaRia.TControl.TButton();
            this.btnNum0 = new DrasaRia.TControl.TButton();
            this.btnNum9 = new DrasaRia.TControl.TButton();
            this.btnNum8 = new DrasaRia.TControl.TButton();
            this.btnNum7 = new DrasaRia.TControl.TButton();
            this.btnNum6 = new DrasaRia.TControl.TButton();
            this.btnNum5 = new DrasaRia.TControl.TButton();
            this.btnNum4 = new DrasaRia.TControl.TButton();
            this.btnNum3 = new DrasaRia.TControl.TButton();
            this.btnNum2 = new DrasaRia.TControl.TButton();
            this.btnNum1 = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.AccessibleName = "clear";
            this.btnClear.BackColor = Color.FromArgb(0, 153, 203);
            this.btnClear.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("黑体", 26.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(412, -1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(138, 100);
            this.btnClear.TabIndex = 317;
            this.btnClear.Tag = "clear";
            this.btnClear.Text = "清除";
            this.btnClear.UseVisualStyleBackColor = false;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "13";
            this.btnOK.BackColor = Color.FromArgb(249, 62, 97);
            this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("黑体", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new Point(412, 99);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(138, 297);
            this.btnOK.TabIndex = 318;
            this.btnOK.Tag = "ENTER";
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnDel
            // 
            this.btnDel.AccessibleName = "8";
            this.btnDel.BackColor = Color.FromArgb(245, 247, 250);
            this.btnDel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDel.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnDel.FlatStyle = FlatStyle.Flat;
            this.btnDel.Font = new Font("黑体", 26.25F, FontStyle.Bold);
            this.btnDel.ForeColor = SystemColors.ControlText;
            this.btnDel.FunctionName = null;
            this.btnDel.Image = DrasaRia.TControl.Properties.Resources.cust_del;
            this.btnDel.Location = new Point(274, 296);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(138, 100);
            this.btnDel.TabIndex = 38;
            this.btnDel.Tag = "Del";
            this.btnDel.UseVisualStyleBackColor = false;
            // 
            // btnNumDot
            // 
            this.btnNumDot.AccessibleName = "110";
            this.btnNumDot.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNumDot.BackgroundImageLayout = ImageLayout.Center;
            this.btnNumDot.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNumDot.FlatStyle = FlatStyle.Flat;
            this.btnNumDot.Font = new Font("黑体", 18F, FontStyle.Bold);
            this.btnNumDot.ForeColor = SystemColors.ControlText;
            this.btnNumDot.FunctionName = null;
            this.btnNumDot.Image = DrasaRia.TControl.Properties.Resources.cust_dor;
            this.btnNumDot.Location = new Point(137, 296);
            this.btnNumDot.Name = "btnNumDot";
            this.btnNumDot.Size = new Size(138, 100);
            this.btnNumDot.TabIndex = 37;
            this.btnNumDot.Tag = ".";
            this.btnNumDot.UseVisualStyleBackColor = false;
            // 
            // btnNum0
            // 
            this.btnNum0.AccessibleName = "48";
            this.btnNum0.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNum0.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNum0.FlatStyle = FlatStyle.Flat;
            this.btnNum0.Font = new Font("黑体", 26.25F, FontStyle.Bold);
            this.btnNum0.ForeColor = SystemColors.ControlText;
            this.btnNum0.FunctionName = null;
            this.btnNum0.Location = new Point(0, 296);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new Size(138, 100);
            this.btnNum0.TabIndex = 36;
            this.btnNum0.Tag = "0";
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = false;
            // 
            // btnNum9
            // 
            this.btnNum9.AccessibleName = "57";
            this.btnNum9.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNum9.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNum9.FlatStyle = FlatStyle.Flat;
            this.btnNum9.Font = new Font("黑体", 26.25F, FontStyle.Bold);
            this.btnNum9.ForeColor = SystemColors.ControlText;
            this.btnNum9.FunctionName = null;
            this.btnNum9.Location = new Point(274, -1);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new Size(138, 100);
            this.btnNum9.TabIndex = 35;
            this.btnNum9.Tag = "9";
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = false;
            // 
            // btnNum8
            // 
            this.btnNum8.AccessibleName = "56";
            this.btnNum8.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNum8.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNum8.FlatStyle = FlatStyle.Flat;
            this.btnNum8.Font = new Font("黑体", 26.25F, FontStyle.Bold);
            this.btnNum8.ForeColor = SystemColors.ControlText;
            this.btnNum8.FunctionName = null;
            this.btnNum8.Location = new Point(137, -1);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new Size(138, 100);
            this.btnNum8.TabIndex = 34;
            this.btnNum8.Tag = "8";
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = false;
            // 
            // btnNum7
            // 
            this.btnNum7.AccessibleName = "55";
            this.btnNum7.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNum7.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNum7.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNum7.FlatStyle = FlatStyle.Flat;
            this.btnNum7.Font = new Font("Microsoft Sans Serif", 25F, FontStyle.Bold);
            this.btnNum7.ForeColor = SystemColors.ControlText;
            this.btnNum7.FunctionName = null;
            this.btnNum7.Location = new Point(0, -1);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new Size(138, 100);
            this.btnNum7.TabIndex = 33;
            this.btnNum7.Tag = "7";
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = false;
            // 
            // btnNum6
            // 
            this.btnNum6.AccessibleName = "54";
            this.btnNum6.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNum6.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNum6.FlatStyle = FlatStyle.Flat;
            this.btnNum6.Font = new Font("黑体", 26.25F, FontStyle.Bold);
            this.btnNum6.ForeColor = SystemColors.ControlText;
            this.btnNum6.FunctionName = null;
            this.btnNum6.Location = new Point(274, 98);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new Size(138, 100);
            this.btnNum6.TabIndex = 32;
            this.btnNum6.Tag = "6";
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = false;
            // 
            // btnNum5
            // 
            this.btnNum5.AccessibleName = "53";
            this.btnNum5.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNum5.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNum5.FlatStyle = FlatStyle.Flat;
            this.btnNum5.Font = new Font("黑体", 26.25F, FontStyle.Bold);
            this.btnNum5.ForeColor = SystemColors.ControlText;
            this.btnNum5.FunctionName = null;
            this.btnNum5.Location = new Point(137, 98);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new Size(138, 100);
            this.btnNum5.TabIndex = 31;
            this.btnNum5.Tag = "5";
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = false;
            // 
            // btnNum4
            // 
            this.btnNum4.AccessibleName = "52";
            this.btnNum4.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNum4.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNum4.FlatStyle = FlatStyle.Flat;
            this.btnNum4.Font = new Font("黑体", 26.25F, FontStyle.Bold);
            this.btnNum4.ForeColor = SystemColors.ControlText;
            this.btnNum4.FunctionName = null;
            this.btnNum4.Location = new Point(0, 98);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new Size(138, 100);
            this.btnNum4.TabIndex = 30;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = false;
            // 
            // btnNum3
            // 
            this.btnNum3.AccessibleName = "51";
            this.btnNum3.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNum3.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNum3.FlatStyle = FlatStyle.Flat;
            this.btnNum3.Font = new Font("黑体", 26.25F, FontStyle.Bold);
            this.btnNum3.ForeColor = SystemColors.ControlText;
            this.btnNum3.FunctionName = null;
            this.btnNum3.Location = new Point(274, 197);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new Size(138, 100);
            this.btnNum3.TabIndex = 29;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = false;
            // 
            // btnNum2
            // 
            this.btnNum2.AccessibleName = "50";
            this.btnNum2.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNum2.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNum2.FlatStyle = FlatStyle.Flat;
            this.btnNum2.Font = new Font("黑体", 26.25F, FontStyle.Bold);
            this.btnNum2.ForeColor = SystemColors.ControlText;
            this.btnNum2.FunctionName = null;
            this.btnNum2.Location = new Point(137, 197);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new Size(138, 100);
            this.btnNum2.TabIndex = 28;
            this.btnNum2.Tag = "2";
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = false;
            // 
            // btnNum1
            // 
            this.btnNum1.AccessibleName = "49";
            this.btnNum1.BackColor = Color.FromArgb(245, 247, 250);
            this.btnNum1.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            this.btnNum1.FlatStyle = FlatStyle.Flat;
            this.btnNum1.Font = new Font("黑体", 26.25F, FontStyle.Bold);
            this.btnNum1.ForeColor = SystemColors.ControlText;
            this.btnNum1.FunctionName = null;
            this.btnNum1.Location = new Point(0, 197);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new Size(138, 100);
            this.btnNum1.TabIndex = 27;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = false;
            // 
            // UcNumKeyOther
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.DarkGray;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnNumDot);
            this.Controls.Add(this.btnNum0);
            this.Controls.Add(this.btnNum9);
            this.Controls.Add(this.btnNum8);
            this.Controls.Add(this.btnNum7);
            this.Controls.Add(this.btnNum6);
            this.Controls.Add(this.btnNum5);
            this.Controls.Add(this.btnNum4);
            this.Controls.Add(this.btnNum3);
            this.Controls.Add(this.btnNum2);
            this.Controls.Add(this.btnNum1);
            this.Name = "UcNumKeyOther";
            this.Size = new Size(550, 396);
            this.Load += new EventHandler(this.UcNumKeyOther_Load);
            this.ResumeLayout(false);
        }

        #region Code

        /// <summary>
        /// Nested args for this pad's events. Its value is the pressed button's AccessibleName,
        /// read back through M_Value. It is a separate type from UcNumKey.KeyBoardEventEventArgs.
        /// </summary>
        public class KeyBoardEventEventArgs : EventArgs
        {
            public KeyBoardEventEventArgs(String value)
            {
                m_Value = value;
            }

            public String M_Value
            {
                get { return m_Value; }
            }

            private String m_Value;
        }

        /// <summary>
        /// The signature shared by KeyBoard, KeyBoardClear and KeyBoardOk; the last two are raised
        /// with null for both arguments.
        /// </summary>
        public delegate void KeyBoardEventHandler(object sender, KeyBoardEventEventArgs e);

        #endregion Code
    }
}
