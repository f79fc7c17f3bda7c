using System;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.Common
{
    /// <summary>
    /// 扫码枪监听: between Start and Stop it watches the characters the application receives and
    /// raises BarCodeEvent when Enter ends a run. A run keyed faster than a person types (under
    /// 50 ms a character on average) is marked IsValid, which tells a scanner from the keyboard.
    /// The keys still reach the focused control.
    /// </summary>
    public class BardCodeHooK : IMessageFilter
    {
        public delegate void BardCodeDeletegate(BarCodes barCode);

        public event BardCodeDeletegate BarCodeEvent;

        public struct BarCodes
        {
            /// <summary>
            /// 扫描到的条码
            /// </summary>
            public string BarCode;
            /// <summary>
            /// 是否扫码枪输入
            /// </summary>
            public bool IsValid;
        }

        private const int WM_CHAR = 0x0102;
        private const double MaxKeyMilliseconds = 50;

        private readonly StringBuilder code = new StringBuilder();
        private DateTime firstKey;
        private DateTime lastKey;
        private bool started;

        public bool Start()
        {
            if (!started)
            {
                code.Length = 0;
                Application.AddMessageFilter(this);
                started = true;
            }
            return true;
        }

        public bool Stop()
        {
            if (started)
            {
                Application.RemoveMessageFilter(this);
                started = false;
            }
            return true;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_CHAR)
            {
                return false;
            }
            char ch = (char)m.WParam.ToInt32();
            DateTime now = DateTime.Now;
            if (ch == '\r')
            {
                if (code.Length > 0)
                {
                    BarCodes barCode = new BarCodes();
                    barCode.BarCode = code.ToString();
                    barCode.IsValid = (now - firstKey).TotalMilliseconds / code.Length < MaxKeyMilliseconds;
                    code.Length = 0;
                    BarCodeEvent?.Invoke(barCode);
                }
            }
            else if (!char.IsControl(ch))
            {
                // A pause of more than half a second starts a new run.
                if (code.Length == 0 || (now - lastKey).TotalMilliseconds > 10 * MaxKeyMilliseconds)
                {
                    code.Length = 0;
                    firstKey = now;
                }
                code.Append(ch);
                lastKey = now;
            }
            return false;
        }
    }
}
