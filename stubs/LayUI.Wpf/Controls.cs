// Stands in for the LayUI.Wpf control library (not served by NuGet here): the controls the program's
// .xaml files place, each the WPF control it extends, with that control's own look and behaviour.
using System.Windows.Controls;

namespace LayUI.Wpf.Controls
{
    public class LayButton : Button { }

    public class LayCheckBox : CheckBox { }

    public class LayDatePicker : DatePicker { }
}
