using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 屏幕键盘事件的参数：M_Value 为所按的键。
    /// </summary>
    public class KeyValueEventArgs : EventArgs
    {
        public KeyValueEventArgs(string value)
        {
            M_Value = value;
        }

        public string M_Value { get; private set; }
    }

    /// <summary>
    /// 屏幕键盘的底座：按钮排在表格里，且不取得焦点，所以按键经 SendKeys 送到当前输入框；
    /// 每按一键调用 OnKey，由各键盘触发自己的事件。
    /// </summary>
    public abstract class KeyPadBase : UserControl
    {
        /// <summary>清空当前输入框的按键序列：选中全部后退格（Mono 把 {DEL} 送成小数点键）。</summary>
        public const string ClearKeys = "{HOME}+{END}{BACKSPACE}";

        protected readonly TableLayoutPanel Grid;

        private sealed class KeyButton : Button
        {
            public KeyButton()
            {
                SetStyle(ControlStyles.Selectable, false);
            }
        }

        protected KeyPadBase(int columns, int rows)
        {
            Grid = new TableLayoutPanel { Dock = DockStyle.Fill, Margin = new Padding(0), Padding = new Padding(1), BackColor = Color.Transparent };
            Grid.ColumnCount = columns;
            Grid.RowCount = rows;
            for (int i = 0; i < columns; i++) Grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / columns));
            for (int i = 0; i < rows; i++) Grid.RowStyles.Add(new RowStyle(SizeType.Percent, 100F / rows));
            Controls.Add(Grid);
        }

        /// <summary>放一个键：text 为显示文字，keys 为 SendKeys 序列（null 表示只触发事件）。</summary>
        protected Button AddKey(string text, string keys, int column, int row, int columnSpan = 1, int rowSpan = 1)
        {
            Button btn = new KeyButton
            {
                Text = text,
                Tag = keys,
                Dock = DockStyle.Fill,
                Margin = new Padding(2),
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.White,
                ForeColor = Color.FromArgb(51, 51, 51),
                Font = new Font("微软雅黑", 14F),
                Cursor = Cursors.Hand
            };
            btn.FlatAppearance.BorderColor = Color.FromArgb(223, 220, 220);
            btn.Click += (s, e) => Press(btn);
            Grid.Controls.Add(btn, column, row);
            Grid.SetColumnSpan(btn, columnSpan);
            Grid.SetRowSpan(btn, rowSpan);
            return btn;
        }

        /// <summary>一排字符键，从 column 列开始，每个字符一个键。</summary>
        protected void AddChars(string chars, int column, int row)
        {
            foreach (char c in chars)
                AddKey(c.ToString(), "{" + c + "}", column++, row);
        }

        private void Press(Button btn)
        {
            string keys = btn.Tag as string;
            SendText(keys);
            OnKey(btn, keys ?? btn.Text);
        }

        /// <summary>把按键序列送到当前输入框。</summary>
        protected virtual void SendText(string keys)
        {
            if (string.IsNullOrEmpty(keys))
                return;
            Send(this, keys);
        }

        /// <summary>把按键序列送到 target 所在窗体取得焦点的控件：Mono 下经 SendOnMono，Windows 上 SendKeys.Send。</summary>
        public static void Send(Control target, string keys)
        {
            if (!SendOnMono(target, keys))
                SendKeys.Send(keys);
        }

        /// <summary>
        /// Mono 下把 SendKeys 序列送到 target 所在窗体取得焦点的控件，返回 true；Windows 上什么也不做，返回 false，
        /// 由调用方照旧 SendKeys.Send / keybd_event。
        /// </summary>
        public static bool SendOnMono(Control target, string keys)
        {
            if (Type.GetType("Mono.Runtime") == null)
                return false;
            // Mono's SendKeys takes in braces only key names and its own special characters ({1}, {.} throw).
            if (keys.Length == 3 && keys[0] == '{' && "+^%~(){}[]".IndexOf(keys[1]) < 0)
                keys = keys.Substring(1, 1);
            // A name in braces that Mono's SendKeys lacks ({clear}, {(}) it throws on, and its own characters in braces ({%}) it takes
            // for Alt, Shift, Ctrl or Enter: such a key types nothing here (the Clear key types nothing on Windows either).
            if (keys[0] == '{' && keys.IndexOf('}') == keys.Length - 1 && (keys.Length == 3 || !((Hashtable)typeof(SendKeys).GetField("keywords", Hidden).GetValue(null)).Contains(keys.Substring(1, keys.Length - 2).ToUpper())))
                return true;
            typeof(SendKeys).GetMethod("Parse", Hidden).Invoke(null, new object[] { keys });
            return Deliver(target);
        }

        /// <summary>Mono 下把 keybd_event 的虚拟键码按它所指的键（按下再松开）送到 target 所在窗体取得焦点的控件；Windows 上返回 false。</summary>
        public static bool SendOnMono(Control target, Keys key)
        {
            if (Type.GetType("Mono.Runtime") == null)
                return false;
            // Mono takes a key code that no key of its own table has for the X key symbol of that number: the number pad's
            // keys would type other characters (Decimal, 110, an n). They go as the digit or point they name.
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9 || key == Keys.Decimal)
                return SendOnMono(target, key == Keys.Decimal ? "." : (key - Keys.NumPad0).ToString());
            typeof(SendKeys).GetMethod("AddVKey", Hidden, null, new[] { typeof(int), typeof(int) }, null).Invoke(null, new object[] { (int)key, 1 });
            return Deliver(target);
        }

        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static;

        // Mono's SendKeys sends to the window X11 names active, which is none without a window manager (Xvfb): the keys were
        // lost. They go into target's window queue instead, where Mono hands each key to the focused control, as Windows does.
        private static bool Deliver(Control target)
        {
            Queue parsed = (Queue)typeof(SendKeys).GetField("keys", Hidden).GetValue(null);
            typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", Hidden).Invoke(null, new object[] { target.Handle, parsed });
            parsed.Clear();
            return true;
        }

        /// <summary>按键后调用；value 为该键的按键序列（只触发事件的键为其文字）。</summary>
        protected abstract void OnKey(Button btn, string value);
    }
}
