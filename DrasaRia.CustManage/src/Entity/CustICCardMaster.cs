/*
 * Record of an IC card with its number, type, status, and creation and activation audit fields.
 * Two read-only properties turn the raw codes into display text: cardTypeName from cardType, and
 * cardStatusName from cardStatus.
 */
namespace DrasaRia.CustManage.Entity
{
    public class CustICCardMaster
    {
        #region 构造实体

        public string id { get; set; }

        public string storeId { get; set; }

        public string cardNo { get; set; }

        public string cardXpNo { get; set; }

        public string cardType { get; set; }
        public string cardTypeName
        {
            get
            {
                // Only the exact string "0" gives "IC卡". Any other value, including null or empty,
                // falls to "其它卡".
                if (this.cardType == "0")
                {
                    return "IC卡";
                }
                else
                {
                    return "其它卡";
                }
            }
        }

        public string cardSec { get; set; }

        public int cardStatus { get; set; }
        public string cardStatusName
        {
            get
            {
                // Only status 1 gives "已使用". Every other int, including the default 0 of a new
                // instance, shows as "未使用".
                if (this.cardStatus == 1)
                {
                    return "已使用";
                }
                else
                {
                    return "未使用";
                }
            }
        }


        public int isDelete { get; set; }

        public string createdById { get; set; }

        public string createdByName { get; set; }

        public string createdTime { get; set; }

        public string activeById { get; set; }

        public string activeByName { get; set; }

        public string activeTime { get; set; }

        #endregion

    }

}
