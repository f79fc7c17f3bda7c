/*
 * Carries one purchased product record with its id, product id, name and expiry, all as strings,
 * and derives from the expiry whether the purchase is still valid.
 */
using System;

namespace DrasaRia.SysManage.Entity
{
    [Serializable]
    public class BuyProductMaster
    {
        private string _id;
        private string _productid;
        private string _productname;
        private string _expiretime;

        public BuyProductMaster()
        {
        }

        /// <summary>
        /// 续费记录ID
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value;}
        }

        /// <summary>
        /// 产品ID
        /// </summary>
        public string productId
        {
            get { return _productid; }
            set { _productid = value;}
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string productName
        {
            get { return _productname; }
            set { _productname = value;}
        }

        /// <summary>
        /// 到期时间
        /// </summary>
        public string expireTime
        {
            get { return _expiretime; }
            set { _expiretime = value;}
        }

        /// <summary>
        /// 判断是否在有效期内
        /// </summary>
        public bool IsEffective
        {
            get
            {
                // A missing expiry counts as not valid.
                if (string.IsNullOrEmpty(this.expireTime)) return false;
                DateTime dt = DateTime.Now;
                // Parsed with the current culture. Text that fails to parse also yields false, so
                // the starting value of dt never reaches the result.
                if (DateTime.TryParse(this.expireTime, out dt))
                {
                    // Compares whole days only, so an expiry at 08:00 today still gives true at
                    // 20:00 today. False starts only from the day after the expiry date.
                    if (dt.Date < DateTime.Today)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                return false;
            }
        }
      
    }
}
