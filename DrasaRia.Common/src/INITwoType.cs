namespace DrasaRia.Common
{
    public enum INITwoType
    {
        /// <summary>
        /// Each value here is an index into a setting list, not the setting itself; the comments
        /// give the meaning of the values stored there.
        /// </summary>
        TestNewINI = 0,//表示不测试 1表示测试新的ini文件结构；2表示测试新界面
        LSUIFontSet = 1,//零售新版面是否按照配置文件设置字体大小 0表示默认10 1表示不默认使用配置文件的数值
        /// <summary>
        /// The setting at this index takes 0, 1 or 2.
        /// </summary>
        DetailPrintLoction = 2,//价分离打印 0 表示正常打印，1表示最后一笔明细上打印，2表示倒数第二笔明细后打印（同一笔明细的数量不分 打印）;
        /// <summary>
        /// The settings from this index on are on/off switches, 0 for off and 1 for on, defaulting
        /// to 0.
        /// </summary>
        OpenSVCodeVoice = 3,//是否开启扫码播放声音条码格式不对0表示不开启  1表示开启default=0
        OpenSVCodeForm = 4,//扫码是否开启弹窗表示不开启  1表示开启default=0
        OpenSVCodePrint = 5,//扫到正确条码是否要提示（枪响声音）0表示不开启  1表示开启default=0
        OpenScanSuccessVoice = 6,//扫到正确条码是否要提示（枪响声音）0表示不开启  1表示开启default=0
        OpenItemNoExist = 7,//条码在库不存在是否插入集方正 0表示不开启  1表示开启default=0
        OpenHandleOrderPrint = 8,//会员重换机/异常挂单补打小票是否打印换机小票 0表示不开启  1表示开启default=0
        /// <summary>
        /// This switch can leave a second barcode of the same item unusable when scanning,
        /// depending on which barcode was entered first.
        /// </summary>
        OpenPYCodePriority = 9, //如果条码之前设置了简拼，就先按照简拼查查找（包括询价机和收银），如果商品编码之前设置了两个条码（A B），通过录入条码A扫描商品不会有什么问题，录入B条码时扫描无效；函通过录入条码B扫描商品，条码A扫描无效。表示关闭 1表示开启
        ItemLabelCustomName = 10, //商品标签显示自定义名称 1表示开启，default=0
        ItemLabelCustom1Name = 11, //自定义显示标签1 1表示开启，default=0
        ItemLabelCustom2Name = 12, //自定义显示标签2 1表示开启，default=0
        ItemLabelCustom3Name = 13, //自定义显示标签3 1表示开启，default=0
        /// <summary>
        /// The indexes must stay continuous; stored settings are matched by position.
        /// </summary>
        ItemLabelCustom4Name = 14, //自定义显示标签4 1表示开启，default=0
    }
}
