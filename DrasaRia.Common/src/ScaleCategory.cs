namespace DrasaRia.Common
{
    /// <summary>
    /// 外设动态库：把 ComDll 下对应目录中的 dll 拷贝到程序工作目录，供 DllImport 按文件名加载
    /// </summary>
    public class ScaleCategory
    {
        private static ScaleCategory instance;
        private static readonly object locker = new object();

        private ScaleCategory() { }

        public static ScaleCategory GetInstance()
        {
            if (instance == null)
            {
                lock (locker)
                {
                    if (instance == null)
                    {
                        instance = new ScaleCategory();
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 拷贝指定目录（如 "ComDll/RdBar/"）中的文件到工作目录
        /// </summary>
        public void CopyDll(string dllPath)
        {
            MTScale.SmartCopyFiles(dllPath);
        }

        /// <summary>
        /// 电子秤动态库：ComDll/品牌名/
        /// </summary>
        public void CopyElecDll(ElecBrandType brandType)
        {
            if (brandType != ElecBrandType.None)
            {
                CopyDll("ComDll/" + brandType.ToString() + "/");
            }
        }

        /// <summary>
        /// 容大条码秤动态库
        /// </summary>
        public void CopyBarDll()
        {
            CopyDll("ComDll/RdBar/");
        }

        /// <summary>
        /// 连接容大条码秤，0 为成功
        /// </summary>
        public int Start(string key)
        {
            return RdScale.rtscaleStart(key);
        }

        /// <summary>
        /// 由下发文件生成 nRow 行 nCol 列共 nItemsNum 个商品的秤数据，0 为成功
        /// </summary>
        public int FormationFile(int nRow, int nCol, int nItemsNum, string fileName)
        {
            return RdScale.rtscaleFormationFile(nRow, nCol, nItemsNum, fileName);
        }

        /// <summary>
        /// 把生成的数据发送到 ip 的秤，0 为成功
        /// </summary>
        public int SendFile(string ip)
        {
            return RdScale.rtscaleSendFile(ip);
        }

        public void Stop()
        {
            RdScale.rtscaleStop();
        }
    }
}
