// Stands in for Axgrdes6Lib, the Windows Forms host of the Grid++Report 6 designer ActiveX control
// (not served by NuGet here). No designer exists here: the control shows an empty area and keeps
// the report it is given unchanged.
using System.ComponentModel;
using System.Windows.Forms;
using gregn6Lib;

namespace Axgrdes6Lib
{
    public class AxGRDesigner : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }
        public IGridppReport Report { get; set; }

        public void Reload() { }
        public void Post() { }
        public void UpdateUI() { }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
