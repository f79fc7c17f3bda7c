/*
 * A 10-column, 5-row KeyPadBase keyboard. Its character, backspace and space keys carry a send
 * value, while 清空, 中/英 and 收起 are added without one. OnKey routes by button reference: the three
 * special keys run their own action, and every other key raises keyboardOther with its value.
 * SwitchInput cycles the system input language.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 查询用全键盘（数字、字母、空格、退格）：字符键送到当前输入框后触发 keyboardOther；
    /// “清空”触发 keyboardClear，“收起”触发 keyboardPutaway；“中/英”切换输入法（SwitchInput）。
    /// </summary>
    public class UCOtherkeyboard : KeyPadBase
    {
        public class OtherKeyboardEventHandlears : KeyValueEventArgs
        {
            public OtherKeyboardEventHandlears(string value) : base(value)
            {
            }
        }

        public delegate void OtherKeyboardEventHandler(object sender, OtherKeyboardEventHandlears e);

        public event OtherKeyboardEventHandler keyboardOther;
        public event OtherKeyboardEventHandler keyboardClear;
        public event OtherKeyboardEventHandler keyboardPutaway;

        private Button btnClear;
        private Button btnPutaway;
        private Button btnSwitch;

        public UCOtherkeyboard() : base(10, 5)
        {
            BackColor = Color.Black;
            AddChars("1234567890", 0, 0);
            AddChars("QWERTYUIOP", 0, 1);
            AddChars("ASDFGHJKL", 0, 2);
            AddKey("←", "{BACKSPACE}", 9, 2);
            AddChars("ZXCVBNM", 0, 3);
            btnClear = AddKey("清空", null, 7, 3, 3);
            btnSwitch = AddKey("中/英", null, 0, 4, 2);
            AddKey("空格", " ", 2, 4, 6);
            btnPutaway = AddKey("收起", null, 8, 4, 2);
            Size = new Size(800, 276);
        }

        /// <summary>切换到下一个已安装的输入法，最后一个之后回到第一个。</summary>
        public void SwitchInput()
        {
            // Any exception while reading or setting input languages leaves the current language
            // unchanged.
            try
            {
                List<InputLanguage> languages = InputLanguage.InstalledInputLanguages.Cast<InputLanguage>().ToList();
                // With fewer than two languages installed there is nothing to switch to.
                if (languages.Count < 2) return;
                // The current language is found by LayoutName, ignoring case; if none matches,
                // nothing changes. With three languages and the current one at index 2, (2 + 1) %
                // 3 selects index 0.
                int index = languages.FindIndex(p => string.Compare(p.LayoutName, InputLanguage.CurrentInputLanguage.LayoutName, true) == 0);
                if (index < 0) return;
                InputLanguage.CurrentInputLanguage = languages[(index + 1) % languages.Count];
            }
            catch
            {
            }
        }

        protected override void OnKey(Button btn, string value)
        {
            OtherKeyboardEventHandlears e = new OtherKeyboardEventHandlears(value);
            // 中/英 raises no event; it only calls SwitchInput.
            if (btn == btnClear)
                keyboardClear?.Invoke(this, e);
            else if (btn == btnPutaway)
                keyboardPutaway?.Invoke(this, e);
            else if (btn == btnSwitch)
                SwitchInput();
            else
                keyboardOther?.Invoke(this, e);
        }
    }
}
