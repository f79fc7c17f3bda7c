/*
 * A one-button modal message window. The title and message are kept from the constructor and shown
 * on Loaded, and the OK button ends the dialog with DialogResult true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DrasaRia.TControl.UcUserControl
{
    /// <summary>
    /// UcWinMsgBox.xaml 的交互逻辑
    /// </summary>
    public partial class UcWinMsgBox : Window
    {
        private string CurrentTitle = "";
        private string CurrentElement = "";
        /// <summary>
        /// 用户消息
        /// </summary>
        /// <param name="strElement">消息体</param>
        /// <param name="strTitle">标题</param>
        public UcWinMsgBox(string strElement, string strTitle)
        {
            InitializeComponent();
            this.CurrentTitle = strTitle;
            this.CurrentElement = strElement;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtTitle.Text = CurrentTitle;
            this.txtTips.Text = CurrentElement;
        }

        /// <summary>
        /// True is the only result this window sets, so a caller of ShowDialog cannot tell an OK
        /// click from any other close.
        /// </summary>
        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {

            this.DialogResult = true;
            this.Close();
        }
    }
}
