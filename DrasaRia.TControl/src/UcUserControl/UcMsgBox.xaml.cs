/*
 * Modal message window. Its constructor stores a title and message text, and its Loaded handler
 * copies them into the window's text blocks. The OK button closes it with a true dialog result.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrasaRia.TControl.UcUserControl
{
    /// <summary>
    /// UcMsgBox.xaml 的交互逻辑
    /// </summary>
    public partial class UcMsgBox : Window
    {
        private string CurrentTitle = "";
        private string CurrentElement = "";

        public UcMsgBox(string strTitle, string strElement)
        {
            InitializeComponent();
            CurrentTitle = strTitle;
            CurrentElement = strElement;
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult requires the window to have been opened with ShowDialog, which
            // then returns true to the caller.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// 界面加载完成
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.txtTitle.Text = this.CurrentTitle;
            this.txtTips.Text = this.CurrentElement;
        }
    }
}
