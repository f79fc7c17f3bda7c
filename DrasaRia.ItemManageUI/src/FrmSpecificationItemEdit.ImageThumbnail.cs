/*
 * Builds a fixed-size thumbnail from an image file and holds the form's disposal logic. The source
 * is scaled to fit inside dWidth by dHeight, keeping its aspect ratio and never enlarging it, then
 * centred on a WhiteSmoke canvas of exactly that size. The canvas is saved as JPEG at the
 * requested quality, or in the source's own format if no JPEG encoder is found. Errors during
 * saving return false silently; earlier errors are logged with the form's SPU code and also return
 * false.
 */
using DrasaRia.SysManageUI;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DrasaRia.TLog;
using DrasaRia.Sockets;
using DrasaRia.API;
using DrasaRia.TControl;
using DrasaRia.StockManage;
using DrasaRia.CustManage;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using System.Net.Http;
using Microsoft.VisualBasic;
using System.Drawing.Imaging;
using DrasaRia.ItemManage;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmSpecificationItemEdit : BaseForm
    {
        public bool GetPicThumbnail(string sFile, string dFile, int dHeight, int dWidth,
   int flag)
        {
            try
            {
                //sFile 原图 dFile 缩小后保存的地方 dHeigth 缩小图片的高度 dWidth 缩小图片的度 flag 压缩质量(数字越小压缩率越高) 1-100
                System.Drawing.Image iSource = System.Drawing.Image.FromFile(sFile);
                // Kept for the fallback save, which does not apply the quality setting.
                ImageFormat tFormat = iSource.RawFormat;
                int ow, oh;
                System.Drawing.Size tem_size = new System.Drawing.Size(iSource.Width, iSource.Height);
                // The image is shrunk if either side exceeds the target; otherwise it keeps its
                // size and is padded, e.g. 100×50 in 200×200 is drawn at (50,75).
                if (tem_size.Height > dHeight || tem_size.Width > dWidth)
                {
                    // Cross-multiplying compares aspect ratios without floating-point division.
                    // For 800×600 into 200×200, 160000 > 120000, so the width is the limit:
                    // ow=200, oh=150, drawn at (0,25). Integer division truncates the scaled side.
                    if ((tem_size.Width * dHeight) > (tem_size.Height * dWidth))
                    {
                        ow = dWidth;
                        oh = (dWidth * tem_size.Height) / tem_size.Width;
                    }
                    else
                    {
                        oh = dHeight;
                        ow = (tem_size.Width * dHeight) / tem_size.Height;
                    }
                }
                else
                {
                    ow = tem_size.Width;
                    oh = tem_size.Height;
                }

                //新建一个bmp图片
                //注意当原图小于设定缩略图大小时，扩大画布至设定大小，原定缩略图将居中显示
                System.Drawing.Image tBitmap = new System.Drawing.Bitmap(dWidth, dHeight);
                //新建一个画板
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(tBitmap);
                //设置高质量插值法
                g.Clear(System.Drawing.Color.WhiteSmoke);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                //把这张照片拷贝到背景上
                g.DrawImage(iSource, new System.Drawing.Rectangle((dWidth - ow) / 2, (dHeight - oh) / 2, ow, oh), 0, 0, iSource.Width, iSource.Height, System.Drawing.GraphicsUnit.Pixel);
                g.Dispose();

                // The parameterless EncoderParameters holds one slot, which Param[0] fills.
                System.Drawing.Imaging.EncoderParameters tEParams = new System.Drawing.Imaging.EncoderParameters();
                long[] tParam = new long[1];

                //设置压缩的比例1-100
                tParam[0] = flag;

                System.Drawing.Imaging.EncoderParameter tEParam = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, tParam);
                tEParams.Param[0] = tEParam;

                try
                {
                    System.Drawing.Imaging.ImageCodecInfo[] ticonInfo = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();

                    System.Drawing.Imaging.ImageCodecInfo tICodecInfo = null;

                    for (int i = 0; i < ticonInfo.Length; i++)
                    {
                        // The first encoder whose description is exactly "JPEG" wins.
                        if (ticonInfo[i].FormatDescription.Equals("JPEG"))
                        {
                            tICodecInfo = ticonInfo[i];
                            break;
                        }
                    }

                    if (tICodecInfo != null)
                    {
                        //以指定压缩率的方式压缩图片然后保存
                        tBitmap.Save(dFile, tICodecInfo, tEParams);
                    }
                    else
                    {
                        //以原图的压缩方式压缩图片并保存
                        tBitmap.Save(dFile, tFormat);
                    }
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
                finally
                {
                    // Both images are released whether saving succeeded or threw.
                    iSource.Dispose();
                    tBitmap.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                // The log names the SPU code from the text box, not the file path.
                TLog.Log.SaveLogByError(string.Format("商品资料:图片压缩失败,图片编号：{0}，错误：{1}", txtSpuCode.Text, ex.ToString()));
                return false;
            }
        }


        /// <summary>
        /// Designer disposal: the components container exists only when the form has added
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
