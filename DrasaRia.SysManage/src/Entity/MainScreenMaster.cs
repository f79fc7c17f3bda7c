/*
 * A plain settings holder for the main screen: media file paths, a printer name, a colour, payment
 * way and card pay type, and bool switches for media, face and card payment, adverts and code
 * payment. It has no defaults or logic, so strings start null and bools false.
 */
namespace DrasaRia.SysManage.Entity
{
    public class MainScreenMaster
    {
        public string DynamicImageFilesPath { get; set; }

        public string DynamicImageFilesPath1 { get; set; }

        public string StaticImageFilesPath { get; set; }

        public string RadioFilesPath { get; set; }

        public string SalePrinterName { get; set; }

        public string Color { get; set; }

        public bool Voice { get; set; }

        public bool Video { get; set; }

        public string WXFacePath { get; set; }

        public string PayWay { get; set; }

        public bool isFace { get; set; }

        public bool isCardPay { get; set; }

        public string CardPayType { get; set; }

        public bool HideAdve { get; set; }

        public bool Abnormal { get; set; }

        public bool IsOpenDJQPay { get; set; }

        public bool CloseCodePay { get; set; }
    }
}
