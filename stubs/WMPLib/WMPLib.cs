// Stands in for WMPLib, the Windows Media Player COM type library (not served by NuGet here): the
// settings and controls interfaces of the player that the ad screens use through AxWMPLib.
namespace WMPLib
{
    public interface IWMPSettings
    {
        bool mute { get; set; }
        int volume { get; set; }
        void setMode(string bstrMode, bool varfMode);
    }

    public interface IWMPControls
    {
        void play();
        void stop();
    }
}
