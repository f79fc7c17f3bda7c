// Stands in for AForge.Video (camera frame sources; not served by NuGet here): the IVideoSource
// contract that the DirectShow device and the player control share.
namespace AForge.Video
{
    public interface IVideoSource
    {
        string Source { get; }
        bool IsRunning { get; }
        void Start();
        void SignalToStop();
        void WaitForStop();
        void Stop();
    }
}
