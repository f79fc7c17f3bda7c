// Stands in for AForge.Video.DirectShow (DirectShow cameras; not served by NuGet here). DirectShow
// does not exist here, so the device list is empty, as on a machine with no camera, and a device
// opened by name delivers no frames and stops at once.
using System;
using System.Collections;
using System.Collections.Generic;
using AForge.Video;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid(0x860BB310, 0x5D01, 0x11D0, 0xBD, 0x3B, 0x00, 0xA0, 0xC9, 0x11, 0xCE, 0x86);
    }

    public class FilterInfo
    {
        public FilterInfo(string monikerString) { MonikerString = monikerString; Name = monikerString; }
        public string Name { get; }
        public string MonikerString { get; }
    }

    public class FilterInfoCollection : CollectionBase
    {
        // No DirectShow filters of any category can be enumerated here.
        public FilterInfoCollection(Guid category) { }

        public FilterInfo this[int index] => (FilterInfo)InnerList[index];
    }

    public class VideoCaptureDevice : IVideoSource
    {
        public VideoCaptureDevice(string deviceMoniker) { Source = deviceMoniker; }
        public string Source { get; }
        public bool IsRunning => false;
        public void Start() { }
        public void SignalToStop() { }
        public void WaitForStop() { }
        public void Stop() { }
    }
}
