/*
 * Drives an on-screen keyboard. The constructor records the installed input languages, then gives
 * every tagged button in the table a background image and clears its caption. When the control
 * loads, every button in the table is wired to one click handler. That handler reads the button's
 * AccessibleName and either injects it as a virtual key press and release through user32
 * keybd_event or sends it with SendKeys, then raises keyboardnew with the same string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    public partial class UCkeyboardNew : UserControl
    {
        #region 定义

        /// <summary>
        /// 键盘事件
        /// </summary>
        public delegate void KeyboardnewEventHandler(object sender, KeyboardnewEventHandlears e);

        /// <summary>
        /// 键盘事件参数
        /// </summary>
        public class KeyboardnewEventHandlears : EventArgs
        {
            /// <summary>
            /// Holds the string sent for the clicked key, which is the button's AccessibleName, or
            /// empty when that is null.
            /// </summary>
            private string m_Value;

            public KeyboardnewEventHandlears(string value)
            {
                m_Value = value;
            }

            /// <summary>
            /// 回传值
            /// </summary>
            public string M_Value
            {
                get { return m_Value; }
            }
        }

        /// <summary>
        /// 模拟键盘事件
        /// </summary>
        /// <param name="bVk">键盘虚拟码</param>
        /// <param name="bScan">键盘扫描码</param>
        /// <param name="dwFlags">按键标志（0按下，2释放）</param>
        /// <param name="dwExtraInfo">与键盘相关的附加信息</param>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);


        /// <summary>
        /// 键盘点击事件（显示）
        /// </summary>
        public event KeyboardnewEventHandler keyboardnew;


        #endregion


        #region 字段

        /// <summary>
        /// 显示类型
        /// </summary>
        public bool flag;

        /// <summary>
        /// Filled once in the constructor, with one entry per installed input language, numbered
        /// from 1 in enumeration order.
        /// </summary>
        List<InputLanguageModel> lstLanguage = new List<InputLanguageModel>();

        #endregion

        #region 事件

        /// <summary>
        /// 键盘事件初始化
        /// </summary>
        public UCkeyboardNew()
        {
            InitializeComponent();

            // Any exception here is swallowed, including one from Image.FromFile on a missing
            // file. The control still constructs, but flag may stay false and buttons after the
            // failing one keep their designer text and get no image.
            try
            {
                if (InputLanguage.InstalledInputLanguages != null)
                {
                    int m = 1;
                    foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
                    {
                        InputLanguageModel inputLanguageModel = new InputLanguageModel();
                        inputLanguageModel.LintNo = m;
                        inputLanguageModel.LanguageName = lang.LayoutName;
                        inputLanguageModel.inputLanguage = lang;
                        lstLanguage.Add(inputLanguageModel);
                        m++;
                    }
                }

                 flag = true;
                 LoadBackGroundImage();
            }
            catch
            {

            }
         
        }


        public void LoadBackGroundImage()
        {
            foreach (Control c in tlpSearchKeyboard.Controls)
            {
                if (c is Button)
                {
                    Button btn = (Button)c;
                    if (btn.Tag != null)
                    {
                        // Every tagged button loses its caption so the image alone labels it; a
                        // button with a null Tag keeps its text and look.
                        btn.Text = "";
                        string file = Utils.GetFilePath("icon/KeyBoard/key_1_two.png");
                        // These comparisons are ordinal and case-sensitive, so only a Tag of
                        // exactly "palP" or "Enter" gets a special image; every other tagged
                        // button uses the default key image.
                        if (btn.Tag.ToString() == "palP")
                        {
                            file = Utils.GetFilePath("icon/KeyBoard/key_P_two.png");
                        }
                        if (btn.Tag.ToString() == "Enter")
                        {
                            file = Utils.GetFilePath("icon/KeyBoard/key_ENTER_two.png");
                        }

                        if (!string.IsNullOrEmpty(file))
                        {
                            btn.BackColor = Color.Transparent;
                            btn.FlatAppearance.BorderSize = 0;
                            btn.BackgroundImageLayout = ImageLayout.Stretch;
                            btn.BackgroundImage = Image.FromFile(file);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// 绑定选中字符
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickDigit_Click(object sender, EventArgs e)
        {
            string buttonValue = string.Empty;
            // A direct cast throws for a non-Button sender, so the null check below only catches a
            // null sender.
            Button button = (Button)sender;

            if (button != null)
            {
                if (button.Tag == null)
                {
                    return;
                }

                buttonValue = button.AccessibleName != null ? button.AccessibleName : string.Empty;
                // Numeric names are used as a byte virtual key code, pressed with flag 0 and
                // released with flag 2. For btnLetterA, "65" gives keybd_event(65,0,0,0) then
                // keybd_event(65,0,2,0). The value must fit 0 to 255, because byte.Parse throws
                // otherwise.
                if (IsNumber(buttonValue))
                {
                    keybd_event(byte.Parse(buttonValue), 0, 0, 0);
                    keybd_event(byte.Parse(buttonValue), 0, 2, 0);
                    // For "96", the literal 0 is also sent through SendKeys after the injected
                    // key.
                    if (buttonValue == "96")
                    {
                        SendKeys.Send("{0}");
                    }
                }
                else
                {
                    // Non-numeric names are wrapped in braces for SendKeys, so btnRight's "/"
                    // becomes "{/}" and btnColon's "." becomes "{.}".
                    SendKeys.Send("{" + buttonValue + "}");
                }

                KeyboardnewEventHandlears keyboardnewEventHandlears = new KeyboardnewEventHandlears(buttonValue);
                // Subscribers are told only after the key has been sent, and they receive the same
                // string that was used for it.
                if (keyboardnew != null)
                {
                    keyboardnew(this, keyboardnewEventHandlears);
                }
            }

        }

        /// <summary>
        /// 判断Otext是不是数字
        /// </summary>
        /// <param name="Otext"></param>
        /// <returns></returns>
        private bool IsNumber(string Otext)
        {
            try
            {
                int x = 0;
                // TryParse does not throw and returns false for null or empty input, but it
                // accepts negative and large numbers too.
                return int.TryParse(Otext, out x);
            }
            catch
            {
                return false;
            }
        }

 

        #endregion




        private void UCkeyboardNew_Load(object sender, EventArgs e)
        {
            foreach (Control c in tlpSearchKeyboard.Controls)
            {
                if (c is Button)
                {
                    Button btn = (Button)c;
                    // Only Buttons directly inside tlpSearchKeyboard are wired, skipping those
                    // named btnInput or btnTriangle, so clicks are handled only once Load has run.
                    if (btn.Name != "btnInput" && btn.Name != "btnTriangle")
                    {
                        btn.Click += new EventHandler(ClickDigit_Click);
                    }
                }
            }
        }
    }
}
