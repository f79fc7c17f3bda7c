namespace DrasaRia.Common
{
    public enum TICKETCONTENTTYPE
    {
        // Names that share a value stand in value order, placed so that ToString() (a binary search
        // over the names sorted by value) still gives the original name; a new name can move that.
        Text = TEXT,
        /// <summary>
        /// The codes are explicit. QRCode, at 4, has no note.
        /// </summary>
        TEXT = 0, //文本内容 
        LINE = SPLIT,
        SPLIT = 1, //分隔
        Line = SPLIT,
        IMAGE = 2, //图片
        Image = IMAGE,
        Barcode = BARCODE,
        BARCODE = 3, //条码
        Qrcode = QRCode,
        QRCode = 4,
        FIXED = 5,
        IMAGE_BARCODE_TYPE2 = 6,
        IMAGE_JPG_TYPE1 = 7,
        Item = 8,
        Logo = 9,
        TABLE = 10,
        VARIABLE = 11,
    }
}
