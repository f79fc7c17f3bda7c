/*
 * On-screen keyboard control: when it loads, every Button in the table layout is made
 * non-focusable and wired to one shared click handler. That handler reads the pressed button's
 * AccessibleName. A numeric name is sent as a virtual-key code; "Input" cycles through the input
 * languages the constructor collected; any other name except "Stop" is sent as a braced key name
 * through KeyPadBase.Send. After sending, the KeyBoard event passes the name to whoever
 * subscribed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 登入键盘
    /// </summary>
    public partial class UComkeyboard : UserControl
    {
        /// <summary>
        /// Holds one entry per installed input language, in enumeration order, numbered from 1 in
        /// LintNo; SwitchInput depends on this numbering.
        /// </summary>
        private List<InputLanguageModel> lstLanguage = new List<InputLanguageModel>();
        public UComkeyboard()
        {
            InitializeComponent();
            // Any failure while enumerating is swallowed, and the list keeps whatever entries were
            // already added, possibly none.
            try
            {
                if (InputLanguage.InstalledInputLanguages != null)
                {
                    // Starting at 1 makes each LintNo equal to the list index of the entry after
                    // it, which SwitchInput uses directly.
                    int index = 1;
                    foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                    {
                        InputLanguageModel model = new InputLanguageModel();
                        model.LintNo = index;
                        model.LanguageName = language.LayoutName;
                        model.inputLanguage = language;
                        this.lstLanguage.Add(model);
                        index++;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 切換輸入法
        /// </summary>
        public void SwitchInput()
        {
            // Matches the current layout name to an entry, ignoring case, and selects the next
            // one. If the name is empty or no entry matches, nothing changes. Exceptions are
            // swallowed.
            try
            {
                string Current = !string.IsNullOrEmpty(InputLanguage.CurrentInputLanguage.LayoutName) ? InputLanguage.CurrentInputLanguage.LayoutName : string.Empty;
                if (!string.IsNullOrEmpty(Current))
                {
                    if (lstLanguage != null)
                    {
                        //當前語言
                        InputLanguageModel currentLanguage = this.lstLanguage.FirstOrDefault(p => string.Compare(p.LanguageName, Current, ignoreCase: true) == 0);
                        if (currentLanguage != null)
                        {
                            // Example with three languages: LintNo 2 selects lstLanguage[2], the
                            // third entry; LintNo 3 equals Count and wraps to lstLanguage[0].
                            if (currentLanguage.LintNo == this.lstLanguage.Count)
                            {
                                //說明是最後個的話，就切換到第一個輸入法。否則進行切換
                                InputLanguage.CurrentInputLanguage = lstLanguage[0].inputLanguage;
                            }
                            else if (currentLanguage.LintNo < this.lstLanguage.Count)
                            {
                                InputLanguage.CurrentInputLanguage = lstLanguage[currentLanguage.LintNo].inputLanguage; //集合是從0開始，所以不要減1
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 按鈕事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickDigit_Click(object sender, EventArgs e)
        {
            string reset = string.Empty;
            // The cast throws for a sender that is not a Button; UCkeyboardNew_Load wires only
            // Buttons to this handler.
            Button bsno = (Button)sender;
            if (bsno != null)
            {
                //如果Tag為null則返回，表示異常按鈕，直接返回
                if (bsno.Tag == null)
                {
                    return;
                }
                // AccessibleName, not Tag or Text, decides the action; Tag only decides whether
                // the button is handled at all.
                reset = bsno.AccessibleName != null ? bsno.AccessibleName : string.Empty;
                //如果是字母或數字
                if (IsNumber(reset))
                {
                    // Numeric names are virtual-key codes, e.g. "65" for the a key and "13" for
                    // ENTER. keybd_event is used only when SendOnMono returns false; flag 0 sends
                    // key down and flag 2 sends key up.
                    if (!KeyPadBase.SendOnMono(this, (Keys)Convert.ToByte(reset)))
                    {
                        keybd_event(Convert.ToByte(reset), 0, 0, 0);
                        keybd_event(Convert.ToByte(reset), 0, 2, 0);
                    }
                    //處理小鍵盤數字出問題(不處理會導致數字鍵盤的0使用時種種問題)
                    if (reset == "96")
                    {
                        KeyPadBase.Send(this, "{0}");
                    }
                }
                else
                {
                    // "Input" returns early, so KeyBoard is not raised for it. "Stop" sends no
                    // keystroke but still raises the event, leaving the reaction to the
                    // subscriber.
                    if (reset.Equals("Input"))
                    {
                        SwitchInput();
                        return;
                    }
                    if (!reset.Equals("Stop"))
                    {
                        // For example, the Clear button sends "{Clear}".
                        KeyPadBase.Send(this, "{" + reset + "}");
                    }
                }
                //通知創建此鍵盤元件的Form
                KeyboardnewEventHandlears args = new KeyboardnewEventHandlears(reset);
                // KeyBoard is raised only when a handler is attached.
                KeyboardnewEventHandler handler = this.KeyBoard;
                if (handler != null)
                {
                    handler(this, args);
                }
            }
        }
        /// <summary>
        /// Returns true for any text Int32.TryParse accepts, such as "8" or "13", and false for
        /// names like "Input", "Stop" or "Clear".
        /// </summary>
        private bool IsNumber(string Otext)
        {
            try
            {
                int result = 0;
                return Int32.TryParse(Otext, out result);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// SetStyle is protected, so it is reached through reflection. Clearing
        /// ControlStyles.Selectable keeps a click from moving focus onto the button.
        /// </summary>
        private void SetButton(Button button)
        {
            Type typeButton = button.GetType();
            MethodInfo methodSetStyle = typeButton.GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod);
            methodSetStyle.Invoke(button, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, Application.CurrentCulture);
        }
        /// <summary>
        /// Runs on the Load event the designer hooks up, so the wiring happens after
        /// InitializeComponent has placed the buttons in the table.
        /// </summary>
        private void UCkeyboardNew_Load(object sender, EventArgs e)
        {
            //遍歷所有元件
            foreach (Control ctrl in tlpSearchKeyboard.Controls)
            {
                if (ctrl is Button)
                {
                    Button button = (Button)ctrl;
                    SetButton(button);
                    button.Click += ClickDigit_Click;
                }
            }
        }
        /// <summary>
        /// Returns the full path under the application startup folder when that file exists;
        /// otherwise it returns an empty string.
        /// </summary>
        public static string GetFilePath(string strFileName)
        {
            string strpath = Path.Combine(Application.StartupPath, strFileName);
            if (File.Exists(strpath))
            {
                return strpath;
            }
            return string.Empty;
        }
        public delegate void KeyboardnewEventHandler(object sender, KeyboardnewEventHandlears e);
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        /// <summary>
        /// 觸發事件
        /// </summary>
        public event KeyboardnewEventHandler KeyBoard;
        public bool flag;
        /// <summary>
        /// Carries the AccessibleName of the pressed button, e.g. "Stop" or "13", to KeyBoard
        /// subscribers.
        /// </summary>
        public class KeyboardnewEventHandlears : EventArgs
        {
            private string m_Value;
            /// <summary>
            /// 建構函數
            /// </summary>
            /// <param name="value">建構值</param>
            public KeyboardnewEventHandlears(string value)
            {
                this.m_Value = value;
            }
            /// <summary>
            /// 回傳值
            /// </summary>
            public string M_Value
            {
                get { return m_Value; }
            }
        }

        /// <summary>
        /// 輸入法實體類
        /// </summary>
        class InputLanguageModel
        {
            /// <summary>
            /// 序號
            /// </summary>
            public int LintNo { get; set; }
            /// <summary>
            /// 名稱
            /// </summary>
            public string LanguageName { get; set; }
            /// <summary>
            /// 輸入法
            /// </summary>
            public InputLanguage inputLanguage { get; set; }
        }
    }
}
