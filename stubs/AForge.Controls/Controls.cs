// Stands in for AForge.Controls (not served by NuGet here): the VideoSourcePlayer that shows a
// camera's frames, and AForge's PictureBox. With no camera there are no frames: the player stays
// empty, IsRunning follows its source and GetCurrentVideoFrame returns null.
using System.Drawing;
using AForge.Video;

namespace AForge.Controls
{
    public class VideoSourcePlayer : System.Windows.Forms.Control
    {
        public delegate void NewFrameHandler(object sender, ref Bitmap image);

        public event NewFrameHandler NewFrame;

        public Color BorderColor { get; set; } = Color.Black;

        public IVideoSource VideoSource { get; set; }

        public bool IsRunning => VideoSource != null && VideoSource.IsRunning;

        public void Start() => VideoSource?.Start();

        public void SignalToStop() => VideoSource?.SignalToStop();

        public void WaitForStop() => VideoSource?.WaitForStop();

        public void Stop() => VideoSource?.Stop();

        public Bitmap GetCurrentVideoFrame() => null;
    }

    public class PictureBox : System.Windows.Forms.PictureBox { }
}
