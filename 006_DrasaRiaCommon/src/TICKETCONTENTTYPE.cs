namespace DrasaRia.Common
{
    public enum TICKETCONTENTTYPE
    {
        /// <summary>
        /// The codes are explicit. QRCode, at 4, has no note.
        /// </summary>
        TEXT = 0, //文本内容 
        SPLIT = 1, //分隔
        IMAGE = 2, //图片
        BARCODE = 3, //条码
        QRCode = 4
    }
}
