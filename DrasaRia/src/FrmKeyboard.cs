/*
 * Presents a borderless on-screen keyboard whose button clicks are turned into keystrokes for
 * whatever window currently has focus. On load every button gets key images and a shared click
 * handler, and reflection clears each button's Selectable style so clicks never take focus. A
 * click reads the button's AccessibleName: numeric names are sent as virtual-key codes, others as
 * braced SendKeys text, and the value is then passed to keyboardsales subscribers. The Shown
 * handler records the installed input languages with 1-based numbers, which the input button uses
 * to move to the next language. The case button flips flag and swaps every button's image between
 * the key_ and key_B sets.
 */
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 软键盘
    /// </summary>
    public partial class FrmKeyboard : Form
    {
        /// <summary>
        /// Set to true during Load; btnBig_Click flips it and uses its old value to pick which
        /// image set to apply.
        /// </summary>
        public bool flag = false;//记录大小写状态
        /// <summary>
        /// 阻止窗体激活，通过CreateParams的创建参数
        /// </summary>
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        /// <summary>
        /// NOACTIVATE keeps focus in the target window so keystrokes sent by this form land there;
        /// TOOLWINDOW keeps the form off the taskbar and Alt+Tab.
        /// </summary>
        private const int WS_EX_NOACTIVATE = 0x08000000;

        /// <summary>
        /// 输入法集合
        /// </summary>
        private List<InputLanguageModel> lstLanguage = new List<InputLanguageModel>();


        //声明键盘事件
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        //声明一个委托
        public delegate void KeyboardEventHandler(object sender, KeyboardEventHandlearsales e);
        //声明事件
        public event KeyboardEventHandler keyboardsales;

        /// <summary>
        /// 按键事件参数
        /// </summary>
        public class KeyboardEventHandlearsales : EventArgs
        {
            /// <summary>
            /// The pressed button's AccessibleName, for example "65" for the a key or "/" for the
            /// slash key.
            /// </summary>
            private string m_Value;

            public KeyboardEventHandlearsales(string value)
            {
                m_Value = value;
            }

            public string M_Value
            {
                get { return m_Value; }
            }
        }



        public FrmKeyboard()
        {
            InitializeComponent();
        }

        private void Keyboard_Click(object sender, KeyboardEventHandlearsales e)
        {
            
        }


        

        /// <summary>
        /// Read by WinForms when the window handle is created, so the skin colour is also applied
        /// at that time: skin 2 gives brown, skin 3 blue, and any other value green.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                #region 设置软键盘背景颜色
                if (SysConfig.GetInstance().Skin == 2)
                {
                    BackColor = ColorTranslator.FromHtml("#A56032");    //棕色
                }
                else if (SysConfig.GetInstance().Skin == 3)
                {
                    BackColor = ColorTranslator.FromHtml("#00acf5");    //蓝色
                }
                else
                {
                    BackColor = ColorTranslator.FromHtml("#67b546");    //绿色 
                }
                #endregion
                CreateParams param = base.CreateParams;
                //控制窗口不被激活
                param.ExStyle = param.ExStyle | WS_EX_TOOLWINDOW | WS_EX_NOACTIVATE;
                // A zero parent makes this a top-level window with no owner.
                param.Parent = IntPtr.Zero;
                return param;
            }
        }

        #region 大小写切换
        /// <summary>
        /// When flag is true it becomes false and the key_B images are applied; otherwise it
        /// becomes true and the key_ images are applied. btnBig's own image is set after the loop
        /// so it overrides the image the loop gave it from its Tag "Big".
        /// </summary>
        private void btnBig_Click(object sender, EventArgs e)
        {
            string strPath = string.Empty;
            if (flag)
            {
                // 小写
                flag = false;
                strPath = Utils.GetFilePath("icon/KeyBoard/key_lower.png");
                BigBackGroundImage();//设置图片

            }
            else
            {
                //大写
                flag = true;
                strPath = Utils.GetFilePath("icon/KeyBoard/key_Big.png");
                LowerBackGroundImage();//设置图片
            }
            if (!string.IsNullOrEmpty(strPath))
            {
                btnBig.BackColor = Color.Transparent;
                btnBig.FlatAppearance.BorderSize = 0;
                btnBig.BackgroundImageLayout = ImageLayout.Stretch;
                btnBig.BackgroundImage = Image.FromFile(strPath);
            }
        }
        #endregion

        #region 切换小写


        /// <summary>
        /// 设置背景图片为小写图片
        /// </summary>
        public void LowerBackGroundImage()
        {
            // Each button with a Tag loses its text and takes the image key_{Tag}.png, for example
            // key_q.png. A button whose path comes back empty keeps its current look, but its text
            // is still cleared.
            foreach (Control Ctl in this.Controls)
            {
                if (Ctl is Button)
                {
                    Button bt = (Button)Ctl;
                    SetButton(bt);
                    if (bt.Tag != null)
                    {
                        bt.Text = "";
                        string strPath = Utils.GetFilePath("icon/KeyBoard/key_" + bt.Tag + ".png");
                        if (!string.IsNullOrEmpty(strPath))
                        {
                            bt.BackColor = Color.Transparent;
                            bt.FlatAppearance.BorderSize = 0;
                            bt.BackgroundImageLayout = ImageLayout.Stretch;
                            bt.BackgroundImage = Image.FromFile(strPath);
                        }
                    }
                }
            }
        }
        #endregion

        #region 切换大写

        /// <summary>
        /// 设置背景图片为大写图片
        /// </summary>
        public void BigBackGroundImage()
        {
            foreach (Control Ctl in this.Controls)
            {
                if (Ctl is Button)
                {
                    Button bt = (Button)Ctl;
                    SetButton(bt);
                    if (bt.Tag != null)
                    {
                        bt.Text = "";
                        // Same as LowerBackGroundImage except for the B prefix, for example
                        // key_Bq.png for the q button.
                        string strPath = Utils.GetFilePath("icon/KeyBoard/key_B" + bt.Tag + ".png");
                        if (!string.IsNullOrEmpty(strPath))
                        {
                            bt.BackColor = Color.Transparent;
                            bt.FlatAppearance.BorderSize = 0;
                            bt.BackgroundImageLayout = ImageLayout.Stretch;
                            bt.BackgroundImage = Image.FromFile(strPath);
                        }
                    }
                }
            }
        }
        #endregion
        private void FrmKeyboard_Shown(object sender, EventArgs e)
        {
            #region 获取计算机安装的输入法
            if (InputLanguage.InstalledInputLanguages != null)
            {
                // Numbering starts at 1 so that LintNo of one entry is the list index of the next
                // entry, which btnInput_Click depends on.
                int count = 1;
                foreach (InputLanguage language in InputLanguage.InstalledInputLanguages)
                {
                    InputLanguageModel model = new InputLanguageModel();
                    model.LintNo = count;
                    model.LanguageName = language.LayoutName;
                    model.inputLanguage = language;
                    lstLanguage.Add(model);
                    count++;
                }
            }
            #endregion
        }



        #region 窗体加载完毕

        /// <summary>
        /// Starts in the key_ image set with flag true, so the first click on the case button
        /// switches to the key_B set.
        /// </summary>
        private void FrmKeyboard_Load(object sender, EventArgs e)
        {
            flag = true;
            LowerBackGroundImage();
            foreach (Control Ctl in this.Controls)
            {
                if (Ctl is Button)
                {
                    Button bt = (Button)Ctl;
                    SetButton(bt);
                    // These two have their own handlers and must not send keys. btnBig is not
                    // excluded, so a click on it also sends its AccessibleName "20" as a key.
                    if (bt.Name != "btnInput" && bt.Name != "btnTriangle")
                    {
                        bt.Click += new EventHandler(btn_Click);

                    }
                }
            }
        }
        #endregion

        #region 按下按钮

        private void btn_Click(object sender, EventArgs e)
        {
            string strValue = string.Empty;
            Button btn = (Button)sender;
            if (btn != null)
            {
                if (btn.Tag == null)
                {
                    return;
                }

                // AccessibleName, not Text, holds the value to send, because Text is cleared when
                // the images are applied.
                strValue = btn.AccessibleName ?? string.Empty;


                // A numeric name is a virtual-key code, for example "65" cast to Keys gives
                // Keys.A. It must fit in a byte (0–255) for Byte.Parse; the largest here is "110".
                if (IsNumber(strValue))
                {
                    //输入数字。补全按键值
                    if (!DrasaRia.TControl.KeyPadBase.SendOnMono(this, (Keys)Byte.Parse(strValue)))
                    {
                        // Key down, then key up (flag 2); without the second call the key would
                        // stay held down.
                        keybd_event(Byte.Parse(strValue), 0, 0, 0);
                        keybd_event(Byte.Parse(strValue), 0, 2, 0);
                    }
                }
                else
                {
                    // Non-numeric names are wrapped in braces, so "/" becomes "{/}" and "\""
                    // becomes "{\"}".
                    DrasaRia.TControl.KeyPadBase.Send(this, "{" + strValue + "}");
                }
                //激发事件
                KeyboardEventHandlearsales arsales = new KeyboardEventHandlearsales(strValue);
                // Subscribers get the same string that was sent, for example "65", not the letter
                // on the key.
                keyboardsales(this, arsales);
            }
        }
        #endregion

        #region 判断整数型数据
        /// <summary>
        /// 判断整数型数据
        /// </summary>
        /// <param name="Otext">值</param>
        /// <returns></returns>
        private bool IsNumber(string Otext)
        {
            try
            {
                int n = 0;
                // True for anything int.TryParse accepts, such as "110", and false for "/" or ",".
                return int.TryParse(Otext, out n);
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 关闭窗口
        /// <summary>
        /// Only hides the form, so the language list and the case state stay as they were for the
        /// next show.
        /// </summary>
        private void btnTriangle_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
        #endregion

        #region 输入法切换
        /// <summary>
        /// 输入法切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInput_Click(object sender, EventArgs e)
        {
            #region 多语言设置

            // The current layout is matched by name against the list built in FrmKeyboard_Shown,
            // ignoring case; if there is no match, or the list is empty, nothing changes.
            string Current = (!string.IsNullOrEmpty(InputLanguage.CurrentInputLanguage.LayoutName)) ? InputLanguage.CurrentInputLanguage.LayoutName : string.Empty;
            if (!string.IsNullOrEmpty(Current) && this.lstLanguage != null)
            {
                //计算出机器上的输入序号
                InputLanguageModel inputModel = lstLanguage.FirstOrDefault(p => string.Compare(p.LanguageName, Current, true) == 0);
                if (inputModel != null)
                {
                    // With 3 languages: if the current one is LintNo 2, index 2 (the third) is
                    // chosen; if it is LintNo 3, which equals Count, the choice wraps to index 0.
                    if (inputModel.LintNo == this.lstLanguage.Count)
                    {
                        //最后一项
                        InputLanguage.CurrentInputLanguage = this.lstLanguage[0].inputLanguage;
                    }
                    else
                    {
                        if (inputModel.LintNo < this.lstLanguage.Count)
                        {
                            //切换到下一项
                            InputLanguage.CurrentInputLanguage = this.lstLanguage[inputModel.LintNo].inputLanguage;
                        }
                    }
                }
            }


            #endregion

        }
        #endregion
        #region 按钮不获取焦点

        /// <summary>
        /// 使按钮不可获得焦点，避免点击时抢走输入焦点
        /// </summary>
        /// <param name="button"></param>
        private void SetButton(Button button)
        {
            // SetStyle is protected, so it is reached through reflection. With Selectable false, a
            // click does not move focus to the button, and focus stays where the keystrokes should
            // go.
            button.GetType().GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod).Invoke(button, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new object[] { ControlStyles.Selectable, false }, Application.CurrentCulture);
        }
        #endregion




    }
}
