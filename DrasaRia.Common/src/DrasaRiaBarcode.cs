/*
 * Turns text into barcode matrices and bitmaps with ZXing, and maps BARCODETYPE values to the
 * names and types that BarcodeLib uses. Each method configures its own ZXing.BarcodeWriter.
 * GetQRCodeByZXing and GetQRCodeByZXingNew trim the quiet zone with deleteWhiteByQRCode before
 * drawing. GetQR_CODEExend with payType and GetQR_CODESDSZ recolour the dark pixels of a rendered
 * QR code: pixels in the top-left 140×140 area get a flat colour, and pixels elsewhere take the
 * matching pixel of a background built by a private helper. OverlayText and OverlayTextExend write
 * two centred text lines onto an image and return a copy.
 */
using BarcodeLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
namespace DrasaRia.Common
{
    public class DrasaRiaBarcode
    {
        private static DrasaRiaBarcode instance = null;

        public static DrasaRiaBarcode GetInstance()
        {
            if (instance == null)
            {
                instance = new DrasaRiaBarcode();
            }
            return instance;
        }

        //1D码
        public ZXing.Common.BitMatrix Get1DBarcodeByZXing(string content, BARCODETYPE type, int width, int height, bool includeLabel)
        {
            // Builds only the bar matrix and leaves rendering to the caller. The height is
            // doubled, less 22 when includeLabel is true: height 50 gives 100 without a label and
            // 78 with one. PureBarcode stops ZXing from adding its own text, and Margin 1 keeps
            // the quiet zone narrow.
            var options = new ZXing.Common.EncodingOptions()
            {
                Width = width,
                Height = includeLabel ? (height * 2 - 22) : (height * 2),
                Margin = 1,
                PureBarcode = true
            };
            // The enum cast maps by underlying number, so each BARCODETYPE member must share its
            // value with the intended ZXing.BarcodeFormat member.
            var writer = new ZXing.BarcodeWriter { Format = (ZXing.BarcodeFormat)type, Options = options };
            return writer.Encode(content);
        }

        /// <summary>
        /// 获得条形码的内容部分实际宽度
        /// </summary>
        public ZXing.Common.BitMatrix GetBarCodeActualWidth(string content, BARCODETYPE type)
        {
            // No size is set, so the matrix comes out at the encoder's own size for this content.
            // Callers can read that as the natural width.
            var options = new ZXing.Common.EncodingOptions();
            var writer = new ZXing.BarcodeWriter { Format = (ZXing.BarcodeFormat)type, Options = options };
            return writer.Encode(content);
        }

        //2D码
        public Bitmap GetQRCodeByZXing(string content, int width, int height)
        {
            // Encodes with no margin, trims to the dark modules with deleteWhiteByQRCode, then
            // draws the trimmed matrix with the same writer.
            var writerOf2D = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE };
            writerOf2D.Options.PureBarcode = true;
            writerOf2D.Options.Height = width;
            writerOf2D.Options.Width = height;
            writerOf2D.Options.Margin = 0;
            var result2d = writerOf2D.Encode(content);
            //去二维码的白边
            var result = deleteWhiteByQRCode(result2d);
            return writerOf2D.Write(result);
        }

        /// <summary>
        ///  利用zxing 生成二维码图片
        /// </summary>
        /// <param name="content">二维码内容</param>
        /// <param name="width">二维码宽</param>
        /// <param name="height">二维码高</param>
        public Bitmap GetQRCodeByZXingNew(string content, int width, int height)
        {
            // Same pipeline as GetQRCodeByZXing, but the QR options encode the text as UTF-8 and
            // pass width and height straight through.
            var writerOf2D = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.QR_CODE };
            writerOf2D.Options = new ZXing.QrCode.QrCodeEncodingOptions
            {
                CharacterSet = "UTF-8",
                Width = width,
                Height = height,
                Margin = 0,
                PureBarcode = true
            };
            var result2d = writerOf2D.Encode(content);
            //去二维码的白边
            var result = deleteWhiteByQRCode(result2d);
            return writerOf2D.Write(result);
        }

        public static ZXing.Common.BitMatrix deleteWhiteByQRCode(ZXing.Common.BitMatrix matrix)
        {
            // getEnclosingRectangle gives the left, top, width and height of the set bits. For a
            // matrix with no set bits, ZXing returns null and the indexing below throws.
            var arr = matrix.getEnclosingRectangle();
            // The result has the same width and height as the enclosing rectangle.
            int resWidth = arr[2];
            int resHeight = arr[3];
            var resMatrix = new ZXing.Common.BitMatrix(resWidth, resHeight);
            resMatrix.clear();
            // Copies the box to the origin. With arr {4, 4, 21, 21} from a 29×29 matrix, the
            // result is 21×21 and result[0, 0] is matrix[4, 4]. The indexers take the column
            // first, then the row.
            for (int i = 0; i < resWidth; i++)
            {
                for (int j = 0; j < resHeight; j++)
                {
                    if (matrix[i + arr[0], j + arr[1]])
                        resMatrix[i, j] = true;
                }
            }
            return resMatrix;
        }

        public Image Get3DBarcode(string content, int width, int height, bool includeLabel)
        {
            var options = new ZXing.QrCode.QrCodeEncodingOptions
            {
                CharacterSet = "UTF-8",
                Width = width,
                Height = height,
                Margin = 0,
                PureBarcode = true,
                ErrorCorrection = ZXing.QrCode.Internal.ErrorCorrectionLevel.L
            };
            // The format is CODE_128, so the image is a linear Code 128 symbol. The QR
            // error-correction level does not apply to it; size, margin and the no-text flag still
            // do.
            var writer = new ZXing.BarcodeWriter { Format = ZXing.BarcodeFormat.CODE_128, Options = options };
            return writer.Write(content);
        }

        /// <summary>
        /// 生成租户二维码
        /// </summary>
        /// <param name="content"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Bitmap GetQR_CODE(string content, int Width, int Height)
        {
            // Returns null when encoding or drawing throws, after logging the exception text, so
            // callers must check for null.
            Bitmap bitmap = null;
            try
            {
                ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter();
                writer.Format = ZXing.BarcodeFormat.QR_CODE;
                writer.Options.PureBarcode = true;
                writer.Options.Height = Width;
                writer.Options.Width = Height;
                writer.Options.Margin = 0;

                ZXing.Common.BitMatrix Data = writer.Encode(content);
                bitmap = writer.Write(Data);
            }
            catch (Exception ex)
            {

                TLog.Log.SaveLogByError(string.Format("生成购买短信付款二维码失败,错误：{0}", ex.ToString()));
            }

            return bitmap;
        }

        /// <summary>
        /// BarcodeLib用的
        /// </summary>
        /// <param name="bARCODETYPE"></param>
        /// <returns></returns>
        public string GetBarcodeName(BARCODETYPE bARCODETYPE)
        {
            // The short names returned here are exactly the keys of WideNarrowRate, and any
            // unlisted type falls back to "128". For example, CODE_39 gives "39", whose rate is 3.
            switch (bARCODETYPE)
            {
                case BARCODETYPE.CODEBAR:
                    return "CODA";
                case BARCODETYPE.CODE_39:
                    return "39";
                case BARCODETYPE.CODE_93:
                    return "93";
                case BARCODETYPE.CODE_128:
                    return "128";
                case BARCODETYPE.EAN_8:
                    return "EAN8";
                case BARCODETYPE.EAN_13:
                    return "EAN13";
                case BARCODETYPE.UPC_A:
                    return "UPCA";
                case BARCODETYPE.UPC_E:
                    return "UPCE";
                default:
                    return "128";
            }
        }

        /// <summary>
        /// BarcodeLib用的
        /// </summary>
        /// <param name="bARCODETYPE"></param>
        /// <returns></returns>
        public TYPE GetBarcodeLibTypeFromZXing(BARCODETYPE bARCODETYPE)
        {
            // Same mapping as GetBarcodeName but to BarcodeLib TYPE values; unlisted types also
            // fall back to Code 128.
            switch (bARCODETYPE)
            {
                case BARCODETYPE.CODEBAR:
                    return TYPE.Codabar;
                case BARCODETYPE.CODE_39:
                    return TYPE.CODE39;
                case BARCODETYPE.CODE_93:
                    return TYPE.CODE93;
                case BARCODETYPE.CODE_128:
                    return TYPE.CODE128;
                case BARCODETYPE.EAN_8:
                    return TYPE.EAN8;
                case BARCODETYPE.EAN_13:
                    return TYPE.EAN13;
                case BARCODETYPE.UPC_A:
                    return TYPE.UPCA;
                case BARCODETYPE.UPC_E:
                    return TYPE.UPCE;
                default:
                    return TYPE.CODE128;
            }
        }

        /// <summary>
        /// Keyed by the results of GetBarcodeName, so a lookup with any name it returns finds an
        /// entry, as long as no entry is removed from this public, writable dictionary.
        /// </summary>
        public static Dictionary<string, int> WideNarrowRate = new Dictionary<string, int>{
            {"CODA",2},
            {"39",3},
            {"93",3},
            {"128",1},
            {"EAN8",1},
            {"EAN13",1},
            {"UPCA",1},
            {"UPCE",1},
        };

        public static Bitmap OverlayText(Image image, string content, int y1, int y2, string content1, System.Drawing.Color color)
        {

            try
            {
                // Draws onto the passed image itself and then returns a new Bitmap copy, so both
                // the caller's image and the result carry the text. Both lines use the same
                // 20-point font, centred on x = 240, which is the middle only of a 480-pixel-wide
                // image. The first line uses color and the second red.
                using (Graphics gs = Graphics.FromImage(image))
                {
                    using (Font font = new Font("宋体", 20))
                    {
                        StringFormat stringFormat = new StringFormat();
                        stringFormat.Alignment = StringAlignment.Center;
                        using (Brush br = new SolidBrush(color))
                        {
                            gs.DrawString(content, font, br, new PointF(240, y1), stringFormat);
                        }
                        using (Brush br1 = new SolidBrush(System.Drawing.Color.Red))
                        {
                            gs.DrawString(content1, font, br1, new PointF(240, y2), stringFormat);
                        }
                    }
                }
                return new Bitmap(image);
            }
            catch
            {
                // If drawing fails, for example when Graphics.FromImage rejects an indexed pixel
                // format, a copy of the image is returned as it stands.
                return new Bitmap(image);
            }
        }

        /// <summary>
        /// 生成渐变背景
        /// </summary>
        /// <param name="width"></param>
        /// <param name="heigth"></param>
        /// <param name="payType"></param>
        /// <returns></returns>
        private static Bitmap QrCodeVertical(int width, int heigth, string payType)
        {
            // Fills the whole bitmap with a vertical gradient of one colour, from alpha 230 at the
            // top to 255 at the bottom. The colour is green (65, 176, 53) when payType equals
            // "WXPAY" ignoring case, and blue (8, 161, 248) otherwise, including for null.
            Bitmap map = new Bitmap(width, heigth, PixelFormat.Format32bppArgb);
            Rectangle rect = new Rectangle { X = 0, Y = 0, Width = width, Height = heigth };
            LinearGradientBrush brush = 0 == String.Compare(payType, "WXPAY", true) ? new LinearGradientBrush(rect, Color.FromArgb(230, 65, 176, 53), Color.FromArgb(255, 65, 176, 53), LinearGradientMode.Vertical) :
                new LinearGradientBrush(rect, Color.FromArgb(230, 8, 161, 248), Color.FromArgb(255, 8, 161, 248), LinearGradientMode.Vertical);

            Graphics gaph = Graphics.FromImage(map);
            gaph.FillRectangle(brush, rect);
            gaph.Dispose();

            return map;
        }

        /// <summary>
        /// 生成渐变背景
        /// </summary>
        /// <param name="width"></param>
        /// <param name="heigth"></param>
        /// <param name="payType"></param>
        /// <returns></returns>
        private static Bitmap QrCodeVerticalExend(int width, int heigth, string payType, Image logo)
        {
            Bitmap map = new Bitmap(width, heigth, PixelFormat.Format32bppArgb);
            Rectangle rect = new Rectangle { X = 0, Y = 0, Width = width, Height = heigth };
            LinearGradientBrush brush = 0 == String.Compare(payType, "WXPAY", true) ? new LinearGradientBrush(rect, Color.FromArgb(230, 65, 176, 53), Color.FromArgb(255, 65, 176, 53), LinearGradientMode.Vertical) :
                new LinearGradientBrush(rect, Color.FromArgb(230, 8, 161, 248), Color.FromArgb(255, 8, 161, 248), LinearGradientMode.Vertical);

            Graphics gaph = Graphics.FromImage(map);

            // Only a centred box a quarter of each side gets the gradient, and the rest stays
            // transparent. For a 400×400 map, the box is 100×100 at (150, 150), and the logo is
            // scaled to 90×90 and drawn at (155, 155), leaving a 5-pixel border.
            var rectWidth = map.Width / 4;
            var rectHeigth = map.Height / 4;

            var rectX = map.Width / 2 - rectWidth / 2;
            var rectY = map.Height / 2 - rectHeigth / 2;
            gaph.FillRectangle(brush, rectX, rectY, rectWidth, rectHeigth);
            Bitmap bitmap = new Bitmap(logo, rectWidth - map.Width / 40, rectHeigth - map.Height / 40);

            gaph.DrawImage(bitmap, rectX + map.Width / 40 / 2, rectY + map.Height / 40 / 2);

            bitmap.Dispose();
            gaph.Dispose();
            return map;
        }

        public static Bitmap GetQR_CODEExend(string content, string payType, int Width, int Height)
        {
            Bitmap bitmap = null;
            try
            {
                ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter();
                writer.Format = ZXing.BarcodeFormat.QR_CODE;
                writer.Options.PureBarcode = true;
                writer.Options.Height = Width;
                writer.Options.Width = Height;
                // Margin 6 keeps a quiet zone, and unlike GetQRCodeByZXing the result is not
                // trimmed.
                writer.Options.Margin = 6;

                ZXing.Common.BitMatrix Data = writer.Encode(content);
                bitmap = writer.Write(Data);

                var bitmapVertical = QrCodeVertical(bitmap.Width, bitmap.Height, payType);

                // Flat colour for the top-left area: opaque green for "WXPAY", otherwise the blue
                // at alpha 230.
                Color color = 0 == String.Compare(payType, "WXPAY", true) ? Color.FromArgb(255, 65, 176, 53) : Color.FromArgb(230, 8, 161, 248);

                var logoWidthIndex = 140;//logo的宽度
                var logoHeigthIndex = logoWidthIndex;

                for (int i = 0; i < bitmap.Width; i++)
                {
                    for (int j = 0; j < bitmap.Height; j++)
                    {
                        Color newColor;
                        Color oldColor = bitmap.GetPixel(i, j);
                        // A pixel with alpha 255 and blue 0 counts as a dark module, since ZXing
                        // draws black on white. Dark pixels inside the top-left 140×140 area take
                        // the flat colour. Dark pixels elsewhere copy the gradient pixel at the
                        // same point, e.g. (200, 300) takes bitmapVertical at (200, 300). Light
                        // pixels are kept as they are.
                        if (i < logoWidthIndex && j < logoHeigthIndex)
                        {
                            newColor = oldColor.A == 255 && oldColor.B == 0 ? color : oldColor;//黑色替换成 支付方式对应的颜色
                        }
                        else
                        {
                            newColor = oldColor.A == 255 && oldColor.B == 0 ? bitmapVertical.GetPixel(i, j) : oldColor; //黑色替换成 渐变色
                        }

                        bitmap.SetPixel(i, j, newColor);
                    }
                }
                bitmapVertical.Dispose();
            }
            catch (Exception ex)
            {
                // On failure the result is null if the exception came before drawing, or a partly
                // recoloured bitmap if it came during the loop.
                TLog.Log.SaveLogByError(string.Format("生成主扫付款二维码失败,错误：{0}", ex.ToString()));
            }

            return bitmap;
        }

        /// <summary>
        /// 生成通明背景
        /// </summary>
        /// <param name="width"></param>
        /// <param name="heigth"></param>
        /// <returns></returns>
        private static Bitmap QrCodeVerticalExend(int width, int heigth)
        {
            Bitmap map = new Bitmap(width, heigth, PixelFormat.Format32bppArgb);
            Rectangle rect = new Rectangle { X = 0, Y = 0, Width = width, Height = heigth };
            // Both gradient ends are fully transparent, so the result is a fully transparent
            // bitmap.
            LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(0, 0, 0, 0), Color.FromArgb(0, 0, 0, 0), LinearGradientMode.Vertical);
            Graphics gaph = Graphics.FromImage(map);
            gaph.FillRectangle(brush, rect);
            gaph.Dispose();

            return map;
        }

        public static Bitmap GetQR_CODESDSZ(string content, int Width, int Height)
        {
            Bitmap bitmap = null;
            try
            {
                ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter();
                writer.Format = ZXing.BarcodeFormat.QR_CODE;
                writer.Options.PureBarcode = true;
                writer.Options.Height = Width;
                writer.Options.Width = Height;
                writer.Options.Margin = 1;

                ZXing.Common.BitMatrix Data = writer.Encode(content);
                bitmap = writer.Write(Data);

                var bitmapVertical = QrCodeVerticalExend(bitmap.Width, bitmap.Height);

                Color color = Color.FromArgb(0, 0, 0, 0);

                var logoWidthIndex = 140;//logo的宽度
                var logoHeigthIndex = logoWidthIndex;

                for (int i = 0; i < bitmap.Width; i++)
                {
                    for (int j = 0; j < bitmap.Height; j++)
                    {
                        Color newColor;
                        Color oldColor = bitmap.GetPixel(i, j);
                        // Both branches give transparent pixels, because the flat colour and the
                        // background are both (0, 0, 0, 0). Dark modules become see-through and
                        // light ones stay white, so the code shows whatever it is drawn over.
                        if (i < logoWidthIndex && j < logoHeigthIndex)
                        {
                            newColor = oldColor.A == 255 && oldColor.B == 0 ? color : oldColor;//黑色替换成 通明
                        }
                        else
                        {
                            newColor = oldColor.A == 255 && oldColor.B == 0 ? bitmapVertical.GetPixel(i, j) : oldColor; //黑色替换成 通明背景
                        }

                        bitmap.SetPixel(i, j, newColor);
                    }
                }
                bitmapVertical.Dispose();
            }
            catch (Exception ex)
            {
                // Errors go to SaveLogOnlinePay instead of SaveLogByError, and the result is null
                // if encoding failed.
                TLog.Log.SaveLogOnlinePay(string.Format("生成圣点手掌绑定二维码失败,错误：{0}", ex.ToString()));
            }

            return bitmap;
        }

        public static Bitmap GetQR_CODEExend(string content, int Width, int Height)
        {
            // Overload without payType: a plain QR code with margin 6 and no recolouring.
            // Exceptions are swallowed and give null.
            Bitmap bitmap = null;
            try
            {
                ZXing.BarcodeWriter writer = new ZXing.BarcodeWriter();
                writer.Format = ZXing.BarcodeFormat.QR_CODE;
                writer.Options.PureBarcode = true;
                writer.Options.Height = Width;
                writer.Options.Width = Height;
                writer.Options.Margin = 6;

                ZXing.Common.BitMatrix Data = writer.Encode(content);
                bitmap = writer.Write(Data);
            }
            catch (Exception)
            {
            }

            return bitmap;
        }

        /// <summary>
        /// 生成通明到黑色的渐变背景
        /// </summary>
        /// <param name="width"></param>
        /// <param name="heigth"></param>
        /// <returns></returns>
        public static Bitmap QrCodeVertical(int width, int heigth)
        {
            Bitmap map = new Bitmap(width, heigth, PixelFormat.Format32bppArgb);
            Rectangle rect = new Rectangle { X = 0, Y = 0, Width = width, Height = heigth };

            // Vertical gradient from fully transparent black at the top to opaque black at the
            // bottom. It is public, unlike the payType overload.
            LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(0, 0, 0, 0), Color.FromArgb(255, 0, 0, 0), LinearGradientMode.Vertical);

            Graphics gaph = Graphics.FromImage(map);
            gaph.FillRectangle(brush, rect);
            gaph.Dispose();

            return map;
        }

        public static Bitmap OverlayTextExend(Image image, string name, int y1, int y2, string name1, Color color)
        {
            // Same drawing as OverlayText, except that the first line is black and the second
            // takes color. There is no catch, so drawing errors reach the caller.
            using (Graphics gs = Graphics.FromImage(image))
            {
                using (Font font = new Font("宋体", 20))
                {
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    using (Brush br = new SolidBrush(Color.Black))
                    {
                        gs.DrawString(name, font, br, new PointF(240, y1), stringFormat);
                    }
                    using (Brush br1 = new SolidBrush(color))
                    {
                        gs.DrawString(name1, font, br1, new PointF(240, y2), stringFormat);
                    }
                }
            }
            return new Bitmap(image);
        }
    }
}
