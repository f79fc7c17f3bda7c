/*
 * Defines the byte and size constants used to build and read device command frames, laid out as
 * STX, command, count and data. Several constants share a value: 0xFF is both SHTP_OPEN and
 * SHTP_ERR, 0x02 both SHTP_SETUPACTIVE and SHTP_RETRY, and 0x11 to 0x14 both query and download
 * codes. A byte's meaning therefore depends on where it sits in the frame, not on its value alone.
 */
using System;

namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// Holds only constants and has no instance state or methods.
    /// </summary>
    public class CommonitorControl
    {

        //--Command Format:
        //--xx,xx,xx,N1,N2-Nn
        //--[STX],[CMD],[Count],[Data-Value]
        public const Byte SHTP_STX = 0xFD; //--STX 固定值
        /// <summary>
        /// This marker and the data marker below differ from SHTP_STX, so the first byte of a frame
        /// is kept apart from the markers that follow it.
        /// </summary>
        public const Byte SHTP_CMD_FLAG = 0xFC; //--命令开始标记
        public const Byte SHTP_DATA_FLAG = 0xFA; //--数据传送描述

        public const Byte SHTP_CLOSE = 0x00; //--命令值
        public const Byte SHTP_OPEN = 0xFF; //--命令值
        public const Byte SHTP_SETUPSYS = 0x01;  //-连接参数传递
        public const Byte SHTP_SETUPACTIVE = 0x02;  //-建立活动连接
        public const Byte SHTP_REGCHANNEL = 0x03;  //-申请传输通道
        public const Byte SHTP_CANCELCHANNEL = 0x04;  //-返还传输通道
        public const Byte SHTP_ERR = 0xFF;  //--未知错误
        public const Byte SHTP_RETRY = 0x02;  //--重试
        public const Byte SHTP_DATACONVERT_FLAG = 0x40; //--数据转换标记(仅限于下载)
        /// <summary>
        /// This byte and SHTP_DATACONVERT_FLAG (0x40) are single-bit values, so both can be
        /// combined with a command byte without overlapping each other.
        /// </summary>
        public const Byte SHTP_UCMDCONVERT_FLAG = 0x80; //--下传上传转换标记(下载只改数据)

        /// <summary>
        /// These values overlap the connection commands above, for example 0x01 with SHTP_SETUPSYS,
        /// so they must be read in the data-operation part of a frame.
        /// </summary>
        public const Byte SHTP_DATAUPLOAD = 0x01; //--上传数据
        public const Byte SHTP_DATAQUERY = 0x02; //--查询数据(简单条件下)
        public const Byte SHTP_DATEDELETE = 0x03; //--删除数据
        public const Byte SHTP_DATEMODIFY = 0x04; //--修改数据

        public const Byte SHTP_DATACOMMQUERY = 0x11; //--高级查询，调用
        public const Byte SHTP_DATALOTQUERY = 0x12; //--批号查询
        public const Byte SHTP_DATABILLQUERY = 0x13; //--单据查询
        public const Byte SHTP_DATABILLLOTQUERY = 0x14; //--单据批号查询

        public const Byte SHTP_DATADOWNGOODS = 0x11; //--物品下货
        public const Byte SHTP_DATAPROCEDURE = 0x12; //--程序下货
        public const Byte SHTP_DATEOPENICON = 0x13; //--露出图标
        public const Byte SHTP_DATECOLSEICON = 0x14; //--隐藏图标
        public const Byte DATA_OK = 0xF7;
        public const Byte DATA_NG = 0xF5;
        public const Byte DATA_ERRFORMAT = 0xFE;

        public const Byte SHTP_SUCC = 0x1F; //--执行成功

        /// <summary>
        /// Kept as Int32 rather than Byte because 4096 cannot fit in one byte.
        /// </summary>
        public const Int32 DATA_BLOCK_SAVELENGTH = 4096;  //--一次最多能够下传

        //---扩展的上传数据格式
        public const Byte UCMD_SEND = 0x03;  //-送货单
        public const Byte UCMD_BILLNO = 0x04;  //-盘点单号

        //--扩展的传输数据格式
        public const Byte IN_DATA = 0x01; //--数据传送描述, 数据传输文件头
        //--生成文件数据头,也就是传输文件头
        public const Int32 DATA_INDEXTOTALLEN = 16;  //--数据统计长度定位
        /// <summary>
        /// These four positions are offsets inside the transfer file header, not command bytes.
        /// </summary>
        public const Int32 DATA_INDEXITEMLEN = 14;  //--数据定位长度
        public const Int32 DATA_GOODSNAMESEPERATOR = 7;  //--物品第一个分隔符号的位置
        public const Int32 DATA_SEPERATOR = 9;  //--物品后面的数据分隔符号的位置
    }
}
