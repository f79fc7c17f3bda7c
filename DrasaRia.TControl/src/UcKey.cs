using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 小数字键盘（7-9/4-6/1-3/0 . ←）：按键送到当前输入框后触发 keyboard，参数带按键值。
    /// </summary>
    public class UcKey : KeyPadBase
    {
        public delegate void KeyboardEventHandler(object sender, KeyboardEventHandlears e);

        public class KeyboardEventHandlears : KeyValueEventArgs
        {
            public KeyboardEventHandlears(string value) : base(value)
            {
            }
        }

        public event KeyboardEventHandler keyboard;

        public UcKey() : this(3, 4)
        {
            AddChars("789", 0, 0);
            AddChars("456", 0, 1);
            AddChars("123", 0, 2);
            AddKey("0", "{0}", 0, 3);
            AddKey(".", "{.}", 1, 3);
            AddKey("←", "{BACKSPACE}", 2, 3);
            Size = new Size(204, 199);
        }

        protected UcKey(int columns, int rows) : base(columns, rows)
        {
        }

        protected override void OnKey(Button btn, string value)
        {
            keyboard?.Invoke(this, new KeyboardEventHandlears(value));
        }
    }

    /// <summary>
    /// 充值数字键盘：在 UcKey 基础上加“清空”“确定”“00”键。
    /// </summary>
    public class UcNumsKey : UcKey
    {
        public UcNumsKey() : base(4, 4)
        {
            AddChars("789", 0, 0);
            AddKey("←", "{BACKSPACE}", 3, 0);
            AddChars("456", 0, 1);
            AddKey("清空", ClearKeys, 3, 1);
            AddChars("123", 0, 2);
            AddKey("确定", "{ENTER}", 3, 2, 1, 2);
            AddKey("00", "00", 0, 3);
            AddKey("0", "{0}", 1, 3);
            AddKey(".", "{.}", 2, 3);
            Size = new Size(329, 221);
        }
    }

    /// <summary>
    /// 横排数字键盘：CustomEnter 时“确定”键跳到下一个输入框；UseCustomEvent 时按键直接写入当前输入框，
    /// 不模拟按键。
    /// </summary>
    public class UCKeyNum : KeyPadBase
    {
        public UCKeyNum() : base(5, 4)
        {
            AddChars("123", 0, 0);
            AddKey("←", "{BACKSPACE}", 3, 0, 2);
            AddChars("456", 0, 1);
            AddKey("清空", ClearKeys, 3, 1, 2);
            AddChars("789", 0, 2);
            AddKey("确定", "{ENTER}", 3, 2, 2, 2);
            AddKey(".", "{.}", 0, 3);
            AddKey("0", "{0}", 1, 3);
            AddKey("00", "00", 2, 3);
            Size = new Size(662, 218);
        }

        [DefaultValue(false)]
        public bool CustomEnter { get; set; }

        [DefaultValue(false)]
        public bool UseCustomEvent { get; set; }

        protected override void SendText(string keys)
        {
            if (CustomEnter && keys == "{ENTER}")
            {
                Form form = FindForm();
                if (form != null && form.ActiveControl != null)
                    form.SelectNextControl(form.ActiveControl, true, true, true, true);
                return;
            }
            Form owner = FindForm();
            TextBoxBase box = owner == null ? null : owner.ActiveControl as TextBoxBase;
            if (UseCustomEvent && box != null && keys != null && Regex.IsMatch(keys, "^(\\{[0-9.]\\})+$"))
            {
                box.SelectedText = keys.Replace("{", string.Empty).Replace("}", string.Empty);
                return;
            }
            base.SendText(keys);
        }

        protected override void OnKey(Button btn, string value)
        {
        }
    }
}
