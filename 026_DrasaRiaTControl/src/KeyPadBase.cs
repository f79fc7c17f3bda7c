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
            // Mono's SendKeys takes in braces only key names and its own special characters ({1}, {.} throw).
            if (keys != null && keys.Length == 3 && keys[0] == '{' && "+^%~(){}[]".IndexOf(keys[1]) < 0)
                keys = keys.Substring(1, 1);
            if (string.IsNullOrEmpty(keys))
                return;
            if (Type.GetType("Mono.Runtime") == null)
            {
                SendKeys.Send(keys);
                return;
            }
            // Mono's SendKeys sends to the window X11 names active, which is none without a window manager (Xvfb): the keys were
            // lost. They go into this window's queue instead, where Mono hands each key to the focused control, as Windows does.
            const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static;
            typeof(SendKeys).GetMethod("Parse", hidden).Invoke(null, new object[] { keys });
            Queue parsed = (Queue)typeof(SendKeys).GetField("keys", hidden).GetValue(null);
            typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("SendInput", hidden).Invoke(null, new object[] { Handle, parsed });
            parsed.Clear();
        }

        /// <summary>按键后调用；value 为该键的按键序列（只触发事件的键为其文字）。</summary>
        protected abstract void OnKey(Button btn, string value);
    }
}
