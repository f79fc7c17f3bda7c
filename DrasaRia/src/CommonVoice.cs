/*
 * Turns an item name, and for some settings its weight, unit price or payable amount, into audio
 * at the till. It plays a recorded .wav from the AI item voice folder when one exists for the
 * built text, and otherwise hands the text to Voice.PlaySpeechVoice. AiVoiceOther picks what to
 * say from the AiVoicePlayType setting. It uses GetWeight to cut the weight to the scale's decimal
 * places, and GetSpeakAmt to price that weight under the label rounding rules. Every file plays
 * through the one shared SoundPlayerUitl player, and every public method logs and swallows its
 * exceptions.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.IO;

namespace DrasaRia
{
    /// <summary>
    /// AI语音
    /// </summary>
    public class CommonVoice
    {
        /// <summary>
        /// 读出付款金额且判断文件是否存在
        /// </summary>
        /// <param name="itemName">商品名称</param>
        /// <param name="unitName">单位名称</param>
        /// <param name="weight">重量</param>
        /// <param name="price">价格</param>
        public static void AiVoiceOther(string itemName, string unitName = "", decimal weight = 0, decimal price = 0)
        {
            try
            {
                // Nothing is said unless OpenAIVoice is exactly "1"; any other value, including
                // null, leaves the method silent.
                if (SysConfig.GetInstance().SysINIData.OpenAIVoice == "1")
                {
                    // The empty-name check comes before the type "4" branch, so even the
                    // amount-only broadcast needs a non-empty name.
                    if (string.IsNullOrEmpty(itemName))
                    {
                        Log.SaveLogByError("AI语音:商品名称为空!");
                        return;
                    }
                    // A null setting becomes empty so the Equals calls below cannot throw; a type
                    // that matches no branch skips them all and speaks the bare cleaned name with
                    // the flag false.
                    string aiVoicePlayType = SysConfig.GetInstance().SysINIData.AiVoicePlayType ?? "";//AI语音播报类型

                    #region 整单播报应收
                    // Type "4" says only the payable amount, for example "12.5元", and ignores the
                    // name and unit.
                    if (aiVoicePlayType.Equals("4"))
                    {
                        #region 整单播报应收（后台配置）
                        Voice.PlaySpeechVoice(GetSpeakAmt(price, weight) + "元", false);
                        return;
                        #endregion
                    }
                    #endregion

                    // The cleaned name serves both as the .wav file name and as the text to speak.
                    string name = Utils.ToReplaceStr(itemName);
                    #region 商品名称

                    // Type "0" plays the recording if present; if there is none, it falls through
                    // to speech of the name with the flag true at the end.
                    if (aiVoicePlayType.Equals("0"))
                    {
                        #region 商品名称
                        string filePath = Utils.GetAiItemVoicePath() + "\\" + name + ".wav";
                        if (File.Exists(filePath))
                        {
                            SoundPlayerUitl.GetInstance().SoundPlayerObj.SoundLocation = filePath;
                            SoundPlayerUitl.GetInstance().SoundPlayerObj.Play();
                            return;
                        }
                        #endregion
                    }
                    #endregion

                    #region 商品名称+单位+重量
                    string strWeight;
                    decimal decWeigjht;
                    // Type "1" appends the trimmed weight and unit, so 苹果 with weight 1.5 and "kg"
                    // becomes "苹果1.5千克"; no file lookup is made for this text.
                    if (aiVoicePlayType.Equals("1"))
                    {
                        // Only the exact spellings kg/KG and g/G are translated; a mixed case such
                        // as "Kg" is spoken as given.
                        if (unitName == "kg" || unitName == "KG")
                        {
                            unitName = unitName.Replace("kg", "千克");
                            unitName = unitName.Replace("KG", "千克");
                        }
                        if (unitName == "g" || unitName == "G")
                        {
                            unitName = unitName.Replace("g", "克");
                            unitName = unitName.Replace("G", "克");
                        }
                        decWeigjht = GetWeight(weight);
                        strWeight = decWeigjht.ToString() + unitName;
                        name = name + strWeight;
                    }
                    #endregion

                    #region 商品名称+单位+价格
                    if (aiVoicePlayType.Equals("2"))
                    {
                        if (unitName == "kg" || unitName == "KG")
                        {
                            unitName = unitName.Replace("kg", "千克");
                            unitName = unitName.Replace("KG", "千克");
                        }
                        if (unitName == "g" || unitName == "G")
                        {
                            unitName = unitName.Replace("g", "克");
                            unitName = unitName.Replace("G", "克");
                        }
                        // PrintPrice sets the number of decimals in the spoken unit price, with 2
                        // used when it is empty.
                        string targetData = SysConfig.GetInstance().SysINIData.PrintPrice;
                        //先格式化
                        string formatR = string.Format("N{0}", string.IsNullOrEmpty(targetData) ? "2" : targetData);//正则格式化
                        //金额保留2位
                        string priceFormatR = "{0}";
                        // The price is rounded to 2 places, then re-rounded by the N format and
                        // trimmed. With PrintPrice "1", 3.456 goes to 3.46, then "3.5", and is
                        // spoken "3.5"; with the default, 3.40 is spoken "3.4".
                        decimal speakPriceTemp = Math.Round(price, 2);
                        speakPriceTemp = Convert.ToDecimal(string.Format(priceFormatR, speakPriceTemp.ToString(formatR)));
                        //去掉无意义零
                        string speakPrice = speakPriceTemp.ToString("#0.####");//去掉无意义零
                        // The built text looks like "苹果每千克 3.5元", and that same string is tried as
                        // a recording file before falling back to speech.
                        name = name + "每" + unitName + " " + speakPrice + "元";
                        string filePath = Utils.GetAiItemVoicePath() + "\\" + name + ".wav";
                        if (File.Exists(filePath))
                        {
                            SoundPlayerUitl.GetInstance().SoundPlayerObj.SoundLocation = filePath;
                            SoundPlayerUitl.GetInstance().SoundPlayerObj.Play();
                            return;
                        }
                    }
                    #endregion

                    #region 商品名称+应收
                    // Type "3" appends the payable amount from GetSpeakAmt, giving for example
                    // "苹果12.5元".
                    if (aiVoicePlayType.Equals("3"))
                    {
                        string speakAmt = GetSpeakAmt(price, weight);
                        name = name + speakAmt + "元";
                    }
                    #endregion

                    #region 播报
                    // Only type "0" passes true to PlaySpeechVoice; every other type that reaches
                    // here passes false.
                    if (aiVoicePlayType.Equals("0"))
                    {
                        Voice.PlaySpeechVoice(name, true);
                    }
                    else
                    {
                        Voice.PlaySpeechVoice(name, false);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged and the exception is not rethrown, so callers cannot
                // tell that playback failed.
                Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// 获取付款金额
        /// </summary>
        /// <param name="price"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
        private static string GetSpeakAmt(decimal price, decimal weight)
        {
            string formatR = "";//正则格式化
            // A LinkElecJEPlace of 10, 100 or 1000 selects 1, 2 or 3 decimals; any other value
            // uses 2.
            int Place = SysConfig.LinkElecJEPlace;
            if (Place == 10)
            {
                formatR = "N1";
            }
            else if (Place == 100)
            {
                formatR = "N2";
            }
            else if (Place == 1000)
            {
                formatR = "N3";
            }
            else
            {
                formatR = "N2";
            }

            // The weight is first cut to the scale's places by GetWeight, so the product uses the
            // same weight that type "1" would speak.
            decimal tempWeight = GetWeight(weight);
            decimal tempPrice = price;
            decimal amtSum = tempWeight * tempPrice;

            #region 按照小票凑整规则计算金额
            string roundtype = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;
            SRoundType sroundtype = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;
            // The label rounding rule from the base parameters is applied before formatting, so
            // the spoken total follows the same rule as the label.
            amtSum = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(amtSum, roundtype, sroundtype), 2);
            #endregion

            amtSum = Math.Round(amtSum, 2);
            // The round trip through the N format applies the configured places, and "#0.####"
            // then drops trailing zeros. For example, 6.17 with N1 becomes "6.2", 12.50 with N2
            // becomes "12.5", and 12.00 is spoken "12".
            amtSum = Convert.ToDecimal(amtSum.ToString(formatR));//正则格式化
            return amtSum.ToString("#0.####");
        }

        /// <summary>
        /// 获取语音数量
        /// </summary>
        /// <param name="itemName"></param>
        public static void AiVoice(string itemName)
        {
            try
            {
                // This uses the same switch as AiVoiceOther, but here the name alone is played
                // from file or else spoken with the flag true.
                if (SysConfig.GetInstance().SysINIData.OpenAIVoice == "1")
                {
                    if (string.IsNullOrEmpty(itemName))
                    {
                        Log.SaveLogByError("AI语音:商品名称为空!");
                        return;
                    }
                    string name = Utils.ToReplaceStr(itemName);
                    string filePath = Utils.GetAiItemVoicePath() + "\\" + name + ".wav";
                    if (File.Exists(filePath))
                    {
                        SoundPlayerUitl.GetInstance().SoundPlayerObj.SoundLocation = filePath;
                        SoundPlayerUitl.GetInstance().SoundPlayerObj.Play();
                    }
                    else
                    {
                        Voice.PlaySpeechVoice(name, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// 生活服务扫码 有文件就播放文件,没文件就播报
        /// </summary>
        /// <param name="itemName"></param>
        /// 20210525--生活服务行业(企业版)扫桌台码下单语音--add----
        public static void ScanCodeVoiceSV(string itemName)
        {
            try
            {
                // Unlike the other two public methods, this one does not check OpenAIVoice, so it
                // plays whenever it is called with non-empty text.
                if (string.IsNullOrEmpty(itemName))
                {
                    Log.SaveLogByError("生活服务行业(企业版)扫桌台码下单语音:播报内容为空!");
                    return;
                }
                string name = Utils.ToReplaceStr(itemName);
                string filePath = Utils.GetAiItemVoicePath() + "\\" + name + ".wav";
                if (File.Exists(filePath))
                {
                    SoundPlayerUitl.GetInstance().SoundPlayerObj.SoundLocation = filePath;
                    SoundPlayerUitl.GetInstance().SoundPlayerObj.Play();
                }
                else
                {
                    Voice.PlaySpeechVoice(name, true);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// 获取重量
        /// </summary>
        /// <param name="weight"></param>
        /// <returns></returns>
        private static decimal GetWeight(decimal weight)
        {
            // A LinkElecZLPlace of 10, 100, 1000, 10000 or 100000 maps to 1 through 5 decimals;
            // any other value leaves numPlace at 10.
            int Place = SysConfig.LinkElecZLPlace;
            int numPlace = 10;
            if (Place == 10)
            {
                numPlace = 1;
            }
            else if (Place == 100)
            {
                numPlace = 2;
            }
            else if (Place == 1000)
            {
                numPlace = 3;
            }
            else if (Place == 10000)
            {
                numPlace = 4;
            }
            else if (Place == 100000)
            {
                numPlace = 5;
            }
            // The weight is turned into text, passed through DataParse.ToDBC and read back by
            // DataParse.GetDecimal, with numPlace as its second argument.
            return DataParse.GetDecimal(DataParse.ToDBC(weight.ToString()), numPlace);
        }
    }
}
