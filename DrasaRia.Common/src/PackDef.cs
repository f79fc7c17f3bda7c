using System;
using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    /// <summary>
    /// 数据包内容定义
    /// </summary>
    public class PackDef
    {

        /// <summary>
        /// 数据包头
        /// </summary>
        public static readonly byte SOH_DAT = 0x01;
        /// <summary>
        /// 数据包头
        /// </summary>
        public static readonly byte STX_DAT = 0x02;

        /// <summary>
        /// 数据包尾
        /// </summary>
        public static readonly byte ETX_DAT = 0x03;
        /// <summary>
        /// 数据包尾
        /// </summary>
        public static readonly byte EOT_DAT = 0x04;

        /// <summary>
        /// 数据包大小
        /// </summary>
        public static readonly int PACK_SIZE = 1300;
        /// <summary>
        /// 数据域大小
        /// </summary>
        public static readonly int PACK_DSIZE = 1280;

        /// <summary>
        /// 标签最大宽度
        /// </summary>
        public static int LABEL_WIDTH_MAX = 50;
        /// <summary>
        /// 标签最大高度
        /// </summary>
        public static int LABEL_HIGH_MAX = 99;
        /// <summary>
        /// 字符串字符数
        /// </summary>
        public static int STR_CHR_NUM = 24;
        /// <summary>
        /// 文本字符数
        /// </summary>
        public static int STR_TXT_NUM = 32;

        /// <summary>
        /// 条码打印格式
        /// </summary>
        public enum BAR_FORMAT
        {
            /// <summary>
            /// 格式：F1 5位重量 5位 合计
            /// </summary>
            FORMAT_F1W5C = 0x00,
            /// <summary>
            /// 格式：F1 5位重量 5位单价 5位 合计
            /// </summary>
            FORMAT_F1W5E5C = 0x01,
            /// <summary>
            /// 格式：F1 5位重量 5位 商品编号
            /// </summary>
            FORMAT_F1W5N5C = 0x02,
            /// <summary>
            /// 格式：F1 5位重量 5位单价 5位 商品编号
            /// </summary>
            FORMAT_F1W5N5E5C = 0x03,
            /// <summary>
            /// 格式：F2 5位重量 5位单价 5位 合计
            /// </summary>
            FORMAT_F2W5E5C = 0x04,
            /// <summary>
            /// 格式：F2 5位重量 5位 商品编号
            /// </summary>
            FORMAT_F2W5N5C = 0x05,
            /// <summary>
            /// 格式：F2 5位重量 5位单价 5位 商品编号
            /// </summary>
            FORMAT_F2W5N5E5C = 0x06,
            /// <summary>
            /// 格式：D1 2位重量 2位
            /// </summary>
            FORMAT_D12C = 0x07,
        }
        /// <summary>
        /// 条码类型
        /// </summary>
        public enum BAR_TYPE
        {
            /// <summary>
            /// CODE 128
            /// </summary>
            BAR_128 = 0x00,
            /// <summary>
            /// CODE 128M
            /// </summary>
            BAR_128M = 0x01,
            /// <summary>
            /// EAN 128  
            /// </summary>
            BAR_EN128 = 0x02,
            /// <summary>
            /// 25码(工业25码)
            /// </summary>
            BAR_25 = 0x03,
            /// <summary>
            /// 25码(交叉25码) 
            /// </summary>
            BAR_25C = 0x04,
            /// <summary>
            /// 39码
            /// </summary>
            BAR_39 = 0x05,
            /// <summary>
            /// 39码(带校验位)
            /// </summary>
            BAR_39C = 0x06,
            /// <summary>
            /// CODE 93
            /// </summary>
            BAR_93 = 0x07,
            /// <summary>
            /// EAN13
            /// </summary>
            BAR_EN13 = 0x08,
            /// <summary>
            /// ENA13+2
            /// </summary>
            BAR_EN13_2 = 0x09,
            /// <summary>
            /// ENA13+5
            /// </summary>
            BAR_EN13_5 = 0x0A,
            /// <summary>
            /// EAN8
            /// </summary>
            BAR_EAN8 = 0x0B,
            /// <summary>
            /// EAN8+2
            /// </summary>
            BAR_EAN8_2 = 0x0C,
            /// <summary>
            /// EAN8+5
            /// </summary>
            BAR_EAN8_5 = 0x0D,
            /// <summary>
            /// CODABAR
            /// </summary>
            BAR_CODA = 0x0E,
            /// <summary>
            /// POSTNET
            /// </summary>
            BAR_POST = 0x0F,
            /// <summary>
            /// Implicitly 0x10, which equals the static BAR_TYPE_SIZE below. The two must stay in
            /// step if members are added.
            /// </summary>
            BAR_TYPE_SIZE
        }

        /// <summary>
        /// 条码类型的总个数
        /// </summary>
        public static int BAR_TYPE_SIZE = 0x10;
        /// <summary>
        /// 分支标签配置
        /// </summary>
        public enum BRANCE_CFG
        {
            /// <summary>
            /// 丢弃分支
            /// </summary>
            BRANCH_DISCARD = 0x00,
            /// <summary>
            /// 45度分支
            /// </summary>
            BRANCH_45 = 0x01,
        }

        /// <summary>
        /// 字符类型
        /// </summary>
        public enum CHAR_TYPE
        {
            /// <summary>
            /// 12*24
            /// </summary>
            CHAR_TYPE_12x24 = 0x00,
            /// <summary>
            /// 12*48
            /// </summary>
            CHAR_TYPE_12x48 = 0x02,
            /// <summary>
            /// 24*24
            /// </summary>
            CHAR_TYPE_24x24 = 0x01,
            /// <summary>
            /// 24*48
            /// </summary>
            CHAR_TYPE_24x48 = 0x03,
            /// <summary>
            /// Implicitly 0x04 because the member before it is 0x03. The values are not in
            /// declaration order: 12x48 is 2 and 24x24 is 1.
            /// </summary>
            CHAR_TYPE_SIZE
        }



        /// <summary>
        /// 字符配置
        /// </summary>
        public struct COM_LABEL
        {
            /// <summary>
            /// 标签宽度
            /// </summary>
            public byte LabelWidth;
            /// <summary>
            /// 标签高度
            /// </summary>
            public byte LabelHeight;
            /// <summary>
            /// 条码类型
            /// </summary>
            public byte BarType;
            /// <summary>
            /// 条码格式
            /// </summary>
            public byte BarFormatIndex;
            /// <summary>
            /// 条码打印x 坐标点
            /// </summary>
            public byte BarX;
            /// <summary>
            /// 条码打印y坐标点
            /// </summary>
            public byte BarY;
            /// <summary>
            /// 条码高度
            /// </summary>
            public byte BarHigh;
            /// <summary>
            /// 条码旋转
            /// </summary>
            public byte BarRotation;
            /// <summary>
            /// 文本数据域的配置数量
            /// </summary>
            public byte TxtAllNum;
            /// <summary>
            /// 索引
            /// </summary>
            public byte TxtCurIndex;
            /// <summary>
            /// 打印项目
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] TxtItemIndex;
            /// <summary>
            /// 打印坐标x
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] TxtX;
            /// <summary>
            /// 打印坐标y
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] TxtY;
            /// <summary>
            /// 打印字符格式
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] TxtCharType;
            /// <summary>
            /// 打印旋转角度
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] TxtRotation;
        }

        /// <summary>
        /// 日期配置
        /// </summary>
        public enum DATE_FORMAT
        {
            /// <summary>
            /// 日期格式:Y4M2D2 Y4M2D2
            /// </summary>
            DATE_Y4M2D2_Y4M2D2 = 0x00,
            /// <summary>
            /// 日期格式:Y2M2D2 Y2M2D2
            /// </summary>
            DATE_Y2M2D2_Y2M2D2 = 0x01,
            /// <summary>
            /// 日期格式:Y4M2D2 VD2
            /// </summary>
            DATE_Y4M2D2_VD2 = 0x02,
            /// <summary>
            /// 日期格式:Y2M2D2 VD2
            /// </summary>
            DATE_Y2M2D2_VD2 = 0x03,
            /// <summary>
            /// 格式总个数
            /// </summary>
            DATE_FORMAT_MAX = 0x04,
        }
        /// <summary>
        /// 系统公用设置
        /// </summary>
        public struct INITIALIZE
        {
            /// <summary>
            /// 清除时间
            /// </summary>
            public byte DateTime;
            /// <summary>
            /// 清除系统参数
            /// </summary>
            public byte SystemConfig;
            /// <summary>
            /// 清除热键
            /// </summary>
            public byte PLUKey;
            /// <summary>
            /// 清除表格
            /// </summary>
            public byte Table;
            /// <summary>
            /// 清除商品
            /// </summary>
            public byte PLU;
            /// <summary>
            /// 清除商品附加字符串数据域
            /// </summary>
            public byte PLUS;
            /// <summary>
            /// 清除销售记录
            /// </summary>
            public byte Record;
        }

        /// <summary>
        /// PLU热键表结构
        /// 供上位机使用的结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct KEY_PLU_INFO
        {
            /// <summary>
            /// PLU热键表
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50, ArraySubType = UnmanagedType.U2)]
            public UInt16[] PLUKeyMap;
        }

        /// <summary>
        /// 表格热键表结构
        /// 供上位机使用的结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct KEY_TABLE_INFO
        {
            /// <summary>
            /// 热键表
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
            public byte[] Table;
        }

        /// <summary>
        /// 钱箱
        /// </summary>
        public enum MBOX_SET_CFG
        {
            /// <summary>
            /// 使能钱箱
            /// </summary>
            MBOX_SET_EN = 0x00,
            /// <summary>
            /// 失能钱箱 
            /// </summary>
            MBOX_SET_DIS = 0x01,
        }
        /// <summary>
        /// 数据包中的数据域类型
        /// </summary>
        public enum PACKTYPE
        {
            /// <summary>
            /// PLU数据
            /// </summary>
            PLU,
            /// <summary>
            /// 系统配置
            /// </summary>
            CFG,
            /// <summary>
            /// 初始化
            /// </summary>
            INIT,
            /// <summary>
            /// 下位机时间
            /// </summary>
            DATETIME,
            /// <summary>
            /// 销售记录
            /// </summary>
            SELLINFO,
            /// <summary>
            /// 下位机IP
            /// </summary>
            IP,
            /// <summary>
            /// 下位机MAC
            /// </summary>
            MAC,
            /// <summary>
            /// 案件表格
            /// </summary>
            KEY_TALBE,
            /// <summary>
            /// PLU表
            /// </summary>
            KEY_PLU,
            /// <summary>
            /// 字符串
            /// </summary>
            TEXT,
            /// <summary>
            /// 特殊字符串
            /// </summary>
            SPECIAL,
            /// <summary>
            /// 标签格式
            /// </summary>
            LABEL,
            /// <summary>
            /// 升级
            /// </summary>
            UPDATE,
            /// <summary>
            /// 立即上报
            /// </summary>
            FULL,
            /// <summary>
            /// 无
            /// </summary>
            None,
            /// <summary>
            /// 商品（PLU）数据
            /// </summary>
            AclasData,
            /// <summary>
            /// 热键数据
            /// </summary>
            TLDData,
            /// <summary>
            /// 无法识别的数据类型
            /// </summary>
            PackEnd,
            /// <summary>
            /// 全部数据
            /// </summary>
            ALL,
        }

        /// <summary>
        /// PLU商品 与下位机数据对应
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PLU_INFO
        {
            /// <summary>
            /// 特殊索引一
            /// </summary>
            public byte Index1;
            /// <summary>
            /// 特殊索引二
            /// </summary>
            public byte Index2;
            /// <summary>
            /// 特殊索引三
            /// </summary>
            public byte Index3;
            /// <summary>
            /// 条码索引
            /// </summary>
            public byte LabelIndex;
            /// <summary>
            /// 工作模式
            /// </summary>
            public byte ModIndex;
            /// <summary>
            /// 店号
            /// </summary>
            public byte StoreNo;
            /// <summary>
            /// PLU号
            /// </summary>
            public UInt16 PLUNo;
            /// <summary>
            /// 皮重值
            /// </summary>
            public UInt16 TareWeight;
            /// <summary>
            /// 保鲜期
            /// </summary>
            public UInt16 LiftTime;
            /// <summary>
            /// 商品价格保留小数点两位
            /// </summary>
            public uint BCDPrice;
            /// <summary>
            /// 13位条码
            /// </summary>
            public uint BCDCode;
            /// <summary>
            /// 加工日期
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.U4)]
            public uint[] BCDD13;
            /// <summary>
            /// 说明字符串
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] Note1;
            /// <summary>
            /// 说明字符串
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] Note2;
            /// <summary>
            /// 商品名字:可以设置中文
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] Name;
        };

        /// <summary>
        /// PLU类型 
        /// </summary>
        public enum PLU_MODE_CFG
        {
            /// <summary>
            /// 称重
            /// </summary>
            PLU_MODE_TORRIFEN = 0x00,
            /// <summary>
            /// 计数
            /// </summary>
            PLU_MODE_NUM = 0x01,
            /// <summary>
            /// 固定
            /// </summary>
            PLU_MODE_FIXED = 0x02
        }

        /// <summary>
        /// PLU销售记录 与下位机数据对应
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PLU_SELL_INFO
        {
            /// <summary>
            /// 日期
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Date;
            /// <summary>
            /// 时间
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Time;
            /// <summary>
            /// 销售模式
            /// </summary>
            public byte mode;
            /// <summary>
            /// 折扣
            /// </summary>
            public byte DiscRate;
            /// <summary>
            /// With Pack = 1 this record is 32 bytes: 3+3 date/time, four single bytes, three
            /// UInt16 and four uint.
            /// </summary>
            public byte Type;
            public byte TorrifenNo;
            public UInt16 Zero;
            public UInt16 SerialNo;
            public UInt16 PluNo;
            public uint NetTorrifen;
            public uint BCDPrice;
            public uint BCDTotal;
            public uint Casher;
        }

        /// <summary>
        /// 价格配置
        /// </summary>
        public enum PRICE_CFG
        {
            /// <summary>
            /// 单价未锁定 合计未锁定
            /// </summary>
            PRICE_UNLOCK_TOTAL_UNLOCK = 0x00,
            /// <summary>
            /// 单价未锁定 合计锁定
            /// </summary>
            PRICE_UNLOCK_TOTAL_LOCK = 0x01,
            /// <summary>
            /// 单价锁定  合计未锁定
            /// </summary>
            PRICE_LOCK_TOTAL_UNLOCK = 0x02,
            /// <summary>
            /// 单价锁定 合计锁定
            /// </summary>
            PRICE_LOCK_TOTAL_LOCK = 0x03,
        }
        /// <summary>
        /// 打印条码配置
        /// </summary>
        public enum PRT_BAR_CFG
        {
            /// <summary>
            /// 关闭打印
            /// </summary>
            PRT_BAR_DIS = 0x00,
            /// <summary>
            /// 打印每个PLU独立码
            /// </summary>
            PRT_BAR_PER_PLU = 0x01,
            /// <summary>
            /// 打印单次称重校验码
            /// </summary>
            PRT_BAR_CLC = 0x02,
            /// <summary>
            /// 打印PLU组合校验码
            /// </summary>
            PRT_BAR_CLC_PLU = 0x03,
        }
        /// <summary>
        /// 打印深度
        /// </summary>
        public enum PRT_DEEP
        {
            /// <summary>
            /// 浅
            /// </summary>
            PRT_DEEP_1X000 = 0x00,
            /// <summary>
            /// Consecutive codes from 0x00 to 0x07. PRT_DEEP_MAX is the count, not a valid level.
            /// </summary>
            PRT_DEEP_1X125 = 0x01,
            PRT_DEEP_1X250 = 0x02,
            PRT_DEEP_1X375 = 0x03,
            PRT_DEEP_1X500 = 0x04,
            PRT_DEEP_1X625 = 0x05,
            PRT_DEEP_1X750 = 0x06,
            /// <summary>
            /// 深
            /// </summary>
            PRT_DEEP_1X875 = 0x07,
            /// <summary>
            /// Count of depth levels, usable as an exclusive upper bound.
            /// </summary>
            PRT_DEEP_MAX = 0x08,
        }
        /// <summary>
        /// 打印范围配置
        /// </summary>
        public enum PRT_RANG_CFG
        {
            /// <summary>
            /// Only these two codes are defined.
            /// </summary>
            PRT_RANG_PER = 0x00,
            PRT_RANG_DUL = 0x01,
        }
        /// <summary>
        /// 打印旋转角度
        /// </summary>
        public enum PRT_ROTATION
        {
            /// <summary>
            /// Codes 0 to 3. ROTATION_MAX is the count.
            /// </summary>
            ROTATION_0 = 0x00,
            ROTATION_90 = 0x01,
            ROTATION_180 = 0x02,
            ROTATION_270 = 0x03,
            ROTATION_MAX = 0x04,
        }
        /// <summary>
        /// 打印速度
        /// </summary>
        public enum PRT_SPD
        {
            /// <summary>
            /// Codes 0x00 to 0x09. PRT_SPD_MAX is the count.
            /// </summary>
            PRT_SPD_40 = 0x00,
            PRT_SPD_45 = 0x01,
            PRT_SPD_50 = 0x02,
            PRT_SPD_55 = 0x03,
            PRT_SPD_60 = 0x04,
            PRT_SPD_65 = 0x05,
            PRT_SPD_70 = 0x06,
            PRT_SPD_75 = 0x07,
            PRT_SPD_80 = 0x08,
            PRT_SPD_85 = 0x09,
            /// <summary>
            /// Count of speeds, usable as an exclusive upper bound.
            /// </summary>
            PRT_SPD_MAX = 0x0A,
        }
        /// <summary>
        /// TICK标签配置
        /// </summary>
        public enum PRT_TICK_CFG
        {
            /// <summary>
            /// 无TICK标签
            /// </summary>
            PRT_TICK_DIS = 0x00,
            /// <summary>
            /// 1毫米长
            /// </summary>
            PRT_TICK_W1D1 = 0x01,
            /// <summary>
            /// 2毫米长
            /// </summary>
            PRT_TICK_W2D1 = 0x02,
            /// <summary>
            /// 1毫米宽
            /// </summary>
            PRT_TICK_W1D2 = 0x03,
            /// <summary>
            /// 2毫米宽
            /// </summary>
            PRT_TICK_W2D2 = 0x04,
        }
        /// <summary>
        /// 前补零配置
        /// </summary>
        public enum PRT_ZERO_CFG
        {
            /// <summary>
            /// 不补0
            /// </summary>
            PRT_ZERO_NO = 0x00,
            /// <summary>
            ///打印补0
            /// </summary>
            PRT_ZERO_YES = 0x01,
        }
        /// <summary>
        /// 销售类型
        /// </summary>
        public enum SELL_TYPE_CFG
        {
            /// <summary>
            /// 外售
            /// </summary>
            SELL_TYPE_OUT = 0x00,
            /// <summary>
            /// 内售 
            /// </summary>
            SELL_TYPE_IN = 0x01,
            /// <summary>
            /// 非零
            /// </summary>
            SELL_TYPE_NL = 0x02,
        }
        /// <summary>
        /// 用户自定义字符串数据域
        /// </summary>
        public struct STR_INFO
        {
            /// <summary>
            /// 数据域
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] Str;
        }
        /// <summary>
        /// 系统配置 与下位机数据对应的系统配置
        /// </summary>
        public struct SYS_CONFIG
        {
            /// <summary>
            /// 条码格式
            /// </summary>
            public byte BarcodeFormat;
            /// <summary>
            /// 日期格式
            /// </summary>
            public byte DateFormat;
            /// <summary>
            /// 价格配置
            /// </summary>
            public byte PriceLock;
            /// <summary>
            /// 分支标签
            /// </summary>
            public byte Brance;
            /// <summary>
            /// 前补零配置
            /// </summary>
            public byte PrtZero;
            /// <summary>
            /// 重量单位
            /// </summary>
            public byte WeightUnit;
            /// <summary>
            /// 价格单位
            /// </summary>
            public byte PriceUnit;
            /// <summary>
            /// 置零设置
            /// </summary>
            public byte ZeroSet;
            /// <summary>
            /// 钱箱设置
            /// </summary>
            public byte MoneyBox;
            /// <summary>
            /// 打印深度
            /// </summary>
            public byte PrintDeep;
            /// <summary>
            /// 启动标签参数
            /// </summary>
            public byte PrintModeH1;
            /// <summary>
            /// Continues the H group, one byte each.
            /// </summary>
            public byte PrintModeH2;
            public byte PrintModeH3;
            public byte PrintModeH4;
            /// <summary>
            /// 分支标签参数
            /// </summary>
            public byte PrintModeF1;
            /// <summary>
            /// Continues the F group, one byte each.
            /// </summary>
            public byte PrintModeF2;
            public byte PrintModeF3;
            public byte PrintModeF4;
        }
        /// <summary>
        /// 系统时间 与下位机数据对应
        /// </summary>
        public struct SYS_TIME
        {
            /// <summary>
            /// 年
            /// </summary>
            public byte Year;
            /// <summary>
            /// 月
            /// </summary>
            public byte Month;
            /// <summary>
            /// 日
            /// </summary>
            public byte Day;
            /// <summary>
            /// 时
            /// </summary>
            public byte Hour;
            /// <summary>
            /// 分
            /// </summary>
            public byte Minute;
            /// <summary>
            /// 秒
            /// </summary>
            public byte Second;
        }
        /// <summary>
        /// 字符域配置
        /// </summary>
        public enum TXT_CHAR_CFG
        {
            /// <summary>
            /// W1D1
            /// </summary>
            TXT_CHAR_W1D1 = 0x00,
            /// <summary>
            /// W2D1
            /// </summary>
            TXT_CHAR_W2D1 = 0x01,
            /// <summary>
            /// W1D2
            /// </summary>
            TXT_CHAR_W1D2 = 0x02,
            /// <summary>
            /// W2D2
            /// </summary>
            TXT_CHAR_W2D2 = 0x03,
        }
        /// <summary>
        /// 字符类型
        /// </summary>
        public enum TXT_TYPE
        {
            /// <summary>
            /// 24*24
            /// </summary>
            TXT_TYPE_24x24 = 0x00,
            /// <summary>
            /// 24*48
            /// </summary>
            TXT_TYPE_24x48 = 0x01,
            /// <summary>
            /// 48*24
            /// </summary>
            TXT_TYPE_48x24 = 0x02,
            /// <summary>
            /// 48*48
            /// </summary>
            TXT_TYPE_48x48 = 0x03,
            /// <summary>
            /// Count of text types, usable as an exclusive upper bound.
            /// </summary>
            TXT_TYPE_SIZE = 0x04
        }
        /// <summary>
        /// 称重单位
        /// </summary>
        public enum TORRIFEN_UNIT_CFG
        {
            /// <summary>
            /// KG
            /// </summary>
            TORRIFEN_UNIT_KG = 0x00,
            /// <summary>
            /// 0.500KG
            /// </summary>
            TORRIFEN_UNIT_500G = 0x01,
            /// <summary>
            /// 0.100KG
            /// </summary>
            TORRIFEN_UNIT_100G = 0x02,
            /// <summary>
            /// 0.050KG
            /// </summary>
            TORRIFEN_UNIT_50G = 0x03,
            /// <summary>
            /// 0.010KG
            /// </summary>
            TORRIFEN_UNIT_10G = 0x04,
            /// <summary>
            /// 0.001KG
            /// </summary>
            TORRIFEN_UNIT_G = 0x05,
        }
        /// <summary>
        /// 置零设置
        /// </summary>
        public enum ZERO_SET_CFG
        {
            /// <summary>
            /// 开机置零范围 ±100克
            /// </summary>
            ZERO_SET_EN = 0x00,
            /// <summary>
            /// 关闭开机置零范围 
            /// </summary>
            ZERO_SET_DIS = 0x01,
        }
    }
}
