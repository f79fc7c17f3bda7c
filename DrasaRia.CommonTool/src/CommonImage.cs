/*
 * Produces JPEG thumbnails and turns images into byte arrays. ImageThumbnail scales the source to
 * fit, centres it on a white canvas, encodes it as JPEG and decodes it back. The two ImgageToByte
 * overloads save an image, or an image read from a file, in its own format.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace DrasaRia.CommonTool
{
    /// <summary>
    /// 图片处理公共方法
    /// </summary>
    public class CommonImage
    {
        /// <summary>
        /// 缩略图：原图按比例缩放后居中画在 宽 x 高 的白底画布上，再按 quality（1-100）压缩为 JPEG。
        /// </summary>
        /// <param name="sourceImage">原图</param>
        /// <param name="height">缩略图高</param>
        /// <param name="width">缩略图宽</param>
        /// <param name="quality">JPEG 压缩质量 1-100</param>
        public static Image ImageThumbnail(Image sourceImage, int height, int width, int quality)
        {
            // The smaller ratio keeps the whole picture in the box. An 800x600 source in a 200x200
            // box gives scale min(0.25, 0.333) = 0.25, so it is drawn at 200x150 from (0, 25),
            // with white bands above and below.
            double scale = System.Math.Min((double)width / sourceImage.Width, (double)height / sourceImage.Height);
            int drawWidth = (int)(sourceImage.Width * scale);
            int drawHeight = (int)(sourceImage.Height * scale);
            using (Bitmap thumbnail = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(thumbnail))
                {
                    g.Clear(Color.White);
                    g.CompositingQuality = CompositingQuality.HighQuality;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(sourceImage, new Rectangle((width - drawWidth) / 2, (height - drawHeight) / 2, drawWidth, drawHeight), 0, 0, sourceImage.Width, sourceImage.Height, GraphicsUnit.Pixel);
                }
                ImageCodecInfo jpegCodec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == ImageFormat.Jpeg.Guid);
                using (EncoderParameters ep = new EncoderParameters(1))
                using (MemoryStream ms = new MemoryStream())
                {
                    ep.Param[0] = new EncoderParameter(Encoder.Quality, quality);
                    thumbnail.Save(ms, jpegCodec, ep);
                    ms.Position = 0;
                    using (Image jpeg = Image.FromStream(ms))
                    {
                        // The copy detaches the result from the MemoryStream, which GDI+ needs
                        // open for an Image read from a stream. Both the stream and the decoded
                        // image are disposed on return.
                        return new Bitmap(jpeg);
                    }
                }
            }
        }

        /// <summary>
        /// 图片转字节数组（按图片原格式保存，内存位图存为 PNG），可用 MemoryStream 还原为图片
        /// </summary>
        public static byte[] ImgageToByte(Image image)
        {
            // An in-memory bitmap's RawFormat is MemoryBmp, which has no encoder, so such images
            // are written as PNG instead.
            ImageFormat format = image.RawFormat.Guid == ImageFormat.MemoryBmp.Guid ? ImageFormat.Png : image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 图片文件转字节数组（读出图片后按上面的方式保存）
        /// </summary>
        public static byte[] ImgageToByte(string imagePath)
        {
            // Image.FromFile keeps the file locked while the image exists, so the using releases
            // it once the bytes are taken.
            using (Image image = Image.FromFile(imagePath))
            {
                return ImgageToByte(image);
            }
        }
    }
}
