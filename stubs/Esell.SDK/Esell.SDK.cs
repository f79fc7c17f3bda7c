// Stands in for the Esell advertising SDK (Esell.SDK: an ad slot on the customer screen filled from
// the ad platform; not served by NuGet here). The ad platform cannot be reached from here, so the
// slot stays empty; no ad is shown or counted.
using System.Windows.Forms;

namespace Esell.SDK.Config
{
    public static class ConfigManager
    {
        public static string UniqueCode { get; set; }
        public static string DeviceName { get; set; }
        public static void Init() { }
    }
}

namespace Esell.SDK.Controls
{
    public class AdSlotModel
    {
        public int Id { get; set; }
    }

    public class AdSlotControl : Control
    {
        public AdSlotModel Slot { get; private set; }
        public void Init(AdSlotModel slot) { Slot = slot; }
    }
}
