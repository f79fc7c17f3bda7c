using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// WinDesignerPrintView.xaml 的交互逻辑：标签设置页，内嵌标签模板设置窗体
    /// </summary>
    public partial class WinDesignerPrintView : Page
    {
        public WinDesignerPrintView()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The page is kept and reused by WinSetMeun, so the form is created only once.
            if (HostLabelSetting.Child != null)
            {
                return;
            }
            FrmTagLabelSetting frm = new FrmTagLabelSetting
            {
                TopLevel = false,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };
            HostLabelSetting.Child = frm;
            frm.Show();
        }
    }
}
