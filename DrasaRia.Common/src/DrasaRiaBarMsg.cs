/*
 * Holds the prompt messages and field labels for the barcode-scale screens as enum members, each
 * carrying its Chinese text in a Description attribute. No member has an explicit value, so they
 * are numbered by position from 0 to 166. The MSG_ messages take 0 to 84 and the TEXT_ labels take
 * 85 to 166. A zeroed or default value is MSG_ADD_USER_FAILD. Inserting or reordering members
 * renumbers every later one, so any stored or transmitted number would then name a different text.
 */
namespace DrasaRia.Common
{
    /// <summary>
    /// 条码秤的提示消息编码
    /// </summary>
    public enum DrasaRiaBarMsg
    {
        /// <summary>
        /// Each message text sits in a Description attribute, so callers that show it read the
        /// attribute by reflection, and renaming a member changes nothing on screen.
        /// </summary>
        [System.ComponentModel.Description("添加用户失败！")]
        MSG_ADD_USER_FAILD,
        /// <summary>
        /// Value 1, the success partner of the failure message at 0; the two differ only in
        /// outcome.
        /// </summary>
        [System.ComponentModel.Description("添加加用户成功！")]
        MSG_ADD_USER_SUCCESS,
        /// <summary>
        /// Value 2; the text asks the user to correct the rows marked in red before repeating the
        /// operation.
        /// </summary>
        [System.ComponentModel.Description("数据存在异常（标记为红色），请改正后在执行此次操作！")]
        MSG_CHECK_ERR_MARK_RED,
        /// <summary>
        /// Value 3, a question, so it suits a yes or no confirmation before the program closes.
        /// </summary>
        [System.ComponentModel.Description("确定要退出系统？")]
        MSG_CLOSE_OR_NOT,
        /// <summary>
        /// The MSG_COM_ entries run from 4 to 18 and cover acknowledgement, port, CRC, data format,
        /// device and timeout failures in device communication.
        /// </summary>
        [System.ComponentModel.Description("设备应答错误")]
        MSG_COM_ACK_ERROR,
        [System.ComponentModel.Description("关闭通讯端口时出错")]
        MSG_COM_CLOSE_ERROR,
        /// <summary>
        /// Value 6; the text reports a failed CRC check code.
        /// </summary>
        [System.ComponentModel.Description("crc检验码错误")]
        MSG_COM_CRC_ERROR,
        [System.ComponentModel.Description("解析返回数据错误")]
        MSG_COM_DEDATA_ERROR,
        [System.ComponentModel.Description("发送数据格式错误")]
        MSG_COM_ENDATA_ERROR,
        /// <summary>
        /// Values 9 and 10 separate invalid data from an invalid request code.
        /// </summary>
        [System.ComponentModel.Description("非法数据")]
        MSG_COM_INVALIDDATA_ERROR,
        [System.ComponentModel.Description("请求码错误")]
        MSG_COM_INVALIDREQ_ERROR,
        /// <summary>
        /// Values 11 to 13 separate an invalid device, a device not found and a device that does
        /// not respond.
        /// </summary>
        [System.ComponentModel.Description("无效设备")]
        MSG_COM_NODEVICE_ERROR,
        [System.ComponentModel.Description("未找到设备")]
        MSG_COM_NOREADY_ERROR,
        [System.ComponentModel.Description("设备无响应")]
        MSG_COM_NORETURN_ERROR,
        /// <summary>
        /// One text covers both a serial port already in use and one that does not exist.
        /// </summary>
        [System.ComponentModel.Description("串口被占用或不存在！")]
        MSG_COM_OCCUPY_NONE,
        [System.ComponentModel.Description("打卡通讯端口时出错")]
        MSG_COM_OPEN_ERROR,
        [System.ComponentModel.Description("返回数据格式错误")]
        MSG_COM_PACKDATA_ERROR,
        [System.ComponentModel.Description("发送命令或数据失败")]
        MSG_COM_SEND_ERROR,
        /// <summary>
        /// Value 18, the last MSG_COM_ entry.
        /// </summary>
        [System.ComponentModel.Description("连接超时")]
        MSG_COM_TIMEOUT_ERROR,
        /// <summary>
        /// Values 19 and 20 report an empty table blocking a delete and a modify respectively.
        /// </summary>
        [System.ComponentModel.Description("数据表为空，无法执行删除操作！")]
        MSG_DATA_EMPTY_CANT_DEL,
        [System.ComponentModel.Description("数据表为空，无法执行修改操作！")]
        MSG_DATA_EMPTY_CANT_MOD,
        [System.ComponentModel.Description("数据库备份成功！")]
        MSG_DB_BAK_SUCCEED,
        [System.ComponentModel.Description("数据库压缩成功！")]
        MSG_DB_COMPRESS_SUCCEED,
        /// <summary>
        /// Value 23 asks before initialising the database; value 24 reports success afterwards.
        /// </summary>
        [System.ComponentModel.Description("是否初始化数据库？")]
        MSG_DB_INIT_OR_NOT,
        [System.ComponentModel.Description("初始化数据库成功！")]
        MSG_DB_INIT_SUCCEED,
        /// <summary>
        /// Values 21, 22 and 25 report backup, compression and restore success.
        /// </summary>
        [System.ComponentModel.Description("数据库恢复成功！")]
        MSG_DB_REC_SUCCEED,
        /// <summary>
        /// The text ends with a colon, so the caller appends the order number directly after it.
        /// </summary>
        [System.ComponentModel.Description("确认要删除最后一单数据，单号：")]
        MSG_DEL_LAST_NUM_ALERT,
        /// <summary>
        /// Value 27 reports that the item is not in the database.
        /// </summary>
        [System.ComponentModel.Description("数据库中无此项！")]
        MSG_DEL_NONE,
        [System.ComponentModel.Description("删除成功！")]
        MSG_DEL_SUCCEED,
        [System.ComponentModel.Description("删除用户失败！")]
        MSG_DEL_USER_FAILD,
        [System.ComponentModel.Description("删除用户成功！")]
        MSG_DEL_USER_SUCCESS,
        /// <summary>
        /// The {0} and {1} placeholders follow string.Format rules, so callers must supply both
        /// bounds or formatting throws.
        /// </summary>
        [System.ComponentModel.Description("请输入{0}到{1}的数值")]
        MSG_DOUBLE_ERROR,
        /// <summary>
        /// Value 32 is a short caption; value 33 reports the finished export.
        /// </summary>
        [System.ComponentModel.Description("输出为Excel文件")]
        MSG_EXPORT_EXCEL,
        [System.ComponentModel.Description("Excel文件导出成功！")]
        MSG_EXPORT_EXCEL_SUCCESS,
        [System.ComponentModel.Description("禁止删除超级管理员！")]
        MSG_FORBID_DEL_ADMIN,
        [System.ComponentModel.Description("接收数据成功！")]
        MSG_GET_SUCCESSD,
        /// <summary>
        /// Value 36 ends in an ellipsis as an in-progress text; value 37 is the shorter label for
        /// receiving.
        /// </summary>
        [System.ComponentModel.Description("正在回收数据...")]
        MSG_GETING_DATA,
        [System.ComponentModel.Description("接收数据")]
        MSG_GETTING,
        [System.ComponentModel.Description("初始密码不正确，请重新输入")]
        MSG_INIT_PW_NOT_CORRECT,
        /// <summary>
        /// Value 39 has no placeholders, unlike value 40 just below, so it needs no format
        /// arguments.
        /// </summary>
        [System.ComponentModel.Description("请输入正整数")]
        MSG_INTEGER_ERROR,
        /// <summary>
        /// Takes two format arguments for the lower and upper bound of the allowed integer range.
        /// </summary>
        [System.ComponentModel.Description("请输入{0}到{1}的正整数")]
        MSG_INTEGER_SCOPE_ERROR,
        [System.ComponentModel.Description("用户名称或用户密码错误，请检查！")]
        MSG_LOGIN_FAILED,
        [System.ComponentModel.Description("修改用户失败！")]
        MSG_MOD_USER_FAILD,
        [System.ComponentModel.Description("修改用户成功！")]
        MSG_MOD_USER_SUCCESS,
        /// <summary>
        /// Takes three format arguments, one for each allowed choice.
        /// </summary>
        [System.ComponentModel.Description("请输入{0}、{1}和{2}其中一个")]
        MSG_MODEL_ERROR,
        /// <summary>
        /// Values 45 to 49 each report an empty result, for check, inventory, PLU, purchase and
        /// sales data in that order.
        /// </summary>
        [System.ComponentModel.Description("无盘点数据！")]
        MSG_NO_CHECK_DATA,
        [System.ComponentModel.Description("无库存数据！")]
        MSG_NO_INVENTORY_DATA,
        [System.ComponentModel.Description("无商品PLU数据！")]
        MSG_NO_PLU_DATA,
        [System.ComponentModel.Description("无采购数据！")]
        MSG_NO_PURCHASE_DATA,
        [System.ComponentModel.Description("无销售数据！")]
        MSG_NO_SELL_DATA,
        [System.ComponentModel.Description("请输入数字字符")]
        MSG_NUMBER_ERROR,
        /// <summary>
        /// Values 51 to 57 each reject an empty or repeated PLU field before saving.
        /// </summary>
        [System.ComponentModel.Description("请输入商品编码")]
        MSG_PLU_CODE_EMPTY,
        [System.ComponentModel.Description("商品编码有重复")]
        MSG_PLU_CODE_REPEAT,
        [System.ComponentModel.Description("确定删除该PLU商品？")]
        MSG_PLU_DEL_ALERT,
        [System.ComponentModel.Description("请输入商品编号")]
        MSG_PLU_NUM_EMPTY,
        [System.ComponentModel.Description("商品编号有重复")]
        MSG_PLU_NUM_REPEAT,
        [System.ComponentModel.Description("请输入商品单价")]
        MSG_PLU_PRICE_EMPTY,
        [System.ComponentModel.Description("请输入店名")]
        MSG_PLU_STORENO_EMPTY,
        /// <summary>
        /// The text is only an asterisk, so it reads as a marker next to other text rather than as
        /// a full message.
        /// </summary>
        [System.ComponentModel.Description("*")]
        MSG_PLU_V,
        [System.ComponentModel.Description("请输入商品有效期")]
        MSG_PLU_VALIDITY_EMPTY,
        [System.ComponentModel.Description("请输入商品皮重")]
        MSG_PLU_WEIGHT_EMPTY,
        [System.ComponentModel.Description("请输入正数字符")]
        MSG_POSITIVE_NUMBER_ERROR,
        /// <summary>
        /// Value 62 asks for data to be entered before saving, while value 68 asks for data to be
        /// fetched first.
        /// </summary>
        [System.ComponentModel.Description("内容为空，请输入数据后保存！")]
        MSG_PRUCHASE_SAVE_ERROR,
        /// <summary>
        /// Value 63 reports that the two password entries differ.
        /// </summary>
        [System.ComponentModel.Description("两次输入密码不一致，请重新输入")]
        MSG_PW_NOT_MATCHING,
        [System.ComponentModel.Description("默认密码为123")]
        MSG_PWD_TIPS,
        [System.ComponentModel.Description("查询数据成功！")]
        MSG_QUERY_SUCCEED,
        [System.ComponentModel.Description("正在查询数据...")]
        MSG_QUERYING_DATA,
        /// <summary>
        /// Value 67 asks for the program to be run as administrator.
        /// </summary>
        [System.ComponentModel.Description("请确保以管理员身份运行该程序")]
        MSG_RUN_AS_ADMIN,
        [System.ComponentModel.Description("内容为空，请获取数据后再保存！")]
        MSG_SAVE_ERROR,
        [System.ComponentModel.Description("保存数据成功！")]
        MSG_SAVE_SUCCEED,
        /// <summary>
        /// Values 70 and 71 are both saving progress texts; one ends in three dots, the other in a
        /// single ellipsis character.
        /// </summary>
        [System.ComponentModel.Description("正在保存数据...")]
        MSG_SAVEING_DATA,
        [System.ComponentModel.Description("数据保存中…")]
        MSG_SAVING_DATA,
        /// <summary>
        /// Value 72 blocks sending when nothing is loaded; 73 reports success.
        /// </summary>
        [System.ComponentModel.Description("发送内容为空，请载入数据后再操作！")]
        MSG_SEND_ERROR,
        [System.ComponentModel.Description("发送数据成功！")]
        MSG_SEND_SUCCESSD,
        [System.ComponentModel.Description("发送数据")]
        MSG_SENDING,
        /// <summary>
        /// Value 75; the text speaks of downloading data.
        /// </summary>
        [System.ComponentModel.Description("正在下载数据...")]
        MSG_SENDING_DATA,
        /// <summary>
        /// Value 76; the text tells the user to restart after the language change.
        /// </summary>
        [System.ComponentModel.Description("设置语言成功, 请重启软件")]
        MSG_SET_LANG_OK,
        [System.ComponentModel.Description("源数据库不存在！")]
        MSG_SRC_DB_NOT_EXISTS,
        /// <summary>
        /// Ends with a colon so the user name can be appended.
        /// </summary>
        [System.ComponentModel.Description("确定删除该用户：")]
        MSG_SURE_DEL_USER,
        /// <summary>
        /// Value 79 ends with a question mark followed by a colon, so appended text comes after
        /// both.
        /// </summary>
        [System.ComponentModel.Description("确定修改该用户的密码？:")]
        MSG_SURE_MOD_USERPW,
        [System.ComponentModel.Description("同步时间成功！")]
        MSG_SYNC_TIME_SUCCEED,
        /// <summary>
        /// The 15 to 99 range is fixed in the text rather than passed as arguments, so changing the
        /// limit means editing this string.
        /// </summary>
        [System.ComponentModel.Description("请输入15到99的正整数")]
        MSG_TAB_HEIGHT_ERROR,
        /// <summary>
        /// The 30 to 56 range is likewise fixed in the text.
        /// </summary>
        [System.ComponentModel.Description("请输入30到56的正整数")]
        MSG_TAB_WIDTH_ERROR,
        /// <summary>
        /// Value 83 asks for input again when the user name or password is empty.
        /// </summary>
        [System.ComponentModel.Description("用户名或密码为空，请重新输入！")]
        MSG_USERPW_EMPTY_RETRY,
        /// <summary>
        /// Value 84, the last MSG_ entry.
        /// </summary>
        [System.ComponentModel.Description("请稍候…")]
        MSG_WAITTING,
        /// <summary>
        /// Value 85, the first TEXT_ entry; from here the texts are short noun labels rather than
        /// sentences.
        /// </summary>
        [System.ComponentModel.Description("实收金额")]
        TEXT_CASHER,
        [System.ComponentModel.Description("盘点单号")]
        TEXT_CHECK_NUM,
        [System.ComponentModel.Description("当前时间")]
        TEXT_CUR_TIME,
        [System.ComponentModel.Description("当前用户")]
        TEXT_CUR_USER,
        /// <summary>
        /// Value 89, the label for the discount rate.
        /// </summary>
        [System.ComponentModel.Description("扣率")]
        TEXT_DISCOUNT_RATE,
        [System.ComponentModel.Description("错误")]
        TEXT_ERROR,
        [System.ComponentModel.Description("退出")]
        TEXT_EXIT,
        /// <summary>
        /// Value 92 pairs with TEXT_SECOND_FUNCTION at 145.
        /// </summary>
        [System.ComponentModel.Description("首功能")]
        TEXT_FIRST_FUNCTION,
        /// <summary>
        /// Values 93 to 97 are short names of the communication, report, label, data and user
        /// screens.
        /// </summary>
        [System.ComponentModel.Description("通讯设置")]
        TEXT_FRM_MAC_COM_SET,
        [System.ComponentModel.Description("报表中心")]
        TEXT_FRM_RPT_CENTER,
        [System.ComponentModel.Description("标签设置")]
        TEXT_FRM_SCALE,
        [System.ComponentModel.Description("发送和接收综合编程数据")]
        TEXT_FRM_SRT_DATA,
        [System.ComponentModel.Description("用户管理")]
        TEXT_FRM_USER_MANAGE,
        /// <summary>
        /// This value is a file name, not a message, so translating it would break the lookup of
        /// that file.
        /// </summary>
        [System.ComponentModel.Description("SKSystem.chm")]
        TEXT_HELPDOC_FILENAME,
        /// <summary>
        /// Value 99, the label for the key number.
        /// </summary>
        [System.ComponentModel.Description("键号")]
        TEXT_HOT_KEY,
        [System.ComponentModel.Description("库存")]
        TEXT_INVE_COUNT,
        /// <summary>
        /// Values 101 and 107 label the IP and MAC address fields.
        /// </summary>
        [System.ComponentModel.Description("IP地址")]
        TEXT_IP_ADDRESS,
        [System.ComponentModel.Description("标签内容")]
        TEXT_LABEL_CONTEXT,
        [System.ComponentModel.Description("标签类型")]
        TEXT_LABEL_TYPE,
        [System.ComponentModel.Description("损耗量")]
        TEXT_LOSS_COUNT,
        [System.ComponentModel.Description("损耗金额")]
        TEXT_LOSS_MONEY,
        [System.ComponentModel.Description("损耗率")]
        TEXT_LOSS_PERCENT,
        [System.ComponentModel.Description("MAC地址")]
        TEXT_MAC_ADDRESS,
        [System.ComponentModel.Description("键盘编号")]
        TEXT_MAC_NO,
        /// <summary>
        /// Values 109 to 111 label the get-time, save-settings and sync-time actions.
        /// </summary>
        [System.ComponentModel.Description("获取设备时间")]
        TEXT_MACSET_GET_TIME,
        [System.ComponentModel.Description("保存参数设置")]
        TEXT_MACSET_SAVE,
        [System.ComponentModel.Description("同步设备时间")]
        TEXT_MACSET_SET_TIME,
        [System.ComponentModel.Description("通知")]
        TEXT_NOTIFY,
        /// <summary>
        /// These three values are file names and must match the files on disk exactly.
        /// </summary>
        [System.ComponentModel.Description("DRASARIA.xml")]
        TEXT_OEM_DRASARIA_FILENAME,
        /// <summary>
        /// Values 114 and 115 are further XML file names beside value 113.
        /// </summary>
        [System.ComponentModel.Description("HS.xml")]
        TEXT_OEM_HS_FILENAME,
        [System.ComponentModel.Description("Mid.xml")]
        TEXT_OEM_MID_FILENAME,
        [System.ComponentModel.Description("商品编码")]
        TEXT_PLU_CODE,
        /// <summary>
        /// Value 117 labels the 13-digit code.
        /// </summary>
        [System.ComponentModel.Description("13位码")]
        TEXT_PLU_EAN13,
        /// <summary>
        /// Value 118 labels the mode, and values 119 to 121 are its three options: fixed weight,
        /// counted by piece and weighed.
        /// </summary>
        [System.ComponentModel.Description("模式")]
        TEXT_PLU_MODEL,
        [System.ComponentModel.Description("定重")]
        TEXT_PLU_MODEL_FIXED,
        [System.ComponentModel.Description("计件")]
        TEXT_PLU_MODEL_PIECE,
        [System.ComponentModel.Description("称重")]
        TEXT_PLU_MODEL_WEIGHT,
        [System.ComponentModel.Description("品名")]
        TEXT_PLU_NAME,
        [System.ComponentModel.Description("PLU编号")]
        TEXT_PLU_NUM,
        [System.ComponentModel.Description("单价")]
        TEXT_PLU_PRICE,
        /// <summary>
        /// Values 124 and 125 label the two remark fields.
        /// </summary>
        [System.ComponentModel.Description("备注A")]
        TEXT_PLU_REMARK1,
        [System.ComponentModel.Description("备注B")]
        TEXT_PLU_REMARK2,
        /// <summary>
        /// Values 126 to 128 label the three special-information fields; value 157 is the shared
        /// label.
        /// </summary>
        [System.ComponentModel.Description("特殊信息1")]
        TEXT_PLU_SPECIAL1,
        [System.ComponentModel.Description("特殊信息2")]
        TEXT_PLU_SPECIAL2,
        [System.ComponentModel.Description("特殊信息3")]
        TEXT_PLU_SPECIAL3,
        [System.ComponentModel.Description("店名")]
        TEXT_PLU_STORENO,
        [System.ComponentModel.Description("有效期")]
        TEXT_PLU_VALIDITY,
        [System.ComponentModel.Description("皮重")]
        TEXT_PLU_WEIGHT,
        /// <summary>
        /// Value 132 labels the stock carried from the previous order, beside current stock at 100.
        /// </summary>
        [System.ComponentModel.Description("上单库存")]
        TEXT_PREV_INVE_COUNT,
        [System.ComponentModel.Description("利润")]
        TEXT_PROFIT,
        [System.ComponentModel.Description("采购量")]
        TEXT_PURCHASE_COUNT,
        [System.ComponentModel.Description("采购金额")]
        TEXT_PURCHASE_MONEY,
        [System.ComponentModel.Description("采购单号")]
        TEXT_PURCHASE_NUM,
        [System.ComponentModel.Description("采购单价")]
        TEXT_PURCHASE_PRICE,
        [System.ComponentModel.Description("采购次数")]
        TEXT_PURCHASE_TOTAL,
        /// <summary>
        /// Value 138 labels the purchase type, and values 139 to 141 are its options: return,
        /// stock-in and transfer.
        /// </summary>
        [System.ComponentModel.Description("采购类型")]
        TEXT_PURCHASE_TYPE,
        [System.ComponentModel.Description("退货")]
        TEXT_PURCHASE_TYPE_RETURN,
        [System.ComponentModel.Description("进货")]
        TEXT_PURCHASE_TYPE_STOCK,
        [System.ComponentModel.Description("调货")]
        TEXT_PURCHASE_TYPE_TRANSFER,
        [System.ComponentModel.Description("搜索")]
        TEXT_SEARCH,
        [System.ComponentModel.Description("次功能")]
        TEXT_SECOND_FUNCTION,
        [System.ComponentModel.Description("销售量")]
        TEXT_SELL_COUNT,
        [System.ComponentModel.Description("销售金额")]
        TEXT_SELL_MONEY,
        [System.ComponentModel.Description("流水号")]
        TEXT_SELL_SERIAL,
        [System.ComponentModel.Description("销售次数")]
        TEXT_SELL_TOTAL,
        /// <summary>
        /// Value 150 labels the sales type, and values 151 and 152 are its options: accumulated and
        /// single sale.
        /// </summary>
        [System.ComponentModel.Description("销售类型")]
        TEXT_SELL_TYPE,
        [System.ComponentModel.Description("累计销售")]
        TEXT_SELL_TYPE_ACC_BUY,
        [System.ComponentModel.Description("单个销售")]
        TEXT_SELL_TYPE_BUY,
        [System.ComponentModel.Description("重量")]
        TEXT_SELL_WEIGHT,
        /// <summary>
        /// Value 154 is an in-progress text for sending a firmware upgrade package.
        /// </summary>
        [System.ComponentModel.Description("正在发送升级固件包...")]
        TEXT_SENDING_UPGRADEPATCH,
        [System.ComponentModel.Description("序号")]
        TEXT_SERIAL,
        [System.ComponentModel.Description("特殊信息")]
        TEXT_SPECIAL_NAME,
        [System.ComponentModel.Description("连接状态")]
        TEXT_STATUS,
        /// <summary>
        /// Values 159 and 160 label the scale name and scale number.
        /// </summary>
        [System.ComponentModel.Description("秤名")]
        TEXT_STEELYARD_NAME,
        [System.ComponentModel.Description("秤号")]
        TEXT_STEELYARD_NUM,
        [System.ComponentModel.Description("选择")]
        TEXT_TAB_CHOOSE,
        [System.ComponentModel.Description("文本信息")]
        TEXT_TEXT_NAME,
        [System.ComponentModel.Description("文本类型")]
        TEXT_TEXT_TYPE,
        [System.ComponentModel.Description("时间")]
        TEXT_TIME,
        [System.ComponentModel.Description("总价")]
        TEXT_TOTAL_PRICE,
        [System.ComponentModel.Description("警告")]
        TEXT_WARNING,
        /// <summary>
        /// Value 166, the highest; a member appended after it would take 167 without shifting any
        /// existing number.
        /// </summary>
        [System.ComponentModel.Description("抹零")]
        TEXT_ZERO,
    }
}
