using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace DrasaRia.Common
{
    /// <summary>
    /// P/Invoke declarations for the native reader library. Calls after an init function take the
    /// IntPtr handle it returned, and hc_exit releases it. No CharSet or CallingConvention is
    /// given, so strings marshal as ANSI and the platform default convention applies.
    /// </summary>
    public class JLTZReader
    {
        /// <summary>
        /// Resolved by the standard DLL search on the first call, so a missing library surfaces
        /// then as DllNotFoundException, not at startup.
        /// </summary>
        public const string dllPath = "hc_icrf32.dll";
        /// <summary>
        /// 初始化接口，用于串口通讯
        /// </summary>
        /// <param name="port">端口</param>
        /// <param name="baud">波特率</param>
        /// <returns></returns>
        [DllImport(dllPath, EntryPoint = "hc_init")]
        public static extern System.IntPtr hc_init(short port, uint baud);

        /// <summary>
        /// 关闭通讯端口，所有串口通讯方式必须使用
        /// </summary>
        /// <param name="icdev">设备标识符</param>
        /// <returns>
        /// 成功：0</br>
        /// 失败：-1，关闭端口失败</br>
        /// </returns>
        [DllImport(dllPath, EntryPoint = "hc_exit")]
        public static extern int hc_exit(System.IntPtr icdev);

        /*@Brief    设备版本
            *@Param    Int32 icdev          端口值
                        Int16 len0      版本信息大小
                        char* strver  版本信息.
            *@Return   0-成功其它是失败   
        */
        [DllImport(dllPath, EntryPoint = "srd_ver")]
        public static extern int srd_ver(System.IntPtr icdev, short len, StringBuilder strVer); //strVer为要读取的信息
    
        /*******************************发卡器接口***********************************/
        /*@Brief    初始化USB端口
            *          设备标识符
                        number        USB端口号
        */
        [DllImport(dllPath, EntryPoint = "hc_init_usb")]
        public static extern System.IntPtr hc_init_usb(int number);
        /*@Brief    设置USB端口号
                        设备标识符
                        number        USB端口号
        */
        [DllImport(dllPath, EntryPoint = "set_usb_number")]
        public static extern int set_usb_number(System.IntPtr icdev, int number);
        /*@Brief    获取USB端口号
                        设备标识符
                        number        USB端口号
        */
        [DllImport(dllPath, EntryPoint = "get_usb_number")]
        public static extern int get_usb_number(System.IntPtr icdev, out int number);

        /*@Brief    初始化网络通讯接口
            *@Param    String ip			远程设备的IP地址
                        UInt32 loc_port     远程设备侦听端口
            *@Return   0	成功
                        -1	创建SOCKET失败
                        -2	IP地址为空
        */
        [DllImport(dllPath, EntryPoint = "hc_net_init")]
        public static extern System.IntPtr hc_net_init(string ip, uint loc_port);

        /*@Brief    设置波特率
            *@Param    icdev 端口值
                        baud 波特率  0 -- 9600 , 1--19200   ,2--38400   ,3--57600    ,4--115200   
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "set_baud")]
        public static extern int set_baud(System.IntPtr icdev, uint baud);

        /*@Brief    自动寻卡
            *@Param    icdev 端口值
            *@Return   0-有卡,其它-无卡.
        */
        [DllImport(dllPath, EntryPoint = "auto_pull")]
        public static extern int auto_pull(System.IntPtr icdev);

        /*@Brief    卡密码键盘
            *@Param    icdev 端口值
                        voice        声控语音提示，1为声控，0为无声控
                        timeout      超时间 秒
                        pin_len      密码长度
                        pin          明文密码
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_getpin")]
        public static extern int dv_getpin(System.IntPtr icdev, byte voice, byte timeout, out uint pin_len, StringBuilder pin);

        /*@Brief   指示灯设置
            *@Param    icdev 端口值
                        ledNumber     1-4
                        status        高位为闪动特性 ，0x80（常亮)亮，0x00（常亮）灭，0x88（快闪）開，0x08（快闪）灭;
            *@Return   0-成功其它是失败
        */
        [DllImport(dllPath, EntryPoint = "dv_led")]
        public static extern int dv_led(System.IntPtr icdev, byte ledNumber, byte status);


        /*@Brief    读取二维码扫描模块数据
            *@Param    icdev 端口值
                        timeout		读卡超时时间 (单位 毫秒)
                        qblen     读取的条码长度
                        qbdata    读取的条码内容
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_getQRcode")]
        public static extern int dv_getQRcode(System.IntPtr icdev, byte timeout, out uint qblen, byte[] qbdata);

        /*@Brief    设置网络参数
            *@Param    icdev 端口值
                        loc_ip 设备IP地址
                        loc_port 设备端口
                        gateway  设备网关
                        mask  子网掩码
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_setlocnet")]
        public static extern int dv_setlocnet(System.IntPtr icdev, string loc_ip, uint loc_port, string gateway, string mask);

        /*@Brief    设置远程接收服务器IP地址和端口号
            *@Param    icdev 端口值
                        server_ip 服务器IP地址
                        server_port 服务器端口
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_setsernet")]
        public static extern int dv_setsernet(System.IntPtr icdev, string server_ip, uint server_port);

        /*@Brief    读取网络参数
            *@Param    icdev 端口值
                        mode 网络通讯模式 0单机 1被动 2主动+被动
                        loc_ip 设备IP地址
                        loc_port 设备端口
                        gateway  设备网关
                        mask  子网掩码
                        server_ip 服务器IP地址
                        server_port 服务器端口
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_srdnet")]
        public static extern int dv_srdnet(System.IntPtr icdev, out byte mode, StringBuilder loc_ip, out uint loc_port, StringBuilder gateway, StringBuilder mask, StringBuilder server_ip, out uint server_port);

        /*@Brief    设置设备mac地址
            *@Param    icdev 端口值
                        mac 为设备的MAC地址 如:00-00-00-00-00-00
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_setnetmac")]
        public static extern int dv_setnetmac(System.IntPtr icdev, StringBuilder mac);

        /*@Brief    读取设备mac
            *@Param    icdev 端口值
                        mac 为设备的MAC地址 如:00-00-00-00-00-00
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_srdnetmac")]
        public static extern int dv_srdnetmac(System.IntPtr icdev, StringBuilder mac);

        /*@Brief    设置网络工作模式
            *@Param    icdev 端口值
                        mode 网络通讯模式 0单机 1被动 2主动
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_setnetmode")]
        public static extern int dv_setnetmode(System.IntPtr icdev, byte mode);

        /*@Brief     设备重新启动
        *@Param    icdev 端口值
        *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_reset")]
        public static extern int dv_reset(System.IntPtr idcdev);

        /*@Brief     设置主动工作网络模式射频模块读卡模式
        *@Param    icdev 端口值
            mode 0 ID卡模式,1为S50M1卡模式,2为S70MI卡模式4为CPU卡模式
            block_Adr 块地址，ID无效
            block_Num 读ID前几个字节，1
            _Key 卡认证密码  ID卡无效
        *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_setnetreadcard")]
        public static extern int dv_setnetreadcard(System.IntPtr icdev, byte mode, byte block_Adr, byte block_Num, byte[] _Key);

        /*@Brief     读取主动工作网络模式射频模块读卡模式设置
        *@Param    icdev 端口值
            mode 0 ID卡模式,1为S50M1卡模式,2为S70MI卡模式4为CPU卡模式
            block_Adr 块地址，ID无效
            block_Num 读ID前几个字节，1
            _Key 卡认证密码  ID卡无效
        *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_srdnetreadcard")]
        public static extern int dv_srdnetreadcard(System.IntPtr icdev, out byte mode, out byte block_Adr, out byte block_Num, byte[] _Key);



        /*@Brief    清除显示
            *@Param    Int32 icdev 设备标识符.
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "lcd_clear")]
        public static extern int lcd_clear(System.IntPtr icdev);

        /*@Brief     液晶显示
            *@Param    Int32  icdev 设备标识符.
                        Int16 line		行
		                Int16 offset	偏移量
                        char*  disp_buf	显示内容
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "lcd_display")]
        public static extern int lcd_display(System.IntPtr icdev, byte line, byte offset, byte[] disp_buf);

        /*@Brief     背光强度
            *@Param    Int32  icdev 设备标识符.
                        Int16 flag		0 关，1暗，2中，3亮
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "lcd_backlight")]
        public static extern int lcd_backlight(System.IntPtr icdev, byte flag);

        /*@Brief     LCD显示汉字
            *@Param    Int32  icdev 设备标识符.
                        Int16 line		行
		                Int16 offset	偏移量
                        Int16 len       字符数
                        char*  disp_buf	显示内容
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "lcd_display_zk")]
        public static extern int lcd_display_zk(System.IntPtr icdev, byte line, byte offset, byte len, byte[] disp_buf);


        /**************储值卡接口*************/

        /*@Brief   检查发卡器状态
            *@Param    icdev 端口值
                    state  状态字
            *@Return   0-成功其它是失败   
        */
        [DllImport(dllPath, EntryPoint = "get_status")]
        public static extern int get_status(System.IntPtr icdev, out short state);

        /*@Brief    蜂鸣器
            *@Param    icdev 端口值
                        time       蜂鸣时间单位10毫秒
            *@Return   0-成功其它是失败   
        */
        [DllImport(dllPath, EntryPoint = "dv_beep")]
        public static extern int dv_beep(System.IntPtr icdev, short time);

        /*@Brief    写EEPROM
            *@Param    icdev 端口值
                        offset      偏移 
                        len0        写入长度
                        data_buffer 写入数据的缓冲区
            *@Return   0-成功其它是失败   
        */
        [DllImport(dllPath, EntryPoint = "swr_eeprom")]
        public static extern int swr_eeprom(System.IntPtr icdev, short offset, short len, byte[] data_buffer);


        /*@Brief    读EEPROM
            *@Param    icdev 端口值
                        offset      偏移 
                        len0        读取长度
                        data_buffer 读取数据的缓冲区
            *@Return   0-成功其它是失败   
        */
        [DllImport(dllPath, EntryPoint = "srd_eeprom")]
        public static extern int srd_eeprom(System.IntPtr icdev, short offset, short len, byte[] data_buffer);

        /*@Brief    读发卡器序列号
            *@Param    icdev 端口值
                        len       发卡器序列号长度
                        data_buffer 发卡器序列号数据
            *@Return   0-成功其它是失败   
        */
        [DllImport(dllPath, EntryPoint = "srd_snr")]
        public static extern int srd_snr(System.IntPtr icdev, short len, StringBuilder data_buffer);


        /*@Brief    选择射频协议
            *@Param    icdev 端口值
                        protype        0--TYPE A ; 1--TYPE B
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "rf_select_protocol")]
        public static extern int rf_select_protocol(System.IntPtr icdev, byte protype);

        /*@Brief    卡转换加密过程
            *@Param    icdev 端口值
                        rw        0--读 ; 1--写
                        wap        写数据的偏移（USER区地址）
                        rap        读数据的偏移（USER区地址）
            *@Return   0-成功其它是失败.
        */
        [DllImport(dllPath, EntryPoint = "dv_convert")]
        public static extern int dv_convert(System.IntPtr icdev, byte rw, out byte rap, byte wap);

        //////////////////////////////////////////////////////////////////////
        // 射频接口
        //////////////////////////////////////////////////////////////////////
        /*@Brief   寻卡，在有效的范围内寻找全部的卡
            *@Param   Int32 iDevice 设备标识符
                        Int32 iMode		主要寻天线范围内所有的卡／重复寻天线范围内所有的卡／
                        寻未进入休眠状态的卡		取值（ALL／STD）
                        Int16 *pTagType	卡状态字节码
                        TagType			Byte1			Byte2
                        MifareOne(S50)	0x04			0x00
                        MifareOne(S70)	0x02			0x00
            *@Return  0-成功其它是失败
        */
        [DllImport(dllPath, EntryPoint = "rf_request")]
        public static extern int rf_request(System.IntPtr icdev, byte _Mode, out short TagType);

        /*@Brief  防卡冲突
            *@Param   Int32 iDevice 设备标识符
                        Int32 iBcnt		可选参数
                        long *pSnr		返回卡序列号
            *@Return  0-成功其它是失败
        */
        [DllImport(dllPath, EntryPoint = "rf_anticoll")]
        public static extern int rf_anticoll(System.IntPtr icdev, byte _Bcnt, out uint _Snr);

        /*@Brief   根据序列号来选卡，序列号的长度可以是4字节也可以是7字节。
            *@Param    Int32 iDevice 设备标识符
                        long lSnr		卡序列号
                        Byte *pucSize	返回卡容量
            *@Return  0-成功其它是失败
        */
        [DllImport(dllPath, EntryPoint = "rf_select")]
        public static extern int rf_select(System.IntPtr icdev, uint _Snr, out byte _Size);

        /*@Brief    寻卡
            *@Param    Int32 iDevice 设备标识符
                        Byte lMode
                        Byte* pSnr
            *@Return  0-成功其它是失败
        */
        [DllImport(dllPath, EntryPoint = "rf_card")]
        public static extern int rf_card(System.IntPtr icdev, byte _Mode, byte[] _Snr);

        /*@Brief   验证扇区密码
            *@Param    Int32	iDevice 设备标识符
                        Byte	iMode		验证KeyA／验证KeyB
                        Byte	iBlockNr		块地址
                        Byte	pKey,		 一组6字节的密钥
            *@Return  0-成功其它是失败
        */

        [DllImport(dllPath, EntryPoint = "rf_authentication_key")]
        public static extern int rf_authentication_key(System.IntPtr icdev, byte _Mode, byte _BlockNr, byte[] _Key);

        /*@Brief   读取IC卡片扇区内某个块（16字节的一个块）的内容，块地址与扇区的对应关系表。
            *@Param    Int32	iDevice 设备标识符
                        Byte	iAdr		块地址
                        Byte	pData		返回一个块（16字节）内容
            *@Return  0-成功其它是失败
        */

        [DllImport(dllPath, EntryPoint = "rf_read")]
        public static extern int rf_read(System.IntPtr icdev, byte _Adr, byte[] _Data);

        /*@Brief   写码
            *@Param    Int32 iDevice 设备标识符
                        Int32 iAdr,	
                        Int32 iData
            *@Return  0-成功其它是失败
        */

        [DllImport(dllPath, EntryPoint = "rf_write")]
        public static extern int rf_write(System.IntPtr icdev, byte _Adr, byte[] _Data);

        /*@Brief   读码(16字节的16进制的字符串)
            *@Param    Int32 iDevice 设备标识符
                        Int32 iAdr,	
                        Int32 iData
            *@Return  0-成功其它是失败
        */
        [DllImport(dllPath, EntryPoint = "rf_read_hex")]
        public static extern int rf_read_hex(System.IntPtr icdev, byte _Adr, StringBuilder _Data);

        /*@Brief   写码(32字节长度的16进制的字符串)
            *@Param    Int32 iDevice 设备标识符
                        Int32 iAdr,	
                        Int32 iData
            *@Return  0-成功其它是失败
        */
        [DllImport(dllPath, EntryPoint = "rf_write_hex")]
        public static extern int rf_write_hex(System.IntPtr icdev, byte _Adr, string _Data);

        /* Brief    修改指定块的控制位
            *@Param    
                        Int32 iDevice 设备标识符
                        Byte iSecNr   mifare 块地址
                        Byte KeyA     6字节型号密钥A
                        Byte B0	....B3 指定块的新控制字节
                        Byte Bk        块类型0-数据块 3-特殊块 指定块的新密钥
                        Byte KeyB      6字节型号密钥B
            *@return   >=0   成功
                        其它       失败
         */
        [DllImport(dllPath, EntryPoint = "rf_changeb3")]
        public static extern int rf_changeb3(System.IntPtr icdev, byte _SecNr, byte[] _KeyA, byte _B0, byte _B1, byte _B2, byte _B3, byte _Bk, byte[] _KeyB);
    }
}
