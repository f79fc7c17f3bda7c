/*
 * Turns the control's buttons into an on-screen keyboard. At construction it records each
 * installed input layout once, numbered from 1, and gives every tagged button its lower-case
 * image. Once the control loads, each button except btnInput and btnTriangle gets
 * ClickDigit_Click. That handler sends the button's AccessibleName to the focused window: numeric
 * names go as key codes, others as SendKeys-style text. It then raises keyboard with the same
 * string. btnBig swaps the image set between the two cases, and btnInput cycles through the
 * recorded layouts.
 */
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    public partial class UCkeyboard : UserControl
    {
        /// <summary>
        /// True while the lower-case image set is shown. The constructor sets it only if listing
        /// the layouts did not throw, and btnBig_Click flips it.
        /// </summary>
        public bool flag = false;

        #region 0/大写切换
        /// <summary>
        /// Entries keep the order of InstalledInputLanguages, and LintNo runs 1..Count, so entry k
        /// sits at index k-1; btnInput_Click relies on this.
        /// </summary>
        private List<InputLanguageModel> lstLanguage = new List<InputLanguageModel>();
        public UCkeyboard()
        {
            InitializeComponent();
            try
            {
                if (InputLanguage.InstalledInputLanguages != null)
                {
                    int liNo = 1;
                    foreach (InputLanguage inputitem in InputLanguage.InstalledInputLanguages)
                    {
                        InputLanguageModel IModel = new InputLanguageModel();
                        // Layouts with the same name, compared case-insensitively, are skipped and
                        // do not use up a number, so the numbering stays contiguous.
                        if (lstLanguage.FirstOrDefault(p => string.Compare(p.LanguageName, inputitem.LayoutName, true) == 0) == null)
                        {
                            IModel.LintNo = liNo;
                            IModel.LanguageName = inputitem.LayoutName;
                            IModel.inputLanguage = inputitem;
                            lstLanguage.Add(IModel);
                            liNo = liNo + 1;
                        }
                    }
                }
                flag = true;
            }
            catch
            {

            }
            LowerBackGroundImage();
        }

        private void btnBig_Click(object sender, EventArgs e)
        {
            string imgPath = string.Empty;
            if (flag)
            {
                flag = false;
                // BigBackGroundImage also gives btnBig an image from its tag "Big", but the
                // assignment below runs after it and wins.
                imgPath = Utils.GetFilePath("icon/KeyBoard/key_lower.png");
                BigBackGroundImage();

            }
            else
            {
                flag = true;
                imgPath = Utils.GetFilePath("icon/KeyBoard/key_Big.png");
                LowerBackGroundImage();
            }
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.btnBig.BackColor = Color.Transparent;
                this.btnBig.FlatAppearance.BorderSize = 0;
                this.btnBig.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnBig.BackgroundImage = Image.FromFile(imgPath);
            }
        }

        private void LowerBackGroundImage()
        {
            foreach (Control ochild in this.Controls)
            {
                if (ochild is Button)
                {
                    Button otemp = (Button)ochild;
                    // Only buttons with a Tag are restyled. Tag "a" maps to
                    // "icon/KeyBoard/key_a.png". Text is cleared even when GetFilePath returns an
                    // empty path and no image is set.
                    if (otemp.Tag != null)
                    {
                        otemp.Text = "";
                        string imgPath = Utils.GetFilePath("icon/KeyBoard/key_" + otemp.Tag + ".png");
                        if (!string.IsNullOrEmpty(imgPath))
                        {
                            otemp.BackColor = Color.Transparent;
                            otemp.FlatAppearance.BorderSize = 0;
                            otemp.BackgroundImageLayout = ImageLayout.Stretch;
                            otemp.BackgroundImage = Image.FromFile(imgPath);
                        }
                    }
                }
            }
        }

        private void BigBackGroundImage()
        {
            foreach (Control ochild in this.Controls)
            {
                if (ochild is Button)
                {
                    Button otemp = (Button)ochild;
                    if (otemp.Tag != null)
                    {
                        otemp.Text = "";
                        // The upper-case set inserts "B" after "key_", so Tag "a" becomes
                        // "key_Ba.png".
                        string imgPath = Utils.GetFilePath("icon/KeyBoard/key_B" + otemp.Tag + ".png");
                        if (!string.IsNullOrEmpty(imgPath))
                        {
                            otemp.BackColor = Color.Transparent;
                            otemp.FlatAppearance.BorderSize = 0;
                            otemp.BackgroundImageLayout = ImageLayout.Stretch;
                            otemp.BackgroundImage = Image.FromFile(imgPath);
                        }
                    }
                }
            }
        }


        private void btnInput_Click(object sender, EventArgs e)
        {
            string otxt = !string.IsNullOrEmpty(InputLanguage.CurrentInputLanguage.LayoutName) ? InputLanguage.CurrentInputLanguage.LayoutName : string.Empty;
            if (!string.IsNullOrEmpty(otxt) && lstLanguage != null)
            {

                InputLanguageModel item = lstLanguage.FirstOrDefault(p => string.Compare(p.LanguageName, otxt, true) == 0);
                if (item != null)
                {
                    // LintNo is 1-based, so lstLanguage[LintNo] is the next layout. With 3
                    // layouts, LintNo 2 selects index 2 (the third), and LintNo 3 equals Count and
                    // wraps to index 0. If the current layout is not in the list, nothing changes.
                    if (item.LintNo == lstLanguage.Count)
                    {
                        InputLanguage.CurrentInputLanguage = lstLanguage[0].inputLanguage;
                    }
                    else if (item.LintNo < lstLanguage.Count)
                    {
                        InputLanguage.CurrentInputLanguage = lstLanguage[item.LintNo].inputLanguage;
                    }
                }
            }
        }




        #endregion

        #region 数字键
        /// <summary>
        /// Win32 call that synthesizes a key event; dwFlags 0 presses the key and 2 releases it, so
        /// ClickDigit_Click sends a pair for one keystroke.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern void keybd_event(Byte bVk, Byte bScan, Int32 dwFlags, Int32 dwExtraInfo); //键盘事件
        public delegate void KeyboardEventHandler(object sender, KeyboardEventHandlears e);
        /// <summary>
        /// Carries the string that ClickDigit_Click sent, either a key code in digits or a
        /// character, to keyboard subscribers.
        /// </summary>
        public class KeyboardEventHandlears : EventArgs
        {
            private string m_Value;
            public KeyboardEventHandlears(string value)
            {
                m_Value = value;
            }

            public string M_Value
            {
                get { return m_Value; }
            }
        }
        public event KeyboardEventHandler keyboard;

        /// <summary>
        /// Wiring happens here rather than in the designer. btnBig keeps its designer handler too,
        /// so a click on it runs btnBig_Click first and then ClickDigit_Click.
        /// </summary>
        private void UCkeyboard_Load(object sender, EventArgs e)
        {
            foreach (Control ochild in this.Controls)
            {
                if (ochild is Button)
                {
                    Button otemp = (Button)ochild;
                    if (otemp.Name != "btnInput" && otemp.Name != "btnTriangle")
                    {
                        otemp.Click += new EventHandler(ClickDigit_Click);
                    }
                }
            }
        }
        private void ClickDigit_Click(object sender, EventArgs e)
        {
            string value = string.Empty;
            Button borderButton = (Button)sender;
            if (borderButton != null)
            {
                if (borderButton.Tag == null)
                {
                    return;
                }
                value = borderButton.AccessibleName != null ? borderButton.AccessibleName : string.Empty;
                // A numeric AccessibleName is cast to Keys as a key code. keybd_event is the
                // fallback, used when SendOnMono returns false.
                if (IsNumber(value))
                {
                    if (!KeyPadBase.SendOnMono(this, (Keys)byte.Parse(value)))
                    {
                        keybd_event(byte.Parse(value), 0, 0, 0);
                        keybd_event(byte.Parse(value), 0, 2, 0);
                    }

                    // "96" is btnNum00's code: the key sent above gives one 0 and the extra "{0}"
                    // makes 00.
                    if (value == "96")    //小键盘0
                    {
                        KeyPadBase.Send(this, "{0}"); //再补一个0，输出00
                    }
                }
                else
                {
                    // Non-numeric names are wrapped in braces, so "?" is sent as "{?}".
                    KeyPadBase.Send(this, "{" + value + "}");
                }
                KeyboardEventHandlears e1 = new KeyboardEventHandlears(value);
                if (keyboard != null)
                {
                    keyboard(this, e1);
                }
            }

        }

        /// <summary>
        /// Uses int.TryParse, so any integer string counts, including a negative one; the catch
        /// returns false as well.
        /// </summary>
        private bool IsNumber(string Otext)
        {
            try
            {
                int imoney = 0;
                return int.TryParse(Otext, out imoney);
            }
            catch
            {
                return false;
            }
        }

        #endregion 数字键

        /// <summary>
        /// btnTriangle is excluded in UCkeyboard_Load and starts hidden, so clicking it sends no
        /// key.
        /// </summary>
        private void btnTriangle_Click(object sender, EventArgs e)
        {

        }
    }
}
