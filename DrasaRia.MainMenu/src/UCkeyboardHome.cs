/*
 * An on-screen keyboard control. When it loads, each button in tlpSearchKeyboard is made
 * non-selectable, and every button except btnInput gets ClickDigit_Click. That handler sends the
 * button's AccessibleName as a virtual-key code when it is numeric, or as a braced Send string
 * when it is not, and then raises keyboardhome with that code. The constructor records the
 * installed input languages, numbered from 1, and btnInput_Click uses that list to step the system
 * input language forward. flag holds the case state, and btnBig_Click flips it and swaps every
 * tagged button between the lower and upper image sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using DrasaRia.Common;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 键盘
    /// </summary>
    public partial class UCkeyboardHome : UserControl
    {
        #region 全局变量
        /// <summary>
        /// 当前是否为小写状态
        /// </summary>
        public bool flag;
        /// <summary>
        /// 语言列表
        /// </summary>
        List<InputLanguageModel> lstLanguage = new List<InputLanguageModel>();
        #endregion

        #region 键盘点击事件设置
        /// <summary>
        /// Raised after every key press. Subscribers read the button's AccessibleName from M_Value,
        /// for example "65" for the a key or "/" for btnRight.
        /// </summary>
        public event KeyboardhomeEventHandler keyboardhome;
        public delegate void KeyboardhomeEventHandler(object sender, KeyboardhomeEventHandlears e);
        #endregion

        #region 键盘

        /// <summary>
        /// 构造函数
        /// </summary>
        public UCkeyboardHome()
        {
            InitializeComponent();
            try
            {
                //获取当前电脑下所有的输入法列表
                if (InputLanguage.InstalledInputLanguages != null)
                {
                    // LintNo starts at 1, so each entry's LintNo equals its list index plus one.
                    // btnInput_Click relies on this to use LintNo directly as the index of the
                    // next language.
                    int i = 1;
                    foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                    {
                        InputLanguageModel languageModel = new InputLanguageModel();
                        languageModel.LintNo = i;
                        languageModel.LanguageName = language.LayoutName;
                        languageModel.inputLanguage = language;
                        lstLanguage.Add(languageModel);
                        i++;
                    }
                }
                // flag starts true, the lower-case state, so the first press of btnBig switches to
                // the upper-case images.
                flag = true;
            }
            catch { }
        }

        /// <summary>
        /// 将键盘的文本替换为小写图片
        /// </summary>
        public void LowerBackGroundImage()
        {
            foreach (Control control in tlpSearchKeyboard.Controls)
            {
                if (control is Button)
                {
                    Button button = (Button)control;
                    if (button.Tag != null)
                    {
                        // The text is cleared before the image lookup, so a tagged button with no
                        // image file shows neither text nor image.
                        button.Text = "";
                        // The path is built from Tag, e.g. Tag "a" gives icon/KeyBoard/key_a.png
                        // and Tag "ENTER" gives key_ENTER.png.
                        string imagepath = Utils.GetFilePath(@"icon/KeyBoard/key_" + button.Tag + ".png");
                        if (!string.IsNullOrEmpty(imagepath))
                        {
                            button.BackColor = Color.Transparent;
                            button.FlatAppearance.BorderSize = 0;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.BackgroundImage = Image.FromFile(imagepath);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 将键盘的文本替换为大写图片
        /// </summary>
        public void BigBackGroundImage()
        {
            foreach (Control control in tlpSearchKeyboard.Controls)
            {
                if (control is Button)
                {
                    Button button = (Button)control;
                    if (button.Tag != null)
                    {
                        button.Text = "";
                        // The upper-case set puts "B" before the Tag, e.g. Tag "a" gives
                        // key_Ba.png and Tag "Big" gives key_BBig.png.
                        string imagepath = Utils.GetFilePath(@"icon/KeyBoard/key_B" + button.Tag + ".png");
                        if (!string.IsNullOrEmpty(imagepath))
                        {
                            button.BackColor = Color.Transparent;
                            button.FlatAppearance.BorderSize = 0;
                            button.BackgroundImageLayout = ImageLayout.Stretch;
                            button.BackgroundImage = Image.FromFile(imagepath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 输入法，键盘切换事件触发时间
        /// 根据当前系统语言切换语言
        /// </summary>
        private void btnInput_Click(object sender, EventArgs e)
        {
            //获取现在的语言
            string now = !string.IsNullOrEmpty(InputLanguage.CurrentInputLanguage.LayoutName) ?
                InputLanguage.CurrentInputLanguage.LayoutName : string.Empty;
            //判断当前
            if (!string.IsNullOrEmpty(now) && lstLanguage != null)
            {
                // Layout names are matched without regard to case. If the current layout is not in
                // the list, nothing changes.
                InputLanguageModel languageModel = lstLanguage
                 .FirstOrDefault(p => string.Compare(p.LanguageName, now, true) == 0);
                if (languageModel != null)
                {
                    // Example with 3 languages: when the current one has LintNo 3 it wraps to
                    // lstLanguage[0], and when it has LintNo 2 it selects lstLanguage[2], the
                    // third entry.
                    if (languageModel.LintNo == lstLanguage.Count)
                    {
                        InputLanguage.CurrentInputLanguage = lstLanguage[0].inputLanguage;
                        return;
                    }
                    else if (languageModel.LintNo < lstLanguage.Count)
                    {
                        InputLanguage.CurrentInputLanguage = lstLanguage[languageModel.LintNo].inputLanguage;
                    }
                }
            }
        }

        /// <summary>
        /// 虚拟键盘事件
        /// </summary>
        private void ClickDigit_Click(object sender, EventArgs e)
        {
            string code = string.Empty;
            Button bt = (Button)sender;
            if (bt != null)
            {
                if (bt.Tag == null)
                {
                    return;
                }
                // A null AccessibleName becomes an empty string, which IsNumber rejects, so it is
                // sent as "{}".
                code = bt.AccessibleName != null ? bt.AccessibleName : string.Empty;
                if (IsNumber(code))
                {
                    // The numeric code is a Keys value, e.g. 13 for Enter and 8 for Back. It must
                    // fit in a byte, or byte.Parse throws. Only when SendOnMono returns false is
                    // the key injected through keybd_event, as a press (flag 0) and then a release
                    // (flag 2).
                    if (!DrasaRia.TControl.KeyPadBase.SendOnMono(this, (Keys)byte.Parse(code)))
                    {
                        keybd_event(byte.Parse(code), 0, 0, 0);
                        keybd_event(byte.Parse(code), 0, 2, 0); //再模拟松开  
                    }
                    if (code == "96")
                    {
                        DrasaRia.TControl.KeyPadBase.Send(this, "{0}");
                    }
                }
                else
                {
                    // A non-numeric name is wrapped in braces, e.g. "/" becomes "{/}" and ","
                    // becomes "{,}".
                    DrasaRia.TControl.KeyPadBase.Send(this, "{" + code + "}");
                }
                // The event carries the raw code, not the braced string that was sent.
                KeyboardhomeEventHandlears keyboard = new KeyboardhomeEventHandlears(code);
                keyboardhome(this, keyboard);
            }
        }

        /// <summary>
        /// 判断是否为一个数值
        /// </summary>
        private bool IsNumber(string Otext)
        {
            try
            {
                int i = 0;
                // TryParse returns false rather than throwing for null, empty or non-integer text,
                // so "," and "/" take the Send branch.
                return int.TryParse(Otext, out i);
            }
            catch
            {
                return false;
            }
        }

        private void btnTriangle_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 大小写切换
        /// </summary>
        private void btnBig_Click(object sender, EventArgs e)
        {
            string imagepath = string.Empty;
            // When flag is true the keys switch to the upper-case images and btnBig shows
            // key_lower.png. BigBackGroundImage has already drawn btnBig's own key_BBig.png, and
            // this later assignment replaces it.
            if (flag)
            {
                flag = false;
                imagepath = Utils.GetFilePath(@"icon/KeyBoard/key_lower.png");
                BigBackGroundImage();
            }
            else
            {
                flag = true;
                imagepath = Utils.GetFilePath(@"icon/KeyBoard/key_Big.png");
                LowerBackGroundImage();
            }
            if (!string.IsNullOrEmpty(imagepath))
            {
                btnBig.BackColor = Color.Transparent;
                btnBig.FlatAppearance.BorderSize = 0;
                btnBig.BackgroundImageLayout = ImageLayout.Stretch;
                btnBig.BackgroundImage = Image.FromFile(imagepath);
            }
        }

        /// <summary>
        /// 加载完成，并且设置所有的Button，不获取焦点
        /// </summary>
        private void UCkeyboardHome_Load(object sender, EventArgs e)
        {
            //遍历所有的Button，将Button设置为不获取焦点
            foreach (Control control in tlpSearchKeyboard.Controls)
            {
                if (control is Button)
                {
                    Button bt = (Button)control;
                    SetButton(bt);
                    // Only btnInput and btnTriangle are skipped. btnBig keeps both handlers, so
                    // its click toggles case and also sends its code "20" through
                    // ClickDigit_Click, after btnBig_Click because that handler was attached first
                    // in InitializeComponent.
                    if (bt.Name != "btnInput" && bt.Name != "btnTriangle")
                    {
                        bt.Click += new EventHandler(ClickDigit_Click);
                    }
                }
            }
        }

        /// <summary>
        /// 设置按键，不获取焦点
        /// </summary>
        private void SetButton(Button button)
        {
            try
            {
                // SetStyle is protected, so reflection is used to clear ControlStyles.Selectable.
                // A click then does not take focus from the control that currently has it, which
                // is where keybd_event input is delivered.
                button.GetType().GetMethod("SetStyle",
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.InvokeMethod).Invoke(button,
                     System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, System.Windows.Forms.Application.CurrentCulture);
            }
            catch { }
        }
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(
                Byte bVk, //虚拟键值  
                Byte bScan,// 一般为0  
                int dwFlags,  //这里是整数类型  0 为按下，2为释放  
                int dwExtraInfo  //这里是整数类型 一般情况下设成为 0  
            );
        #endregion

        #region  按钮定义类
        /// <summary>
        /// EventArgs for keyboardhome. It holds the pressed key's code string, which is set once in
        /// the constructor and exposed read-only through M_Value.
        /// </summary>
        public class KeyboardhomeEventHandlears : EventArgs
        {
            private string m_Value;

            public KeyboardhomeEventHandlears(string value)
            {
                this.m_Value = value;
            }

            public string M_Value
            {
                get { return m_Value; }
            }
        }
        #endregion
    }
}
