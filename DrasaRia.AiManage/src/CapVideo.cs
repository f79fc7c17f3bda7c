/*
 * Opens the video device numbered by aiVideoSelect and, after each 50 ms delay, copies the newest
 * frame into the public frame field for other code to read. The loop ends when capture is set to
 * null from outside, the device closes, a read returns an empty frame, or an exception is raised
 * and swallowed. Both fields are then disposed and cleared.
 */
using System;
using System.Threading.Tasks;
using OpenCvSharp;

namespace DrasaRia.AiManage
{
    /// <summary>
    /// OPENCV
    /// </summary>
    public class CapVideo
    {
        /// <summary>
        /// 视频参数
        /// </summary>
        public VideoCapture capture = null;

        public Mat frame = null;

        /// <summary>
        /// 视频参数
        /// </summary>
        public int aiVideoSelect { get; set; } = 0;

        /// <summary>
        /// 调用OPENCV
        /// </summary>
        public async void OpenCv()
        {
            try
            {
                using (var localCapture = new VideoCapture(aiVideoSelect))
                {
                    capture = localCapture;
                    if (capture.IsOpened())
                    {
                        int sleepTime = 50;
                        while (true)
                        {
                            await Task.Delay(sleepTime);
                            if (capture == null) { break; }
                            if (!capture.IsOpened()) { break; }
                            using (var currentFrame = new Mat())
                            {
                                capture.Read(currentFrame);
                                if (currentFrame.Empty()) { break; }
                                // The previous frame is disposed before it is replaced, and the
                                // read buffer is cloned because currentFrame is freed when its
                                // using block ends. Any reader still holding the old frame
                                // reference will find it disposed.
                                frame?.Dispose();
                                frame = currentFrame.Clone();
                            }
                            Cv2.WaitKey(30);
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                // Both are disposed on exit and the public fields are cleared once the
                // loop stops.
                frame?.Dispose();
                frame = null;
                capture?.Dispose();
                capture = null;
            }
        }
    }
}
