/*
 * A 4x4 KeyPadBase number pad. Every key press reaches OnKey, which raises KeyBoard with that
 * key's send value. The protected (columns, rows) constructor lets UcRowNumKey reuse the event and
 * base wiring with its own grid, skipping this layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 数字键盘（7-9 ←/4-6 清空/1-3 确定/0 .）：按键送到当前输入框后触发 KeyBoard。
    /// NumDot 为小数点键，窗体可按商品类型停用它。
    /// </summary>
    public class UcNumKey : KeyPadBase
    {
        public class KeyBoardEventEventArgs : KeyValueEventArgs
        {
            public KeyBoardEventEventArgs(string value) : base(value)
            {
            }
        }

        public delegate void KeyBoardEventHandler(object sender, KeyBoardEventEventArgs e);

        public event KeyBoardEventHandler KeyBoard;

        /// <summary>小数点键。</summary>
        public Button NumDot { get; private set; }

        public UcNumKey() : this(4, 4)
        {
            AddChars("789", 0, 0);
            AddKey("←", "{BACKSPACE}", 3, 0);
            AddChars("456", 0, 1);
            AddKey("清空", ClearKeys, 3, 1);
            AddChars("123", 0, 2);
            // 确定 spans rows 2–3 in column 3, and 0 spans columns 0–1 of row 3, so the grid is
            // filled exactly.
            AddKey("确定", "{ENTER}", 3, 2, 1, 2);
            AddKey("0", "{0}", 0, 3, 2);
            NumDot = AddKey(".", "{.}", 2, 3);
            Size = new Size(334, 257);
        }

        protected UcNumKey(int columns, int rows) : base(columns, rows)
        {
        }

        protected override void OnKey(Button btn, string value)
        {
            // The value is passed as the key was added, e.g. "{BACKSPACE}" for ← or "{.}" for the
            // dot.
            KeyBoard?.Invoke(this, new KeyBoardEventEventArgs(value));
        }
    }

    /// <summary>
    /// 单行数字键盘（1-9 0 . ← 清空），用于券号等输入。
    /// </summary>
    public class UcRowNumKey : UcNumKey
    {
        /// <summary>
        /// The dot here comes from AddChars, so NumDot is never set and stays null on a
        /// UcRowNumKey.
        /// </summary>
        public UcRowNumKey() : base(13, 1)
        {
            // 11 characters fill columns 0–10, then ← takes 11 and 清空 takes 12, matching the 13
            // columns.
            AddChars("1234567890.", 0, 0);
            AddKey("←", "{BACKSPACE}", 11, 0);
            AddKey("清空", ClearKeys, 12, 0);
            Size = new Size(888, 64);
        }
    }
}
