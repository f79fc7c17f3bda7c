/*
 * Virtual keyboard control for sales screens: each button press becomes a real keystroke sent to
 * whichever window has focus, and is then reported through the keyboardsales event. Each button
 * carries two designer strings. Tag picks the image file drawn on the key, and AccessibleName
 * holds what is sent. The flag field tracks which image set is showing and is toggled by the caps
 * button. A numbered list of installed input languages, built once in the constructor, lets the
 * input-method button cycle through them, and the triangle button hides the control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.CodeDom;
using DrasaRia.Common;

namespace DrasaRia
{
    /// <summary>
    /// 虚拟KEY  (销售)
    /// </summary>
    public partial class UCSaleskeyboard : UserControl
    {
        /// <summary>
        /// Filled once in the constructor, numbered from 1 in the order the system lists the
        /// installed input languages.
        /// </summary>
        List<InputLanguageModel> lstLanguage = new List<InputLanguageModel>();
        /// <summary>
        /// Event payload carrying the AccessibleName string of the pressed button, e.g. "65" or
        /// ",".
        /// </summary>
        public class KeyboardEventHandlearsales : EventArgs
        {
            private string m_Value;
            public KeyboardEventHandlearsales(string value)
            {
                this.m_Value = value;
            }
            public string M_Value
            {
                get { return this.m_Value; }
            }
        }

         
        /// <summary>
        /// Raised after the keystroke has been sent, so handlers run once the key has already
        /// reached the focused window.
        /// </summary>
        public event KeyboardEventHandler keyboardsales;

        public delegate void KeyboardEventHandler(object sender, KeyboardEventHandlearsales e);

        /// <summary>
        /// Windows API call used to synthesize a key press or release from a numeric virtual-key
        /// code.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

       /// <summary>
       /// True while the lowercase key images are shown and false while the uppercase ones are; it
       /// starts true because the constructor loads the lowercase set.
       /// </summary>
       public bool flag;

        public UCSaleskeyboard()
        {
            InitializeComponent();
            if (InputLanguage.InstalledInputLanguages != null)
            {
                // Numbering starts at 1, so an entry's LintNo is also the list index of the entry
                // after it, which btnInput_Click relies on.
                int Iint = 1;
                foreach (InputLanguage il in InputLanguage.InstalledInputLanguages)
                {
                    InputLanguageModel inputLanguageModel = new InputLanguageModel();
                    inputLanguageModel.LintNo = Iint;
                    inputLanguageModel.LanguageName = il.LayoutName;
                    inputLanguageModel.inputLanguage = il;
                    lstLanguage.Add(inputLanguageModel);
                    Iint++;
                }
            }
             
            flag = true;     
            LowerBackGroundImage();      

            // Background image for the whole control, stretched to fit; it is skipped when
            // GetFilePath gives null or an empty string.
            string strC = Utils.GetFilePath("icon/KeyBoard/key_bg.jpg");
            if (!string.IsNullOrEmpty(strC))
            {
                this.BackgroundImage = System.Drawing.Image.FromFile(strC);
                this.BackgroundImageLayout = ImageLayout.Stretch;
            } 
        }

        /// <summary>
        /// 大小写键盘转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBig_Click(object sender, EventArgs e)
        {
            string strFilePath = string.Empty;
            // The caps button gets the image of the state it will switch to next, so it shows
            // key_lower.png while uppercase keys are shown. The key images are reloaded before
            // this image is applied below, so the image set here is the one left on btnBig.
            if (flag)
            {
                flag = false;
                strFilePath = Utils.GetFilePath("icon/KeyBoard/key_lower.png");
                BigBackGroundImage();
            }
            else
            {
                flag = true;

                strFilePath = Utils.GetFilePath("icon/KeyBoard/key_Big.png");
                LowerBackGroundImage();
            }
            if (!string.IsNullOrEmpty(strFilePath))
            {
                btnBig.BackColor = System.Drawing.Color.Transparent;
                btnBig.FlatAppearance.BorderSize = 0;
                btnBig.BackgroundImageLayout = ImageLayout.Stretch;
                btnBig.BackgroundImage = System.Drawing.Image.FromFile(strFilePath);
            }
        }

        /// <summary>
        /// 小写键盘图片
        /// </summary>
        public void LowerBackGroundImage()
        {
            // Every button with a Tag has its text cleared even when no image path is found. The
            // file name is "key_" plus the Tag, e.g. Tag "a" gives icon/KeyBoard/key_a.png.
            foreach (Control ctlButton in this.Controls)
            {
                if (ctlButton is  Button)
                {
                    Button btnKeyboard = (Button)ctlButton;
                    if (btnKeyboard.Tag != null)
                    {
                        btnKeyboard.Text = "";
                        string strFilePath = Utils.GetFilePath("icon/KeyBoard/key_" + btnKeyboard.Tag + ".png");
                        if (!string.IsNullOrEmpty(strFilePath))
                        {
                            btnKeyboard.BackColor = System.Drawing.Color.Transparent;
                            btnKeyboard.FlatAppearance.BorderSize = 0;
                            btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                            btnKeyboard.BackgroundImage = System.Drawing.Image.FromFile(strFilePath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 大写键盘图片
        /// </summary>
        public void BigBackGroundImage()
        {
            foreach (Control ctlButton in this.Controls)
            {
                if (ctlButton is  Button)
                {
                    Button btnKeyboard = (Button)ctlButton;
                    if (btnKeyboard.Tag != null)
                    {
                        btnKeyboard.Text = "";
                        // Same pass as the lowercase one but with a "B" prefix, e.g. Tag "a" gives
                        // key_Ba.png and Tag "ENTER" gives key_BENTER.png.
                        string strFilePath = Utils.GetFilePath("icon/KeyBoard/key_B" + btnKeyboard.Tag + ".png");
                        if (!string.IsNullOrEmpty(strFilePath))
                        {
                            btnKeyboard.BackColor = System.Drawing.Color.Transparent;
                            btnKeyboard.FlatAppearance.BorderSize = 0;
                            btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
                            btnKeyboard.BackgroundImage = System.Drawing.Image.FromFile(strFilePath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 输入法切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInput_Click(object sender, EventArgs e)
        {
            // The current layout is looked up by case-insensitive name; nothing changes if the
            // layout is not in the list.
            string strCurrent = InputLanguage.CurrentInputLanguage.LayoutName != null ? InputLanguage.CurrentInputLanguage.LayoutName : string.Empty;
            if (!string.IsNullOrEmpty(strCurrent) && lstLanguage != null)
            {
                var model = lstLanguage.Where(p => 0 == string.Compare(p.LanguageName, strCurrent, true)).FirstOrDefault();
                if (null != model)
                {
                    // Because LintNo is 1-based, lstLanguage[LintNo] is the next language. With
                    // three languages, number 2 switches to index 2 (number 3), and number 3 wraps
                    // to index 0.
                    if (model.LintNo == lstLanguage.Count())
                    {
                        InputLanguage.CurrentInputLanguage = lstLanguage[0].inputLanguage;
                    }
                    else
                    {
                        if (model.LintNo < lstLanguage.Count())
                        {
                            InputLanguage.CurrentInputLanguage = lstLanguage[model.LintNo].inputLanguage;
                        }
                    }
                }
            }
        }

        private void UCkeyboard_Load(object sender, EventArgs e)
        {

            foreach (Control ctlButton in this.Controls)
            {
                if (ctlButton is  Button)
                {
                    Button button = (Button)ctlButton;
                    // These two buttons already have their own Click handlers from the designer.
                    // btnBig keeps its designer handler and also gets this one, so a caps press
                    // both swaps the images and sends its AccessibleName.
                    if (button.Name != "btnInput"  && button.Name != "btnTriangle")
                    {
                        button.Click += new EventHandler(ClickDigit_Click);
                    }
                }
            }     
           
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickDigit_Click(object sender, EventArgs e)
        {
            string strName = string.Empty; 
            Button bu = (Button)sender;
            if (bu != null)
            {
                // Buttons without a Tag send nothing and raise no event.
                if(null==bu.Tag)
                {
                    return;
                }
                strName = bu.AccessibleName != null ? bu.AccessibleName : string.Empty;

                // A numeric AccessibleName is treated as a virtual-key code and sent as a press
                // followed by a release, where flag 2 marks key-up. Any other text is wrapped in
                // braces for SendKeys, e.g. "," becomes "{,}".
                if (IsNumber(strName))
                {
                    //虚拟按键
                    keybd_event(Byte.Parse(strName), 0, 0, 0);
                    keybd_event(Byte.Parse(strName), 0, 2, 0);
                }
                else
                {
                    //发送组合键
                    SendKeys.Send("{" + strName + "}");
                }
                KeyboardEventHandlearsales kaev = new KeyboardEventHandlearsales(strName);
                if (keyboardsales != null)
                {
                    keyboardsales(this, kaev);
                }
            }
        }

        /// <summary>
        /// 是数字
        /// </summary>
        /// <param name="Otext"></param>
        /// <returns></returns>
        private bool IsNumber(string Otext)
        {
            try
            {
                int intNum = 0;
                // Only whether parsing succeeds matters; the parsed value is discarded.
                return Int32.TryParse(Otext, out intNum);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 隐藏当前键盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTriangle_Click(object sender, EventArgs e)
        {
            // Hiding keeps the control and its state, including flag and the loaded images, so
            // showing it again brings back the same keyboard.
            this.Hide();
        }
    }
}
