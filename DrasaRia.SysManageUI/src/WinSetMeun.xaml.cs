/*
 * Runs the settings window with three tabs. UpdateCurrentTab colours the labels so the active tab
 * shows green. The basic-settings and label buttons navigate BodyFrame to a page that is created
 * on first use and then reused. The hardware button only recolours the labels. Window_Loaded opens
 * the basic-settings tab first.
 */
using DrasaRia.AllLibrary;
using DrasaRia.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// WinSetMeun.xaml 的交互逻辑
    /// </summary>
    public partial class WinSetMeun : Window
    {
        /// <summary>
        /// Each page is created on first use and kept in its field, so its state lasts while the
        /// window is open.
        /// </summary>
        WinPageElecSetting PageElecSetting;
        WinDesignerPrintView DesignerPrintView;

        public WinSetMeun()
        {
            InitializeComponent();
        }

        private void BtnBasicSettings_Click(object sender, RoutedEventArgs e)
        {
            UpdateCurrentTab(0);
            if(PageElecSetting == null)
            {
                PageElecSetting = new WinPageElecSetting();
            }
            // Navigating to the reused page fires its Loaded event again, which makes the page
            // reload its stored settings.
            BodyFrame.Navigate(PageElecSetting);
        }
        private void BtnHardwareSetup_Click(object sender, RoutedEventArgs e)
        {
            UpdateCurrentTab(1);
        }

        private void BtnLabelSetting_Click(object sender, RoutedEventArgs e)
        {
            UpdateCurrentTab(2);

            if (DesignerPrintView == null)
            {
                DesignerPrintView = new WinDesignerPrintView();
            }
            BodyFrame.Navigate(DesignerPrintView);
        }

        /// <summary>
        /// 更新当前电子秤设置的位置状态
        /// </summary>
        /// <param name="Current"></param>
        public void UpdateCurrentTab(int Current)
        {
            // Green marks the active tab and grey marks the others. A Current value other than 0,
            // 1 or 2 leaves every label as it is.
            string strOpenColor = "#2CBB79";
            string strColsColor = "#484848";
            //设置状态
            BrushConverter converter = new BrushConverter();
            if (Current == 0)
            {
                lblBasicSettings.Foreground = (Brush)converter.ConvertFromString(strOpenColor);
                lblHardwareSetup.Foreground = (Brush)converter.ConvertFromString(strColsColor);
                lblLabelSetting.Foreground = (Brush)converter.ConvertFromString(strColsColor);
            }
            else if (Current == 1)
            {
                lblBasicSettings.Foreground = (Brush)converter.ConvertFromString(strColsColor);
                lblHardwareSetup.Foreground = (Brush)converter.ConvertFromString(strOpenColor);
                lblLabelSetting.Foreground = (Brush)converter.ConvertFromString(strColsColor);
            }
            else if (Current == 2)
            {
                lblBasicSettings.Foreground = (Brush)converter.ConvertFromString(strColsColor);
                lblHardwareSetup.Foreground = (Brush)converter.ConvertFromString(strColsColor);
                lblLabelSetting.Foreground = (Brush)converter.ConvertFromString(strOpenColor);
            }
        }

        private void BtnRetrunSeting_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Passes null for sender and args, which the handler does not use.
            BtnBasicSettings_Click(null,null);
        }
    }
}
