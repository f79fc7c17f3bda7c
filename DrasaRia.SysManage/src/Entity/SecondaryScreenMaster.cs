/*
 * Holds customer-facing second screen settings as strings with defaults: screen off ("N"),
 * in-order advert playback ("N"), an image gap of "5", pictures ("Pic") and a welcome text. Two
 * bool views compare their strings case-insensitively. PlayChangeTime converts the gap to an int
 * through ConvertData.
 */
using DrasaRia.Common;

namespace DrasaRia.SysManage.Entity
{
    public class SecondaryScreenMaster
    {
        private string _openTwoScree = "N";

        /// <summary>
        /// 是否开启双屏（Y-开启 N-不开启）
        /// </summary>
        public string OpenTwoScreen
        {
            get { return _openTwoScree; }
            set { _openTwoScree = value; }
        }
        /// <summary>
        /// 是否开启双屏
        /// </summary>
        public bool IsOenScreen
        {
            get
            {
                // Case-insensitive compare, so "y" or "Y" turns the screen on. Null and any other
                // value give false.
                if (string.Compare(this.OpenTwoScreen, "Y", true) == 0)
                {
                    return true;
                }
                return false;
            }
        }

        private string _playAdvert = "N";
        /// <summary>
        /// 是否循环播放广告（Y-循环播放 N-顺序播放）
        /// </summary>
        public string PlayAdvert
        {
            get { return _playAdvert; }
            set { _playAdvert = value; }
        }

        private string _playWaitTime = "5";
        /// <summary>
        /// 播放图片间隔时间
        /// </summary>
        public string PlayWaitTime
        {
            get { return _playWaitTime; }
            set { _playWaitTime = value; }
        }

        public int PlayChangeTime
        {
            // Converted from PlayWaitTime on each read, so the default "5" yields 5.
            get { return ConvertData.GetIntValue(PlayWaitTime); }
        }
        
        private string _playPicOrRadio = "Pic";
        /// <summary>
        /// 播放方式：图片或视频（Pic-图片 Video-视频）
        /// </summary>
        public string PlayPicOrRadio
        {
            get { return _playPicOrRadio; }
            set { _playPicOrRadio = value; }
        }
        /// <summary>
        /// 播放类型是否图片
        /// </summary>
        public bool PlayImageVideo
        {
            get
            {
                // Compared against "PIC" ignoring case, so the default "Pic" gives true and
                // "Video" gives false.
                if (string.Compare(this.PlayPicOrRadio, "PIC", true) == 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Default greeting. Any assigned value, including null, replaces it.
        /// </summary>
        private string _weiCome = "欢迎光临，谢谢惠顾";
        /// <summary>
        /// 欢迎语
        /// </summary>
        public string WeiComeTitle
        {
            get { return _weiCome; }
            set { _weiCome = value; }
        }
        /// <summary>
        /// 文件下载路径
        /// </summary>
        public string FilesPath { get; set; }
    }
}
