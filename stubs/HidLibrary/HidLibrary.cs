// Stands in for HidLibrary (USB HID devices through the Windows HID API; not served by NuGet here).
// That API does not exist here, so no device is ever found.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HidLibrary
{
    public class HidDevice : IDisposable
    {
        HidDevice() { }
        public void Dispose() { }
    }

    public static class HidDevices
    {
        public static IEnumerable<HidDevice> Enumerate(int vendorId, params int[] productIds) => Enumerable.Empty<HidDevice>();
    }
}
