/*
 * Holds one configured scale as a [Serializable] row: its address, brand code, PLU type and type
 * name, display strings, an image and a selection flag. Del and BrandName are computed and
 * read-only, so only the settable properties carry data.
 */
using System;
using System.Drawing;
namespace DrasaRia.Common
{
    [Serializable]
    public class BarCodeSetData
    {
        /// <summary>
        /// Backing field for check, so new rows start unselected.
        /// </summary>
        private bool _check = false;
        //操作
        /// <summary>
        /// 操作
        /// </summary>
        public string Del
        {
            // Always returns the same fixed label. It has no setter, so it carries no data.
            get { return "删除"; }
        }

        //IP
        /// <summary>
        /// 电子称IP
        /// IP
        /// </summary>
        public string IP { get; set; }

        //品牌Code
        /// <summary>
        /// 电子称品牌Code
        /// 品牌Code
        /// </summary>
        public string Brand { get; set; }

        //品牌名称
        /// <summary>
        /// 电子称品牌名称
        /// 品牌名称
        /// </summary>
        public string BrandName
        {
            // Maps Brand "0" through "6" to seven fixed display names. Null, empty or any other
            // text, including "03" or " 3", gives "". string.Equals is exact and ordinal, and at
            // most one branch can match: for Brand "3", the fourth name is set and the later
            // checks leave it alone.
            get
            {
                string displayName = "";
                if (!string.IsNullOrEmpty(Brand))
                {
                    if (Brand.Equals("0"))
                    {
                        displayName = "大华";
                    }
                    if (Brand.Equals("1"))
                    {
                        displayName = "顶尖";
                    }
                    if (Brand.Equals("2"))
                    {
                        displayName = "寺冈";
                    }
                    if (Brand.Equals("3"))
                    {
                        displayName = "托利多";
                    }
                    if (Brand.Equals("4"))
                    {
                        displayName = "佳衡";
                    }
                    if (Brand.Equals("5"))
                    {
                        displayName = "容大";
                    }
                    if (Brand.Equals("6"))
                    {
                        displayName = "太航";
                    }
                }
                return displayName;
            }
        }

        //PLU类型
        /// <summary>
        /// 电子称PLU类型
        /// PLU类型
        /// </summary>
        public string PLUType { get; set; }

        //PLU类型 名称
        /// <summary>
        /// 电子称PLU类型 名称
        /// PLU类型 名称
        /// </summary>
        public string PLUTypeName { get; set; }

        //名称
        /// <summary>
        /// 电子称IP地址 
        /// 名称
        /// </summary>
        public string IPName { get; set; }

        //名称IP地址
        /// <summary>
        /// 名称IP地址
        /// </summary>
        public string IPAndName { get; set; }

        /// <summary>
        /// 正在下载图片
        /// </summary>
        public Image actImage { get; set; }

        public bool check
        {
            get
            {
                return _check;
            }
            set
            {
                _check = value;
            }
        }
    }
}
