using System;

namespace Entity.STK
{
    /// <summary>
    /// 盘点机上传的一条扫描数据(clsRealTimeIntf.AnalyseData2/AnalyseDataX7 解读后填入)
    /// </summary>
    public class ClsScanInfo
    {
        public string cBarcode = "";//条码
        public string cSelfID = "";//物品在扫描枪里的ID
        public string cBatch = "";//批号
        public string cProductDate = "";//生产日期
        public string cExpireDate = "";//失效日期
        public string cBill = "";//单据
        public string cStock = "";//仓库
        public string cComrade = "";//往来单位
        public string cMachineNo = "";//扫描枪ID
        public string cOperator = "";//操作员
        public string cOPTime = "";//数据收集的时间
        public string cRemark3 = "";//备注3
        public double nAmount;//数量
        public double nPrice;//价格
        public int nOrginType;//数据类型(下货,盘点,单据,零售)
        public int nChannel;//通道
        public uint nSerial;//标记号
        public string nPort = "";//接收端口
        public DateTime dtReceive;//接收时间
    }
}
