using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace DrasaRia.Common.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("DrasaRia.Common.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static string Get(string key)
        {
            return ResourceManager.GetString(key, resourceCulture);
        }

        internal static string MSG_ADD_USER_FAILD { get { return Get("MSG_ADD_USER_FAILD"); } }
        internal static string MSG_ADD_USER_SUCCESS { get { return Get("MSG_ADD_USER_SUCCESS"); } }
        internal static string MSG_CHECK_ERR_MARK_RED { get { return Get("MSG_CHECK_ERR_MARK_RED"); } }
        internal static string MSG_CLOSE_OR_NOT { get { return Get("MSG_CLOSE_OR_NOT"); } }
        internal static string MSG_COM_ACK_ERROR { get { return Get("MSG_COM_ACK_ERROR"); } }
        internal static string MSG_COM_CLOSE_ERROR { get { return Get("MSG_COM_CLOSE_ERROR"); } }
        internal static string MSG_COM_CRC_ERROR { get { return Get("MSG_COM_CRC_ERROR"); } }
        internal static string MSG_COM_DEDATA_ERROR { get { return Get("MSG_COM_DEDATA_ERROR"); } }
        internal static string MSG_COM_ENDATA_ERROR { get { return Get("MSG_COM_ENDATA_ERROR"); } }
        internal static string MSG_COM_INVALIDDATA_ERROR { get { return Get("MSG_COM_INVALIDDATA_ERROR"); } }
        internal static string MSG_COM_INVALIDREQ_ERROR { get { return Get("MSG_COM_INVALIDREQ_ERROR"); } }
        internal static string MSG_COM_NODEVICE_ERROR { get { return Get("MSG_COM_NODEVICE_ERROR"); } }
        internal static string MSG_COM_NOREADY_ERROR { get { return Get("MSG_COM_NOREADY_ERROR"); } }
        internal static string MSG_COM_NORETURN_ERROR { get { return Get("MSG_COM_NORETURN_ERROR"); } }
        internal static string MSG_COM_OCCUPY_NONE { get { return Get("MSG_COM_OCCUPY_NONE"); } }
        internal static string MSG_COM_OPEN_ERROR { get { return Get("MSG_COM_OPEN_ERROR"); } }
        internal static string MSG_COM_PACKDATA_ERROR { get { return Get("MSG_COM_PACKDATA_ERROR"); } }
        internal static string MSG_COM_SEND_ERROR { get { return Get("MSG_COM_SEND_ERROR"); } }
        internal static string MSG_COM_TIMEOUT_ERROR { get { return Get("MSG_COM_TIMEOUT_ERROR"); } }
        internal static string MSG_DATA_EMPTY_CANT_DEL { get { return Get("MSG_DATA_EMPTY_CANT_DEL"); } }
        internal static string MSG_DATA_EMPTY_CANT_MOD { get { return Get("MSG_DATA_EMPTY_CANT_MOD"); } }
        internal static string MSG_DB_BAK_SUCCEED { get { return Get("MSG_DB_BAK_SUCCEED"); } }
        internal static string MSG_DB_COMPRESS_SUCCEED { get { return Get("MSG_DB_COMPRESS_SUCCEED"); } }
        internal static string MSG_DB_INIT_OR_NOT { get { return Get("MSG_DB_INIT_OR_NOT"); } }
        internal static string MSG_DB_INIT_SUCCEED { get { return Get("MSG_DB_INIT_SUCCEED"); } }
        internal static string MSG_DB_REC_SUCCEED { get { return Get("MSG_DB_REC_SUCCEED"); } }
        internal static string MSG_DEL_LAST_NUM_ALERT { get { return Get("MSG_DEL_LAST_NUM_ALERT"); } }
        internal static string MSG_DEL_NONE { get { return Get("MSG_DEL_NONE"); } }
        internal static string MSG_DEL_SUCCEED { get { return Get("MSG_DEL_SUCCEED"); } }
        internal static string MSG_DEL_USER_FAILD { get { return Get("MSG_DEL_USER_FAILD"); } }
        internal static string MSG_DEL_USER_SUCCESS { get { return Get("MSG_DEL_USER_SUCCESS"); } }
        internal static string MSG_DOUBLE_ERROR { get { return Get("MSG_DOUBLE_ERROR"); } }
        internal static string MSG_EXPORT_EXCEL { get { return Get("MSG_EXPORT_EXCEL"); } }
        internal static string MSG_EXPORT_EXCEL_SUCCESS { get { return Get("MSG_EXPORT_EXCEL_SUCCESS"); } }
        internal static string MSG_FORBID_DEL_ADMIN { get { return Get("MSG_FORBID_DEL_ADMIN"); } }
        internal static string MSG_GET_SUCCESSD { get { return Get("MSG_GET_SUCCESSD"); } }
        internal static string MSG_GETING_DATA { get { return Get("MSG_GETING_DATA"); } }
        internal static string MSG_GETTING { get { return Get("MSG_GETTING"); } }
        internal static string MSG_INIT_PW_NOT_CORRECT { get { return Get("MSG_INIT_PW_NOT_CORRECT"); } }
        internal static string MSG_INTEGER_ERROR { get { return Get("MSG_INTEGER_ERROR"); } }
        internal static string MSG_INTEGER_SCOPE_ERROR { get { return Get("MSG_INTEGER_SCOPE_ERROR"); } }
        internal static string MSG_LOGIN_FAILED { get { return Get("MSG_LOGIN_FAILED"); } }
        internal static string MSG_MOD_USER_FAILD { get { return Get("MSG_MOD_USER_FAILD"); } }
        internal static string MSG_MOD_USER_SUCCESS { get { return Get("MSG_MOD_USER_SUCCESS"); } }
        internal static string MSG_MODEL_ERROR { get { return Get("MSG_MODEL_ERROR"); } }
        internal static string MSG_NO_CHECK_DATA { get { return Get("MSG_NO_CHECK_DATA"); } }
        internal static string MSG_NO_INVENTORY_DATA { get { return Get("MSG_NO_INVENTORY_DATA"); } }
        internal static string MSG_NO_PLU_DATA { get { return Get("MSG_NO_PLU_DATA"); } }
        internal static string MSG_NO_PURCHASE_DATA { get { return Get("MSG_NO_PURCHASE_DATA"); } }
        internal static string MSG_NO_SELL_DATA { get { return Get("MSG_NO_SELL_DATA"); } }
        internal static string MSG_NUMBER_ERROR { get { return Get("MSG_NUMBER_ERROR"); } }
        internal static string MSG_PLU_CODE_EMPTY { get { return Get("MSG_PLU_CODE_EMPTY"); } }
        internal static string MSG_PLU_CODE_REPEAT { get { return Get("MSG_PLU_CODE_REPEAT"); } }
        internal static string MSG_PLU_DEL_ALERT { get { return Get("MSG_PLU_DEL_ALERT"); } }
        internal static string MSG_PLU_NUM_EMPTY { get { return Get("MSG_PLU_NUM_EMPTY"); } }
        internal static string MSG_PLU_NUM_REPEAT { get { return Get("MSG_PLU_NUM_REPEAT"); } }
        internal static string MSG_PLU_PRICE_EMPTY { get { return Get("MSG_PLU_PRICE_EMPTY"); } }
        internal static string MSG_PLU_STORENO_EMPTY { get { return Get("MSG_PLU_STORENO_EMPTY"); } }
        internal static string MSG_PLU_V { get { return Get("MSG_PLU_V"); } }
        internal static string MSG_PLU_VALIDITY_EMPTY { get { return Get("MSG_PLU_VALIDITY_EMPTY"); } }
        internal static string MSG_PLU_WEIGHT_EMPTY { get { return Get("MSG_PLU_WEIGHT_EMPTY"); } }
        internal static string MSG_POSITIVE_NUMBER_ERROR { get { return Get("MSG_POSITIVE_NUMBER_ERROR"); } }
        internal static string MSG_PRUCHASE_SAVE_ERROR { get { return Get("MSG_PRUCHASE_SAVE_ERROR"); } }
        internal static string MSG_PW_NOT_MATCHING { get { return Get("MSG_PW_NOT_MATCHING"); } }
        internal static string MSG_PWD_TIPS { get { return Get("MSG_PWD_TIPS"); } }
        internal static string MSG_QUERY_SUCCEED { get { return Get("MSG_QUERY_SUCCEED"); } }
        internal static string MSG_QUERYING_DATA { get { return Get("MSG_QUERYING_DATA"); } }
        internal static string MSG_RUN_AS_ADMIN { get { return Get("MSG_RUN_AS_ADMIN"); } }
        internal static string MSG_SAVE_ERROR { get { return Get("MSG_SAVE_ERROR"); } }
        internal static string MSG_SAVE_SUCCEED { get { return Get("MSG_SAVE_SUCCEED"); } }
        internal static string MSG_SAVEING_DATA { get { return Get("MSG_SAVEING_DATA"); } }
        internal static string MSG_SAVING_DATA { get { return Get("MSG_SAVING_DATA"); } }
        internal static string MSG_SEND_ERROR { get { return Get("MSG_SEND_ERROR"); } }
        internal static string MSG_SEND_SUCCESSD { get { return Get("MSG_SEND_SUCCESSD"); } }
        internal static string MSG_SENDING { get { return Get("MSG_SENDING"); } }
        internal static string MSG_SENDING_DATA { get { return Get("MSG_SENDING_DATA"); } }
        internal static string MSG_SET_LANG_OK { get { return Get("MSG_SET_LANG_OK"); } }
        internal static string MSG_SRC_DB_NOT_EXISTS { get { return Get("MSG_SRC_DB_NOT_EXISTS"); } }
        internal static string MSG_SURE_DEL_USER { get { return Get("MSG_SURE_DEL_USER"); } }
        internal static string MSG_SURE_MOD_USERPW { get { return Get("MSG_SURE_MOD_USERPW"); } }
        internal static string MSG_SYNC_TIME_SUCCEED { get { return Get("MSG_SYNC_TIME_SUCCEED"); } }
        internal static string MSG_TAB_HEIGHT_ERROR { get { return Get("MSG_TAB_HEIGHT_ERROR"); } }
        internal static string MSG_TAB_WIDTH_ERROR { get { return Get("MSG_TAB_WIDTH_ERROR"); } }
        internal static string MSG_USERPW_EMPTY_RETRY { get { return Get("MSG_USERPW_EMPTY_RETRY"); } }
        internal static string MSG_WAITTING { get { return Get("MSG_WAITTING"); } }
        internal static string TEXT_CASHER { get { return Get("TEXT_CASHER"); } }
        internal static string TEXT_CHECK_NUM { get { return Get("TEXT_CHECK_NUM"); } }
        internal static string TEXT_CUR_TIME { get { return Get("TEXT_CUR_TIME"); } }
        internal static string TEXT_CUR_USER { get { return Get("TEXT_CUR_USER"); } }
        internal static string TEXT_DISCOUNT_RATE { get { return Get("TEXT_DISCOUNT_RATE"); } }
        internal static string TEXT_ERROR { get { return Get("TEXT_ERROR"); } }
        internal static string TEXT_EXIT { get { return Get("TEXT_EXIT"); } }
        internal static string TEXT_FIRST_FUNCTION { get { return Get("TEXT_FIRST_FUNCTION"); } }
        internal static string TEXT_FRM_MAC_COM_SET { get { return Get("TEXT_FRM_MAC_COM_SET"); } }
        internal static string TEXT_FRM_RPT_CENTER { get { return Get("TEXT_FRM_RPT_CENTER"); } }
        internal static string TEXT_FRM_SCALE { get { return Get("TEXT_FRM_SCALE"); } }
        internal static string TEXT_FRM_SRT_DATA { get { return Get("TEXT_FRM_SRT_DATA"); } }
        internal static string TEXT_FRM_USER_MANAGE { get { return Get("TEXT_FRM_USER_MANAGE"); } }
        internal static string TEXT_HELPDOC_FILENAME { get { return Get("TEXT_HELPDOC_FILENAME"); } }
        internal static string TEXT_HOT_KEY { get { return Get("TEXT_HOT_KEY"); } }
        internal static string TEXT_INVE_COUNT { get { return Get("TEXT_INVE_COUNT"); } }
        internal static string TEXT_IP_ADDRESS { get { return Get("TEXT_IP_ADDRESS"); } }
        internal static string TEXT_LABEL_CONTEXT { get { return Get("TEXT_LABEL_CONTEXT"); } }
        internal static string TEXT_LABEL_TYPE { get { return Get("TEXT_LABEL_TYPE"); } }
        internal static string TEXT_LOSS_COUNT { get { return Get("TEXT_LOSS_COUNT"); } }
        internal static string TEXT_LOSS_MONEY { get { return Get("TEXT_LOSS_MONEY"); } }
        internal static string TEXT_LOSS_PERCENT { get { return Get("TEXT_LOSS_PERCENT"); } }
        internal static string TEXT_MAC_ADDRESS { get { return Get("TEXT_MAC_ADDRESS"); } }
        internal static string TEXT_MAC_NO { get { return Get("TEXT_MAC_NO"); } }
        internal static string TEXT_MACSET_GET_TIME { get { return Get("TEXT_MACSET_GET_TIME"); } }
        internal static string TEXT_MACSET_SAVE { get { return Get("TEXT_MACSET_SAVE"); } }
        internal static string TEXT_MACSET_SET_TIME { get { return Get("TEXT_MACSET_SET_TIME"); } }
        internal static string TEXT_NOTIFY { get { return Get("TEXT_NOTIFY"); } }
        internal static string TEXT_OEM_DRASARIA_FILENAME { get { return Get("TEXT_OEM_DRASARIA_FILENAME"); } }
        internal static string TEXT_OEM_HS_FILENAME { get { return Get("TEXT_OEM_HS_FILENAME"); } }
        internal static string TEXT_OEM_MID_FILENAME { get { return Get("TEXT_OEM_MID_FILENAME"); } }
        internal static string TEXT_PLU_CODE { get { return Get("TEXT_PLU_CODE"); } }
        internal static string TEXT_PLU_EAN13 { get { return Get("TEXT_PLU_EAN13"); } }
        internal static string TEXT_PLU_MODEL { get { return Get("TEXT_PLU_MODEL"); } }
        internal static string TEXT_PLU_MODEL_FIXED { get { return Get("TEXT_PLU_MODEL_FIXED"); } }
        internal static string TEXT_PLU_MODEL_PIECE { get { return Get("TEXT_PLU_MODEL_PIECE"); } }
        internal static string TEXT_PLU_MODEL_WEIGHT { get { return Get("TEXT_PLU_MODEL_WEIGHT"); } }
        internal static string TEXT_PLU_NAME { get { return Get("TEXT_PLU_NAME"); } }
        internal static string TEXT_PLU_NUM { get { return Get("TEXT_PLU_NUM"); } }
        internal static string TEXT_PLU_PRICE { get { return Get("TEXT_PLU_PRICE"); } }
        internal static string TEXT_PLU_REMARK1 { get { return Get("TEXT_PLU_REMARK1"); } }
        internal static string TEXT_PLU_REMARK2 { get { return Get("TEXT_PLU_REMARK2"); } }
        internal static string TEXT_PLU_SPECIAL1 { get { return Get("TEXT_PLU_SPECIAL1"); } }
        internal static string TEXT_PLU_SPECIAL2 { get { return Get("TEXT_PLU_SPECIAL2"); } }
        internal static string TEXT_PLU_SPECIAL3 { get { return Get("TEXT_PLU_SPECIAL3"); } }
        internal static string TEXT_PLU_STORENO { get { return Get("TEXT_PLU_STORENO"); } }
        internal static string TEXT_PLU_VALIDITY { get { return Get("TEXT_PLU_VALIDITY"); } }
        internal static string TEXT_PLU_WEIGHT { get { return Get("TEXT_PLU_WEIGHT"); } }
        internal static string TEXT_PREV_INVE_COUNT { get { return Get("TEXT_PREV_INVE_COUNT"); } }
        internal static string TEXT_PROFIT { get { return Get("TEXT_PROFIT"); } }
        internal static string TEXT_PURCHASE_COUNT { get { return Get("TEXT_PURCHASE_COUNT"); } }
        internal static string TEXT_PURCHASE_MONEY { get { return Get("TEXT_PURCHASE_MONEY"); } }
        internal static string TEXT_PURCHASE_NUM { get { return Get("TEXT_PURCHASE_NUM"); } }
        internal static string TEXT_PURCHASE_PRICE { get { return Get("TEXT_PURCHASE_PRICE"); } }
        internal static string TEXT_PURCHASE_TOTAL { get { return Get("TEXT_PURCHASE_TOTAL"); } }
        internal static string TEXT_PURCHASE_TYPE { get { return Get("TEXT_PURCHASE_TYPE"); } }
        internal static string TEXT_PURCHASE_TYPE_RETURN { get { return Get("TEXT_PURCHASE_TYPE_RETURN"); } }
        internal static string TEXT_PURCHASE_TYPE_STOCK { get { return Get("TEXT_PURCHASE_TYPE_STOCK"); } }
        internal static string TEXT_PURCHASE_TYPE_TRANSFER { get { return Get("TEXT_PURCHASE_TYPE_TRANSFER"); } }
        internal static string TEXT_SEARCH { get { return Get("TEXT_SEARCH"); } }
        internal static string TEXT_SECOND_FUNCTION { get { return Get("TEXT_SECOND_FUNCTION"); } }
        internal static string TEXT_SELL_COUNT { get { return Get("TEXT_SELL_COUNT"); } }
        internal static string TEXT_SELL_MONEY { get { return Get("TEXT_SELL_MONEY"); } }
        internal static string TEXT_SELL_SERIAL { get { return Get("TEXT_SELL_SERIAL"); } }
        internal static string TEXT_SELL_TOTAL { get { return Get("TEXT_SELL_TOTAL"); } }
        internal static string TEXT_SELL_TYPE { get { return Get("TEXT_SELL_TYPE"); } }
        internal static string TEXT_SELL_TYPE_ACC_BUY { get { return Get("TEXT_SELL_TYPE_ACC_BUY"); } }
        internal static string TEXT_SELL_TYPE_BUY { get { return Get("TEXT_SELL_TYPE_BUY"); } }
        internal static string TEXT_SELL_WEIGHT { get { return Get("TEXT_SELL_WEIGHT"); } }
        internal static string TEXT_SENDING_UPGRADEPATCH { get { return Get("TEXT_SENDING_UPGRADEPATCH"); } }
        internal static string TEXT_SERIAL { get { return Get("TEXT_SERIAL"); } }
        internal static string TEXT_SPECIAL_NAME { get { return Get("TEXT_SPECIAL_NAME"); } }
        internal static string TEXT_STATUS { get { return Get("TEXT_STATUS"); } }
        internal static string TEXT_STEELYARD_NAME { get { return Get("TEXT_STEELYARD_NAME"); } }
        internal static string TEXT_STEELYARD_NUM { get { return Get("TEXT_STEELYARD_NUM"); } }
        internal static string TEXT_TAB_CHOOSE { get { return Get("TEXT_TAB_CHOOSE"); } }
        internal static string TEXT_TEXT_NAME { get { return Get("TEXT_TEXT_NAME"); } }
        internal static string TEXT_TEXT_TYPE { get { return Get("TEXT_TEXT_TYPE"); } }
        internal static string TEXT_TIME { get { return Get("TEXT_TIME"); } }
        internal static string TEXT_TOTAL_PRICE { get { return Get("TEXT_TOTAL_PRICE"); } }
        internal static string TEXT_WARNING { get { return Get("TEXT_WARNING"); } }
        internal static string TEXT_ZERO { get { return Get("TEXT_ZERO"); } }
    }
}
