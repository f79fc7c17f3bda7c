/*
 * Holds nine integer settings for a palm module: size values for feature templates, registration
 * templates and images, plus capture counts. Each is a plain int that reads 0 until assigned, and
 * nothing here checks it.
 */
namespace DrasaRia.API
{
    //智源掌纹掌静脉模块的接口信息类
    public class SDSZInterMaster
    {
        public int g_piPalmFeatureSize { get; set; }//有ROM时掌指静脉特征模板定义大小
        public int g_piPalmTmplSize { get; set; }//有ROM时掌指静脉注册模板定义大小
        public int g_piPalmImageSize { get; set; }//有ROM时掌指静脉图像定义大小
        public int g_piPalmRegTimes { get; set; }//有ROM时掌指静脉采集次数定义为5
        public int g_piPalmPrintFeatureSize { get; set; }//有ROM时掌纹特征模板定义大小
        public int g_piPalmPrintTmplSize { get; set; }//有ROM时掌纹注册模板定义大小
        public int g_piPalmPrintImageSize { get; set; }//有ROM时掌纹采集图像大小
        public int g_piPalmPrintImageRoiSize { get; set; }//有ROM时掌纹注册模板大小
        public int g_piPalmPrintRegTimes { get; set; } //有ROM时掌纹采集次数
    }
}
