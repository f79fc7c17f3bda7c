using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.MainMenu;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 券码键盘：数字与退格键送到当前输入框后触发 KeyBoard；“确定”只触发 KeyBoardOk（事件类型同 UcNumKey）。
    /// </summary>
    public class UCCouponKey : UcNumKey
    {
        public event KeyBoardEventHandler KeyBoardOk;

        private readonly Button btnOk;

        public UCCouponKey() : base(4, 4)
        {
            AddChars("789", 0, 0);
            AddKey("←", "{BACKSPACE}", 3, 0);
            AddChars("456", 0, 1);
            AddChars("123", 0, 2);
            btnOk = AddKey("确定", null, 3, 1, 1, 3);
            AddKey("0", "{0}", 0, 3, 3);
            Size = new Size(334, 257);
        }

        protected override void OnKey(Button btn, string value)
        {
            KeyBoardEventEventArgs e = new KeyBoardEventEventArgs(value);
            if (btn == btnOk)
                KeyBoardOk?.Invoke(this, e);
            else
                base.OnKey(btn, value);
        }
    }
}
