/*
 * Adds extension methods for Windows Forms text boxes. Watermark methods send the edit control's
 * cue banner message to set or clear placeholder text. The numeric helpers attach a KeyPress
 * handler that blocks keys by setting Handled. IsPositiveNumber2 is instead called from an
 * existing KeyPress handler with that handler's event args. In each case a key is rejected only by
 * looking at the current Text and the pressed character.
 */
using System;
using System.Windows.Forms;
using TextBoxWatermark;
using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    public static class TextBoxTool
    {
        /// <summary>
        /// Edit control message that sets cue banner text.
        /// </summary>
        private const int EM_SETCUEBANNER = 0x1501;
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)]string lParam);
        /// <summary>
        /// 设置水印 
        /// </summary>
        /// <param name="textBox">文本框对象</param>
        /// <param name="watermark">水印文本</param>
        public static void SetWatermark(this WatermarkTextBox textBox, string watermark)
        {
            // A wParam of 1 keeps the cue text shown even while the box has focus.
            SendMessage(textBox.Handle, EM_SETCUEBANNER, 1, watermark);
        }

        /// <summary>
        /// 清除水印 
        /// </summary>
        /// <param name="textBox">文本框对象</param>
        public static void ClearWatermark(this TextBox textBox)
        {
            // Sending an empty string removes the cue text.
            SendMessage(textBox.Handle, EM_SETCUEBANNER, 0, string.Empty);
        }

        /// <summary>
        /// 是否是数字
        /// </summary>
        public static void IsNumber(this TextBox ctrol)
        {

            // Each call adds another handler, so calling it twice on one box runs the checks
            // twice.
            ctrol.KeyPress += delegate (object s, KeyPressEventArgs e)
            {

                // Key 8 is Backspace and always passes this first check. The checks do not return
                // early, and none sets Handled back to false, so any failing check blocks the key.
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')//是否为数字 0-9
                {
                    e.Handled = true;
                }
                // A minus sign is accepted only in an empty box.
                if (e.KeyChar == '-' && ((TextBox)s).Text != "")
                {
                    e.Handled = true;
                }
                if (e.KeyChar == '.' && ((TextBox)s).Text.IndexOf('.') != -1)//输入.之前判断是否有.
                {
                    e.Handled = true;
                }

                // A dot cannot be the first character typed.
                if (e.KeyChar == '.' && ((TextBox)s).Text == "")//输入.之前判断是否有内容
                {
                    e.Handled = true;
                }

                if (e.KeyChar != '.'//不是.
                    && ((TextBox)s).Text == "0"//存在0
                    && e.KeyChar != 8)//不是删除键
                {
                    // After a lone "0", only a dot or Backspace is accepted, so "0" then '5' is
                    // blocked while "0" then '.' gives "0.".
                    e.Handled = true;
                }
                if (((TextBox)s).Text == "-" && e.KeyChar == '.')
                {
                    // Blocks "-" followed by a dot.
                    e.Handled = true;
                }

            };

        }


        /// <summary>
        ///不包含小数点 是否是数字
        /// </summary>
        public static void IsNumberNoDor(this TextBox ctrol)
        {

            ctrol.KeyPress += delegate (object s, KeyPressEventArgs e)
            {

                // Accepts digits, Backspace and a minus sign. A dot is rejected here.
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '-')//是否为数字 0-9
                {
                    e.Handled = true;
                }
                if (e.KeyChar == '-' && ((TextBox)s).Text != "")
                {
                    e.Handled = true;
                }

            };

        }
        /// <summary>
        /// 是否是正数
        /// </summary>
        public static void IsPositiveNumber(this TextBox ctrol)
        {

            ctrol.KeyPress += delegate (object s, KeyPressEventArgs e)
            {
                // Backspace (8) and Enter (13) pass. Any other key that is not a digit is blocked.
                if (e.KeyChar != 8 && e.KeyChar != 13)
                {
                    if (e.KeyChar < '0' || e.KeyChar > '9')
                    {
                        e.Handled = true;
                    }
                }
            };

        }


        /// <summary>
        /// 是否是正数(NumKeyPress添加到Control.cs)才能调用
        /// </summary>
        public static void IsPositiveNumber2(this TextBox s, KeyPressEventArgs e, int dorLen)
        {


            // Only digits, Backspace and a dot get past this check. Each failed check returns at
            // once.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')//只能输入数字和小数点
            {
                e.Handled = true;
                return;
            }

            if (e.KeyChar == '.' && s.Text.IndexOf('.') != -1)//输入.之前判断是否有.
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar == '.' && s.Text == "")//开头不能为.
            {
                e.Handled = true;
                return;
            }

            // After a lone "0", another digit is refused, so "0" then '3' is blocked.
            if (e.KeyChar != '.' && s.Text == "0" && e.KeyChar != 8)//0后面非点
            {
                e.Handled = true;
                return;
            }
            //验证小数位
            if (s.Text.IndexOf('.') != -1 && e.KeyChar != 8 && s.Text.Split('.')[1].Length >= dorLen)
            {
                // Limits digits after the dot to dorLen. With dorLen 2, "1.25" then '3' is
                // blocked, while Backspace is still allowed.
                e.Handled = true;
                return;
            }



        }
    }
}
