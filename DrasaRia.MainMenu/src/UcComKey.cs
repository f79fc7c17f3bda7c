/*
 * Provides an on-screen numeric keypad: the constructor builds the buttons and skins them with
 * images, and on Load each Button child, except two named ones, is routed to one click handler.
 * That handler reads the code stored in the clicked button's AccessibleName, injects it as a
 * keystroke into whatever control has focus, then raises the keyboard event with the same string
 * so the host can react.
 */
using DrasaRia.Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 计算器.
    /// </summary>
    public partial class UcComKey : UserControl
    {
        /// <summary>
        /// Win32 keystroke injection; a dwFlags of 0 presses the key and 2 releases it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        private int _clickCount;

        public int ClickCount
        {
            get { return _clickCount; }
            set { _clickCount = value; }
        }

        public UcComKey()
        {
            // Must run before InImage, which walks Controls and touches btnDel.
            InitializeComponent();

            InImage();
        }

        /// <summary>
        /// Applies the KeyUn_1 image to every Button child that has a Tag, then overwrites btnDel
        /// with KeyUn_2. An empty path leaves the designer look in place. The order matters because
        /// btnDel also has a Tag.
        /// </summary>
        public void InImage()
        {
            string pathNum = Utils.GetFilePath("icon/SalesPic/KeyUn_1.jpg");

            Image ImgNum = null;
            Image ImgOther = null;

            if (!string.IsNullOrEmpty(pathNum))
            {
                ImgNum = Image.FromFile(pathNum);
            }

            foreach (Control ct in this.Controls)
            {
                if (ct is Button)
                {
                    Button bt = (Button)ct;
                    if (bt.Tag != null && ImgNum != null)
                    {
                        bt.BackColor = System.Drawing.Color.Transparent;
                        bt.FlatAppearance.BorderSize = 0;
                        bt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                        bt.BackgroundImage = ImgNum;
                    }
                }
            }

            string pathOther = Utils.GetFilePath("icon/SalesPic/KeyUn_2.jpg");

            if (!string.IsNullOrEmpty(pathOther))
            {
                ImgOther = Image.FromFile(pathOther);
            }

            if (ImgOther != null)
            {
                this.btnDel.BackColor = System.Drawing.Color.Transparent;
                this.btnDel.FlatAppearance.BorderSize = 0;
                this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                this.btnDel.BackgroundImage = ImgOther;
            }
        }

        private void ClickDigit_Click(object sender, EventArgs e)
        {
            string validKeyValue = string.Empty;

            Button btn = (Button)sender;

            if (btn != null)
            {
                if (btn.Tag == null)
                {
                    return;  
                }

                // With the designer values, the digits carry 48 to 57, the dot 110 and btnDel 8,
                // so all of them take the keybd_event path.
                validKeyValue = btn.AccessibleName != null ? btn.AccessibleName : string.Empty;

                // A numeric code is pressed and released as that byte, so "55" becomes byte 55.
                // Anything else is wrapped in braces and sent as a SendKeys key name.
                if (IsNumber(validKeyValue))
                {
                    keybd_event(byte.Parse(validKeyValue), 0, 0, 0);
                    keybd_event(byte.Parse(validKeyValue), 0, 2, 0);
                    if (validKeyValue == "96")
                        SendKeys.Send("{0}");
                }
                else
                    SendKeys.Send("{" + validKeyValue + "}");

                KeyboardEventHandlears args = new KeyboardEventHandlears(validKeyValue);

                // Subscribers receive the same string that was sent, in M_Value.
                this.keyboard.Invoke(this, args);
            }
        }

        /// <summary>
        /// 判断输入的字符是否为数字.
        /// </summary>
        /// <param name="Otext"></param>
        /// <returns></returns>
        private bool IsNumber(string Otext)
        {
            try
            {
                int outInt = 0;
                // Any integer string passes, so "110" gives true, while null, empty or "Del" give
                // false.
                return int.TryParse(Otext, out outInt);
            }
            catch
            {
                return false;
            }
        }

        public delegate void KeyboardEventHandler(object sender, KeyboardEventHandlears e);

        /// <summary>
        /// Carries the key value string to keyboard subscribers; it cannot change after
        /// construction.
        /// </summary>
        public class KeyboardEventHandlears : EventArgs
        {
            private string m_Value;

            public KeyboardEventHandlears(string value)
            {
                this.m_Value = value;
            }

            public string M_Value
            {
                get { return m_Value; }
            }
        }

        public event KeyboardEventHandler keyboard;

        private void UcKey_Load(object sender, EventArgs e)
        {
            foreach (Control con in this.Controls)
            {
                if (con is Button)
                {
                    Button btn = (Button)con;

                    // Handlers are attached here rather than in the constructor, so a click before
                    // Load sends nothing. Buttons named btnInput or btnTriangle are left out.
                    if (btn.Name != "btnInput" && btn.Name != "btnTriangle")
                    {
                        btn.Click += new EventHandler(ClickDigit_Click);
                    }
                }
            }
        }
    }
}
