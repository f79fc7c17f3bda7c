/*
 * Code-behind for a user control that only loads its XAML layout and adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace DrasaRia.TControl.UcUserControl
{
    /// <summary>
    /// UcItemSorters.xaml 的交互逻辑
    /// </summary>
    public partial class UcItemSorters : UserControl
    {
        public UcItemSorters()
        {
            InitializeComponent();
        }
    }
}
