/*
 * A modal yes/no dialog showing a title and a message. The texts are stored by the constructor and
 * written into the window on Loaded. The two buttons set DialogResult to false or true, which
 * becomes the return value of ShowDialog for the caller.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrasaRia.TControl.UcUserControl
{
    /// <summary>
    /// WinConfirmMsg.xaml 的交互逻辑
    /// </summary>
    public partial class UcWinConfirmMsg : Window
    {
        private string CurrentTitle = "";
        private string CurrentElement = "";

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="strElement">消息体</param>
        /// <param name="strTitle">标题</param>
        public UcWinConfirmMsg(string strElement, string strTitle)
        {
            InitializeComponent();
            this.CurrentTitle = strTitle;
            this.CurrentElement = strElement;
        }

        /// <summary>
        /// Setting DialogResult is only allowed on a window opened with ShowDialog.
        /// </summary>
        private void BtnNo_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Copies the stored title and message into the text blocks once the XAML elements exist.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtTitle.Text = CurrentTitle;
            this.txtTips.Text = CurrentElement;
        }
    }
}
