/*
 * A 13-column, 5-row KeyPadBase grid whose key presses all arrive at OnKey. SendText is overridden
 * to do nothing, so no keystrokes are injected and text lands only in the embedded txtSearch.
 * OnKey matches the pressed button by reference. Function keys each raise their own event, while
 * character, clear and backspace keys edit txtSearch, move the caret to the end and raise
 * barkeyboard. Every event carries the button's Text as it was before the press changed anything,
 * so btnSwitch handlers get the label from before the toggle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 条码秤键盘：上方 txtSearch 输入框，下方字符键与功能键。字符键写入 txtSearch 后触发 barkeyboard；
    /// 功能键各触发自己的事件（btnSwitch 先在“开启PLU”“关闭PLU”间切换文字）；
    /// 凑整、计重、连续打印三个键悬停时触发 mouseHover 事件。
    /// </summary>
    public class UCBarcodekeyboard : KeyPadBase
    {
        /// <summary>
        /// Event args carrying a button's label, passed unchanged to KeyValueEventArgs.
        /// </summary>
        public class BarcodeKeyboardEventHandlears : KeyValueEventArgs
        {
            public BarcodeKeyboardEventHandlears(string value) : base(value)
            {
            }
        }

        public delegate void BarcodeKeyboardEventHandler(object sender, BarcodeKeyboardEventHandlears e);

        public event BarcodeKeyboardEventHandler barkeyboard;
        public event BarcodeKeyboardEventHandler bareyboardSwitch;
        public event BarcodeKeyboardEventHandler bareyboardClose;
        public event BarcodeKeyboardEventHandler bareyboardPrint;
        public event BarcodeKeyboardEventHandler bareyboardLeftItem;
        public event BarcodeKeyboardEventHandler bareyboardRigthItem;
        public event BarcodeKeyboardEventHandler bareyboardConfirm;
        public event BarcodeKeyboardEventHandler bareyboardRecognize;
        public event BarcodeKeyboardEventHandler bareyboardKeyPrint;
        public event BarcodeKeyboardEventHandler bareyboardWeightZCount;
        public event BarcodeKeyboardEventHandler bareyboardMorePrint;
        public event BarcodeKeyboardEventHandler mouseHoverMorePrint;
        public event BarcodeKeyboardEventHandler mouseHoverKeyPrint;
        public event BarcodeKeyboardEventHandler mouseHoverWeightZCount;

        public TextBox txtSearch;
        public Button btnSwitch;
        public Button btnKeyPrint;
        public Button btnWeightZCount;
        public Button btnMorePrint;
        public Button btnRecognize;
        private Button btnBack;
        private Button btnClear;
        private Button btnPrint;
        private Button btnClose;
        private Button btnLeftItem;
        private Button btnRightItem;
        private Button btnConfirm;

        /// <summary>
        /// Cells are given as column then row. Each row fills all 13 columns. For example, row 4
        /// holds seven letters in columns 0–6, three single keys in 7–9 and 开启连续打印 spanning 10–12.
        /// </summary>
        public UCBarcodekeyboard() : base(13, 5)
        {
            BackColor = Color.Black;
            txtSearch = new TextBox { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 20F), Margin = new Padding(2, 6, 2, 2) };
            // The search box spans the first 8 columns of row 0, leaving columns 8–12 for ←, 清空,
            // 上一个, 下一个 and 关闭.
            Grid.Controls.Add(txtSearch, 0, 0);
            Grid.SetColumnSpan(txtSearch, 8);
            btnBack = AddKey("←", null, 8, 0);
            btnClear = AddKey("清空", null, 9, 0);
            btnLeftItem = AddKey("上一个", null, 10, 0);
            btnRightItem = AddKey("下一个", null, 11, 0);
            btnClose = AddKey("关闭", null, 12, 0);
            AddChars("1234567890", 0, 1);
            btnSwitch = AddKey("开启PLU", null, 10, 1, 3);
            AddChars("QWERTYUIOP", 0, 2);
            btnKeyPrint = AddKey("凑整", null, 10, 2, 3);
            AddChars("ASDFGHJKL.", 0, 3);
            btnWeightZCount = AddKey("计重模式", null, 10, 3, 3);
            AddChars("ZXCVBNM", 0, 4);
            btnRecognize = AddKey("手动识别", null, 7, 4);
            btnConfirm = AddKey("训练", null, 8, 4);
            btnPrint = AddKey("打印", null, 9, 4);
            btnMorePrint = AddKey("开启连续打印", null, 10, 4, 3);
            // Only labels longer than one character get the 12pt font. Single-character keys,
            // including ← and every letter and digit, keep the base font.
            foreach (Control c in Grid.Controls)
                if (c is Button && c.Text.Length > 1) c.Font = new Font("微软雅黑", 12F);
            // Hover events read the button's Text when they fire, so after the label changes the
            // handler receives the new label.
            btnMorePrint.MouseHover += (s, e) => mouseHoverMorePrint?.Invoke(this, new BarcodeKeyboardEventHandlears(btnMorePrint.Text));
            btnKeyPrint.MouseHover += (s, e) => mouseHoverKeyPrint?.Invoke(this, new BarcodeKeyboardEventHandlears(btnKeyPrint.Text));
            btnWeightZCount.MouseHover += (s, e) => mouseHoverWeightZCount?.Invoke(this, new BarcodeKeyboardEventHandlears(btnWeightZCount.Text));
            Size = new Size(1292, 346);
        }

        /// <summary>字符键直接写入 txtSearch，不经焦点。</summary>
        protected override void SendText(string keys)
        {
        }

        /// <summary>
        /// The value argument is not used; every event carries btn.Text.
        /// </summary>
        protected override void OnKey(Button btn, string value)
        {
            // The args are built before the switch toggles, so bareyboardSwitch receives the old
            // label.
            BarcodeKeyboardEventHandlears e = new BarcodeKeyboardEventHandlears(btn.Text);
            BarcodeKeyboardEventHandler handler;
            if (btn == btnSwitch)
            {
                // "开启PLU" becomes "关闭PLU"; any other text, including "关闭PLU", becomes "开启PLU".
                btnSwitch.Text = btnSwitch.Text == "开启PLU" ? "关闭PLU" : "开启PLU";
                handler = bareyboardSwitch;
            }
            else if (btn == btnClose) handler = bareyboardClose;
            else if (btn == btnPrint) handler = bareyboardPrint;
            else if (btn == btnLeftItem) handler = bareyboardLeftItem;
            else if (btn == btnRightItem) handler = bareyboardRigthItem;
            else if (btn == btnConfirm) handler = bareyboardConfirm;
            else if (btn == btnRecognize) handler = bareyboardRecognize;
            else if (btn == btnKeyPrint) handler = bareyboardKeyPrint;
            else if (btn == btnWeightZCount) handler = bareyboardWeightZCount;
            else if (btn == btnMorePrint) handler = bareyboardMorePrint;
            else
            {
                // Clear, backspace and character keys all edit txtSearch and then raise
                // barkeyboard.
                if (btn == btnClear)
                    txtSearch.Text = string.Empty;
                else if (btn == btnBack)
                {
                    // Backspace on an empty box changes nothing, but barkeyboard still fires.
                    if (txtSearch.Text.Length > 0) txtSearch.Text = txtSearch.Text.Substring(0, txtSearch.Text.Length - 1);
                }
                else
                    txtSearch.Text += btn.Text;
                // Assigning Text moves the caret to the start, so this puts it back after the last
                // character.
                txtSearch.SelectionStart = txtSearch.Text.Length;
                handler = barkeyboard;
            }
            // With no subscriber for the chosen event, the press only updates the text or label.
            handler?.Invoke(this, e);
        }
    }
}
