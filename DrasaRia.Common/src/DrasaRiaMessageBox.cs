/*
 * Shows the application's modal message and confirmation forms, centred on screen, with the POS
 * version from Utils.GetPOSVersion in the title, either alone or after the caller's title and a
 * hyphen. Each helper builds the form, blocks in ShowDialog and disposes the form before
 * returning, so the caller resumes only once the form has closed. The confirmation variants read
 * DialogResult before the form is disposed. A separate path closes a window by its exact title:
 * StartKiller arms a two-second Windows Forms timer, and its tick posts WM_CLOSE to the top-level
 * window whose title equals the shared StrText field.
 */
using DrasaRia.CommonTool;
using DrasaRia.TControl;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    public class DrasaRiaMessageBox
    {
        /// <summary>
        /// 可以关闭MessageBox.
        /// </summary>
        public const int WM_CLOSE = 0x10;
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Title that timer1_Tick searches for; it is read when the tick fires, so it must be set
        /// before then, and null is searched as an empty title.
        /// </summary>
        public static string StrText;

        /// <summary>
        /// Set to OK only by the ShowMsg(string, params int[]) overload after its dialog closes,
        /// and never reset here, so it records that such a dialog was shown, not which button was
        /// pressed.
        /// </summary>
        public static DialogResult dialogesult = DialogResult.No;

        /// <summary>
        /// 显示信息
        /// </summary>
        /// <param name="strContent">内容</param>
        /// <param name="timerNumber">自动关闭窗口的秒数（不输入为不自动关闭）</param>
        public static void ShowMsg(string strContent, params int[] timerNumber)
        {       
            string strTitle = Utils.GetPOSVersion();
            using (FrmMsgBox msgForm = new FrmMsgBox(strContent, strTitle, CommonAPI.HeaderColor, timerNumber))
            {
                msgForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                msgForm.ShowDialog();
                // The form's timer is disposed and cleared after ShowDialog returns so it cannot
                // tick against a disposed form; it is null-checked because the form may not have
                // created one.
                if (msgForm.timer != null)
                {
                    msgForm.timer.Dispose();
                    msgForm.timer = null;
                }
                msgForm.Dispose();
            }
            dialogesult = DialogResult.OK;
        }
        /// <summary>
        /// 显示信息
        /// </summary>
        /// <param name="strContent">消息的内容</param>
        /// <param name="strTitle">消息框的标题栏名称</param>
        /// <param name="timerNumber">自动关闭窗口的秒数（不输入为不自动关闭）</param>
        public static void ShowMsg(string strContent, string strTitle, params int[] timerNumber)
        {
            // Example: a title of "Sale" becomes "Sale-" followed by the version string.
            strTitle += "-" + Utils.GetPOSVersion();
            using (FrmMsgBox msgForm = new FrmMsgBox(strContent, strTitle, CommonAPI.HeaderColor, timerNumber))
            {
                msgForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                msgForm.ShowDialog();
                if (msgForm.timer != null)
                {
                    msgForm.timer.Dispose();
                    msgForm.timer = null;
                }
                msgForm.Dispose();
            }
        }

        /// <summary>
        /// 按消息类型显示信息（错误时标题栏为红色）
        /// </summary>
        public static void ShowMsg(string strContent, FormEnumType formType)
        {
            ShowTypeMsg(strContent, Utils.GetPOSVersion(), formType);
        }

        /// <summary>
        /// 按消息类型显示信息（错误时标题栏为红色）
        /// </summary>
        public static void ShowMsg(string strContent, string strTitle, FormEnumType formType)
        {
            ShowTypeMsg(strContent, strTitle + "-" + Utils.GetPOSVersion(), formType);
        }

        private static void ShowTypeMsg(string strContent, string strTitle, FormEnumType formType)
        {
            // Only FormEnumType.错误 gets the fixed "220,53,69" header colour, the red one the
            // summary mentions; every other type uses CommonAPI.HeaderColor, and no auto-close
            // seconds are passed to the form.
            string headerColor = formType == FormEnumType.错误 ? "220,53,69" : CommonAPI.HeaderColor;
            using (FrmMsgBox msgForm = new FrmMsgBox(strContent, strTitle, headerColor))
            {
                msgForm.StartPosition = FormStartPosition.CenterScreen;
                msgForm.ShowDialog();
            }
        }

        /// <summary>
        /// 显示消息并返回DialogResult
        /// </summary>
        /// <param name="strContent">消息内容</param>
        /// <param name="strTitle">标题蓝标题</param>
        /// <param name="ExtContent">扩展内容</param>
        public static DialogResult ShowConfirmMsg(string strContent, string strTitle,MessageParam ExtContent=null)
        {
            strTitle += "-" + Utils.GetPOSVersion();
            using (FrmConfirmMsgBox msgForm = new FrmConfirmMsgBox(strContent, strTitle,CommonAPI.HeaderColor, ExtContent))
            {
                msgForm.StartPosition = FormStartPosition.CenterScreen;
                msgForm.ShowDialog();
                // The result is read while the form is still intact, before Dispose runs.
                DialogResult dlgResult = msgForm.DialogResult;
                msgForm.Dispose();
                
                return dlgResult;
            }
        }

        /// <summary>
        /// 显示消息并返回DialogResult, titled with the POS version alone as ShowMsg(strContent) is.
        /// </summary>
        public static DialogResult ShowConfirmMsg(string strContent)
        {
            using (FrmConfirmMsgBox msgForm = new FrmConfirmMsgBox(strContent, Utils.GetPOSVersion(), CommonAPI.HeaderColor, null))
            {
                msgForm.StartPosition = FormStartPosition.CenterScreen;
                msgForm.ShowDialog();
                // Returning inside the using block still disposes the form, after DialogResult has
                // been read.
                return msgForm.DialogResult;
            }
        }

        /// <summary>
        /// 显示消息并返回DialogResult
        /// </summary>
        /// <param name="strContent">消息内容</param>
        /// <param name="strTitle">标题蓝标题</param>
        /// <param name="timerNumber">指定对话框消失前的间隔时间,负数是禁用自动取消</param>
        public static DialogResult ShowConfirmMsgtime(string strContent,string strTitle, params int[] timerNumber)
        {
            strTitle += "-" + Utils.GetPOSVersion();
            // This variant uses FrmMsgBoxNew with CommonAPI.Pifu and returns the form's
            // DialogResult once its timer has been cleaned up.
            using (FrmMsgBoxNew msgForm = new FrmMsgBoxNew(strContent,strTitle, CommonAPI.Pifu, timerNumber))
            {
                msgForm.StartPosition = FormStartPosition.CenterScreen;
                msgForm.ShowDialog();
                if (msgForm.timer != null)
                {
                    msgForm.timer.Dispose();
                    msgForm.timer = null;
                }

                DialogResult dlgResult = msgForm.DialogResult;
                msgForm.Dispose();
                return dlgResult;
            }
        }


        /// <summary>
        /// 启动Killer
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="timerNumber"></param>
        static void StartKiller(string strText, params int[] timerNumber)
        {
            // This is System.Windows.Forms.Timer, so Tick runs on the calling thread and only
            // while that thread pumps messages, for example during a ShowDialog that follows; the
            // timer stops itself on its first tick.
            Timer timer1 = new Timer();//创建时间控件
            timer1.Interval = 2000;//设置间隔时间为2000ms=2s
            // 设置响应函数
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Start();


        }

        /// <summary>
        /// Closes the window titled StrText once and then stops the timer, so a window shown after
        /// that first tick stays open.
        /// </summary>
        private static void timer1_Tick(object sender, EventArgs e)  //2S后关闭窗口并停止计时
        {

            KillMessageBox(StrText);
            if (sender != null)
            {
                ((Timer)sender).Stop(); // 停止计时
            }

 
        }

        /// <summary>
        /// 关闭指定标题的窗口
        /// </summary>
        /// <param name="str"></param>
        static void KillMessageBox(string str)
        {
            try
            {
                // With a null class name FindWindow matches any top-level window whose title
                // equals the text exactly; IntPtr.Zero means none was found and nothing is posted.
                // PostMessage queues WM_CLOSE without waiting, and any exception is swallowed so
                // it never escapes the timer tick.
                IntPtr ptr = FindWindow(null, str ?? "");
                if (ptr != IntPtr.Zero)
                {
                    PostMessage(ptr, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
                }
            }
            catch
            {

            }
            
        }
    }
}
