/*
 * Keeps one lazily created shared object holding a recognition lock flag and a scale handle and
 * feature string, and offers two static helpers that cut a region out of a camera frame. The lock
 * flag is cleared by AiCommon.AiRecognize and AiCommon.AiStudyRecognize in their finally blocks.
 * GetCoordinateBitmap masks the frame with a four-point polygon on a fixed 640x480 canvas.
 * GetOldCoordinateBitmap copies an axis-aligned rectangle taken from the points.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using Newtonsoft.Json;
using System.Web;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DrasaRia.AiManage
{
    /// <summary>
    /// AI工具类.
    /// </summary>
    public class CAiUtils
    {
        /// <summary>
        /// Holds the single shared object; it is created on the first GetInstance call and kept for
        /// the life of the process.
        /// </summary>
        private static CAiUtils instance = null;
        /// <summary>
        /// AI识别锁.
        /// </summary>
        public bool lockRegzStudyStatus { get; set; } = false;
        /// <summary>
        /// 不允许被初始化.
        /// </summary>
        private CAiUtils()
        {
        }
        /// <summary>
        /// 获取当前唯一实例.
        /// </summary>
        /// <returns></returns>
        public static CAiUtils GetInstance()
        {
            // Only the first call constructs the object, so every caller reads and writes the same
            // lock flag, handle and feature string.
            if (instance == null)
            {
                instance = new CAiUtils();
            }

            return instance;
        }
        /// <summary>
        /// 智能秤cIntPtr.
        /// </summary>
        public IntPtr cIntPtr { get; set; }
        /// <summary>
        /// 智能秤特征值.
        /// </summary>
        public string cFeatureStr { get; set; }
        /// <summary>
        /// 截取图片中清晰区域.
        /// </summary>
        /// <param name="tmpMap">原图片.</param>
        /// <param name="oneX">坐标一X.</param>
        /// <param name="oneY">坐标一Y.</param>
        /// <param name="twoX">坐标二X.</param>
        /// <param name="twoY">坐标二Y.</param>
        /// <param name="threeX">坐标三X.</param>
        /// <param name="threeY">坐标三Y.</param>
        /// <param name="fourX">坐标四X.</param>
        /// <param name="fourY">坐标四Y.</param>
        /// <returns></returns>
        public static Bitmap GetCoordinateBitmap(Bitmap tmpMap, int oneX, int oneY, int twoX, int twoY, int threeX, int threeY, int fourX, int fourY)
        {
            #region 截取感兴趣区域图片:3,0  628,0  3,480  628,480
            // The result is always 640x480 whatever the source size; a new bitmap of this kind
            // starts fully transparent, so pixels outside the polygon stay transparent.
            Bitmap newBitmapPicture = new Bitmap(640, 480);
            GraphicsPath path = new GraphicsPath();
            //点列表.
            PointF[] points = new PointF[]
            {
                    new PointF(oneX, oneY),
                    new PointF(twoX, twoY),
                    new PointF(threeX, threeY),
                    new PointF(fourX, fourY)
            };
            // The polygon joins the points in parameter order (one, two, three, four, back to
            // one), so the clip shape depends on that order and not only on the four positions.
            path.AddPolygon(points);
            Bitmap bitMapBackground = tmpMap;
            using (Graphics g = Graphics.FromImage(newBitmapPicture))
            {
                // The clip must be set before DrawImage, so that only pixels inside the polygon
                // are copied onto the canvas.
                g.Clip = new Region(path);
                // The source is drawn with its top-left corner at (0,0), so the polygon
                // coordinates address the same positions in the source and in the output; anything
                // beyond 640x480 is cut off.
                g.DrawImage(bitMapBackground, 0, 0);
            }
            #endregion

            // A new bitmap is returned and tmpMap is not modified.
            return newBitmapPicture;
        }

        /// <summary>
        /// 截取图片中清晰区域(可能会出现无法截取).
        /// </summary>
        /// <param name="tmpMap">原图片.</param>
        /// <param name="oneX">坐标一X.</param>
        /// <param name="oneY">坐标一Y.</param>
        /// <param name="twoX">坐标二X.</param>
        /// <param name="twoY">坐标二Y.</param>
        /// <param name="threeX">坐标三X.</param>
        /// <param name="threeY">坐标三Y.</param>
        /// <param name="fourX">坐标四X.</param>
        /// <param name="fourY">坐标四Y.</param>
        /// <returns></returns>
        public static Bitmap GetOldCoordinateBitmap(Bitmap tmpMap, int oneX, int oneY, int twoX, int twoY, int threeX, int threeY, int fourX, int fourY)
        {
            #region 截取感兴趣区域图片:3,0   628,480.
            Bitmap newBitmapPicture = new Bitmap(640, 480);
            // Only oneX, oneY, twoX and fourY are used; for the points (3,0), (628,0), (3,480),
            // (628,480), width is 628-3=625 and height is 480-0=480.
            int width = twoX - oneX;
            int heigth = fourY - oneY;
            System.Drawing.RectangleF part = new System.Drawing.RectangleF(oneX, oneY, width, heigth);
            // Clone copies just the rectangle in the source's pixel format; a rectangle that
            // reaches outside the source, or has zero or negative size, makes Clone throw, which
            // is why the summary says cropping may fail.
            newBitmapPicture = tmpMap.Clone(part, tmpMap.PixelFormat);
            #endregion

            return newBitmapPicture;
        }
    }
}
