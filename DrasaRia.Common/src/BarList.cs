/*
 * Holds one scale's row for a list as a serializable object: brand code, IP, name, download rate,
 * address, and network and status flags. All members are plain auto-properties except BrandName,
 * which derives a display name from Brand each time it is read. Nothing is cached, so changing
 * Brand changes BrandName at once.
 */
using System;

namespace DrasaRia.Common
{
    [Serializable]
    public class BarList
    {
        public int SortNo { get; set; }
        /// <summary>
        /// 品牌Code
        /// </summary>
        public string Brand { get; set; }

        /// <summary>
        /// 品牌Code换成对应的名称
        /// </summary>
        public string BrandName
        {
            // Computed on each read and backed by no field, so serialization stores only Brand and
            // the name is rebuilt from it after loading.
            get
            {
                // Same mapping as BarCodeSetData.BrandName; the two must be changed together.
                string brand = "";
                if (!string.IsNullOrEmpty(Brand))
                {
                    // Separate ifs rather than else-ifs, but the codes are distinct and Equals is
                    // exact, so at most one matches: "3" sets one name, while "7" or " 3" leaves
                    // it empty.
                    if (Brand.Equals("0"))
                    {
                        brand = "大华";
                    }
                    if (Brand.Equals("1"))
                    {
                        brand = "顶尖";
                    }
                    if (Brand.Equals("2"))
                    {
                        brand = "寺冈";
                    }
                    if (Brand.Equals("3"))
                    {
                        brand = "托利多";
                    }
                    if (Brand.Equals("4"))
                    {
                        brand = "佳衡";
                    }
                    if (Brand.Equals("5"))
                    {
                        brand = "容大";
                    }
                    if (Brand.Equals("6"))
                    {
                        brand = "太航";
                    }
                }
                return brand;
            }
        }

        /// <summary>
        /// 电子称IP地址
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// 电子称名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 下载率
        /// </summary>
        public string Completion { get;  set; }

        /// <summary>
        /// 对应序列化 sn 下载地址
        /// </summary>
        public uint IAddr { get; set; }

        /// <summary>
        /// 网络状态 true 连接 false 断开
        /// </summary>
        public bool NetState { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public bool State { get; set; }
        public string Type { get; set; }
    }
}
