// Stands in for AxWMPLib, the Windows Forms host of the Windows Media Player ActiveX control (not
// served by NuGet here). No media player exists here: the control keeps its settings and shows an
// empty area; play() plays nothing.
using System.ComponentModel;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        readonly Settings settingsImpl = new Settings();
        readonly Controls controlsImpl = new Controls();

        public AxHost.State OcxState { get; set; }
        public string URL { get; set; }
        public string uiMode { get; set; }
        public bool stretchToFit { get; set; }
        public bool fullScreen { get; set; }
        public IWMPSettings settings => settingsImpl;
        public IWMPControls Ctlcontrols => controlsImpl;

        public void BeginInit() { }
        public void EndInit() { }

        class Settings : IWMPSettings
        {
            public bool mute { get; set; }
            public int volume { get; set; } = 50;
            public void setMode(string bstrMode, bool varfMode) { }
        }

        class Controls : IWMPControls
        {
            public void play() { }
            public void stop() { }
        }
    }
}
