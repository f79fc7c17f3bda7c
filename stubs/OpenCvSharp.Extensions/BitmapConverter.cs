// Stands in for OpenCvSharp4.Extensions (its package is not served here; OpenCvSharp4 is):
// BitmapConverter turns an 8-bit Mat of 1, 3 or 4 channels into a System.Drawing.Bitmap and back,
// copying the pixels row by row.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace OpenCvSharp.Extensions
{
    public static class BitmapConverter
    {
        public static Bitmap ToBitmap(this Mat src)
        {
            if (src == null) throw new ArgumentNullException(nameof(src));
            PixelFormat format;
            int channels = src.Channels();
            if (src.Depth() != MatType.CV_8U) throw new NotSupportedException("Only 8-bit Mats are supported");
            switch (channels)
            {
                case 1: format = PixelFormat.Format8bppIndexed; break;
                case 3: format = PixelFormat.Format24bppRgb; break;
                case 4: format = PixelFormat.Format32bppArgb; break;
                default: throw new NotSupportedException("Mat with " + channels + " channels");
            }
            var bitmap = new Bitmap(src.Cols, src.Rows, format);
            if (channels == 1)
            {
                var palette = bitmap.Palette;
                for (int i = 0; i < 256; i++) palette.Entries[i] = Color.FromArgb(i, i, i);
                bitmap.Palette = palette;
            }
            var data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.WriteOnly, format);
            try { CopyRows(src.Data, (int)src.Step(), data.Scan0, data.Stride, src.Cols * channels, src.Rows); }
            finally { bitmap.UnlockBits(data); }
            return bitmap;
        }

        public static Mat ToMat(this Bitmap src)
        {
            if (src == null) throw new ArgumentNullException(nameof(src));
            // An 8-bit indexed bitmap is drawn onto a 32-bit copy here and comes out as a
            // four-channel Mat, while OpenCvSharp's own converter gives a one-channel Mat for it.
            if (src.PixelFormat != PixelFormat.Format24bppRgb && src.PixelFormat != PixelFormat.Format32bppArgb
                && src.PixelFormat != PixelFormat.Format32bppRgb)
            {
                // Other formats (indexed, 16-bit, ...) are drawn onto a 32-bit copy first.
                using (var copy = new Bitmap(src.Width, src.Height, PixelFormat.Format32bppArgb))
                {
                    using (var g = Graphics.FromImage(copy)) g.DrawImage(src, 0, 0, src.Width, src.Height);
                    return ToMat(copy);
                }
            }
            int channels = src.PixelFormat == PixelFormat.Format24bppRgb ? 3 : 4;
            var mat = new Mat(src.Height, src.Width, channels == 3 ? MatType.CV_8UC3 : MatType.CV_8UC4);
            var data = src.LockBits(new Rectangle(0, 0, src.Width, src.Height), ImageLockMode.ReadOnly, src.PixelFormat);
            try { CopyRows(data.Scan0, data.Stride, mat.Data, (int)mat.Step(), src.Width * channels, src.Height); }
            finally { src.UnlockBits(data); }
            return mat;
        }

        static void CopyRows(IntPtr from, int fromStride, IntPtr to, int toStride, int rowBytes, int rows)
        {
            var row = new byte[rowBytes];
            for (int y = 0; y < rows; y++)
            {
                Marshal.Copy(from + y * fromStride, row, 0, rowBytes);
                Marshal.Copy(row, 0, to + y * toStride, rowBytes);
            }
        }
    }
}
