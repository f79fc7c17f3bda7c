/*
 * Produces a payment QR image for a POS order and queries the order's status. FBOrderCode encodes
 * the order number and amount as query-string text into a QR bitmap. It then recolors the dark
 * modules against a second bitmap of the same dimensions and adds caption text showing the amount.
 * FBquery and SameParmer build, sign and post the query the same way FBPayBLL does, using the same
 * configured gateway address and keys. Failures are logged and return null.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.FBBLL;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace DrasaRia.Pay.FBPOS
{
    /// <summary>
    /// 付呗POS处理类
    /// </summary>
    public class FBPOSPayBLL
    {
        /// <summary>
        /// Set once from drasariaServiceNo, with the same fallback as FBPayBLL.PostUrl.
        /// </summary>
        public static string PostUrl = API.APICommonData.FBConfig.drasariaServiceNo != null && !string.IsNullOrEmpty(API.APICommonData.FBConfig.drasariaServiceNo) ? API.APICommonData.FBConfig.drasariaServiceNo.Trim() : "https://shq-api.51fubei.com/gateway";

        /// <summary>
        /// 生成动态码
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static Image FBOrderCode(QueryPayMaster querypayMaster)
        {
            try
            {
                // attach is left empty. PayOrder and Amt are inserted as they are, without
                // trimming or URL escaping.
                string qrcodeurl = string.Format("merchant_order_sn={0}&price={1}&notify_url=https://www.baidu.com&attach=", querypayMaster.PayOrder, querypayMaster.Amt);
                //生成商品原始二维码图片 
                Bitmap qrcode = DrasaRiaBarcode.GetQR_CODEExend(qrcodeurl, 460, 460);
                // Requested at the QR's width and height so it can be sampled at the same
                // coordinates in the loop below.
                Bitmap logoImage = DrasaRiaBarcode.QrCodeVertical(qrcode.Width, qrcode.Height);

                Color FH = System.Drawing.Color.FromArgb(0, 0, 0);
               
                // The top-left 140 by 140 square is handled apart from the rest; hX equals wX, so
                // the square is as tall as it is wide.
                int wX = 140;
                int hX = wX;
                //填充空白区域
                for (int i = 0; i < qrcode.Width; i++)
                {
                    for (int j = 0; j < qrcode.Height; j++)
                    {
                        Color pixel = qrcode.GetPixel(i, j); Color color;
                        // Inside the square, dark pixels are set to pure black and the others are
                        // kept. Outside it, dark pixels take logoImage's color at the same
                        // position. Example: a dark pixel at (10, 10) becomes black, and one at
                        // (300, 300) gets logoImage's color.
                        if (i < wX && j < hX)//水印and留空
                        {
                            // The test counts any fully opaque pixel with zero blue as dark, not
                            // only pure black.
                            if (pixel.A == 255 && pixel.B == 0)//black
                            {
                                color = FH;
                            }
                            else {
                                color = pixel;
                            }
                        }
                        else
                        {
                            if (pixel.A == 255 && pixel.B == 0)//black
                            {
                                color = logoImage.GetPixel(i, j);
                            }
                            else
                            {
                                color = pixel;
                            }
                        }
                        // Writing back into qrcode while scanning it works because each pixel is
                        // read once before it is written.
                        qrcode.SetPixel(i, j, color);
                    }
                }
                // Only logoImage is released here; qrcode goes on to OverlayText.
                logoImage.Dispose();

                // The prompt caption, the amount caption and black are passed to OverlayText,
                // whose returned image is logged and handed back.
                Bitmap newImage = DrasaRiaBarcode.OverlayText(qrcode, string.Format("请扫二维码下单支付"), 414, 20, string.Format("订单金额:¥{0}", querypayMaster.Amt), FH);
                Log.SaveLogOnlinePay(string.Format("付呗POS生成订单二维码成功,订单信息:{0}", qrcodeurl));
                return newImage;
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("付呗POS生成订单二维码失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 统一参数
        /// </summary>
        /// <param name="method"></param>
        /// <param name="biz_content"></param>
        /// <returns></returns>
        public static Dictionary<string, string> SameParmer(string method, string biz_content)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>() { { "app_id", API.APICommonData.FBConfig.appid.Trim() }, { "method", method.Trim() } };

            Random ran = new Random();
            // Same ten-digit nonce range as in FBPayBLL: 1000000000 to 1999999998.
            int RandKey = ran.Next(999999999) + 1000000000;//生成随机数
            dic.Add("sign_method", "md5");
            dic.Add("format", "json");
            dic.Add("version", "1.0");
            dic.Add("nonce", RandKey.ToString());
            dic.Add("biz_content", biz_content);
            return dic;
        }

        /// <summary>
        /// 查询接口
        /// </summary>
        /// <param name="querypayMaster"></param>
        /// <returns></returns>
        public static returnFBPayMaster FBquery(QueryPayMaster querypayMaster)
        {
            try
            {
                // Queries by the order number that FBOrderCode puts into the QR text, here
                // trimmed.
                var jsons = JsonConvert.SerializeObject(new Dictionary<string, string> { { "merchant_order_sn", querypayMaster.PayOrder.Trim() } });
                Dictionary<string, string> Tjsons = SameParmer("openapi.payment.order.query", jsons);
                string src = FBPayHelper.getParamSrc(Tjsons);
                // The sign covers the sorted common parameters and biz_content, with signKey
                // appended. It is added to Tjsons only afterwards, so it is not part of its own
                // input.
                string sign = FBPayHelper.MD5Encrypt(string.Format("{0}{1}", src, API.APICommonData.FBConfig.signKey.Trim())).Substring(0, 32);
                Tjsons.Add("sign", sign);
                var giftJsonss = JsonConvert.SerializeObject(Tjsons);//对象to json字符串
                Log.SaveLogOnlinePay(string.Format("调付呗POS查询请求参数:{0}", DESHelper.AesEncrypt(giftJsonss)));
                byte[] paramsByteArr = System.Text.Encoding.UTF8.GetBytes(giftJsonss);

                // An empty response from a failed post still goes on to deserialization.
                string tempResponse = FBPayHelper.httpPost(PostUrl, paramsByteArr);
                Log.SaveLogOnlinePay(string.Format("调付呗POS查询返回参数:{0}", tempResponse));
                JsonFile<returnFBPayMaster> json = new JsonFile<returnFBPayMaster>();
                returnFBPayMaster issuedPremiumList = new returnFBPayMaster();
                return json.GetInstanceByStr(tempResponse);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("调付呗POS查询接口失败,错误描述:{0}", ex.ToString()));
                return null;
            }
        }
    }
}
