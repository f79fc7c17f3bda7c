using System;
using System.Runtime.InteropServices;

namespace DrasaRia.Device
{
    /// <summary>
    /// 顺广电子秤dll
    /// </summary>
    public class SGElecDll
    {
        /// <summary>
        /// 读取秤重
        ///字段结构对应 “重量”读取指令格式
        ///  ——读重量
        ///  发：55AA 23 06 C0 02 CA－EE
        ///  
        ///  发： SW+LF+FED2+LF  （60 字节）                        
        ///   		2软件标识						
        // 		2软件校验和 ChkSum( “FED2“)   				
        // 		1 包类型“F”    1F   				
        // 		2 包总数“01“   3031		//默认为 1个包       				
        //      2 包序“01“   		3031		//默认为 1个包					
        // 		2 帧类型“FE1E“reread_disp  //重量	   FE1E			
        // 		1 包状态“P”    50 				
        // 		8 套数 ”00000000”  30303030303030 30    					
        // 		2 锁定 ”00“   		3030  		//必须为 00 	
        // 		24 GUID  		字串  				
        // 		4 终端编号 ” “  		202020    //可以取计算机名称   				
        // 		3 币种    ” “		202020 得  //可以取当前币种标识   				
        // 		10 商品编号    ” “		202020202020202020 20 //默认为 空格 				
        //      10 商品批次     ” “		202020202020202020 20 //默认为 空格 				
        // 		2 称重状态			正常 3035 长按 3031 自动归零 3034 超重 3032 欠载 3033	
        //      2 加减标识	“+“或”-“		2B 或2D //一般为 “-“背秤，为”+“，例如下单取’-‘号时需要做处理 	
        // 		6 毛重     ” “		202020202020 //默认为 空格 				
        // 		2 重量单位  “0” “1” “2” “其他为标准公斤”		2030 2031 2032  //秤单位标识， 0斤1g2kg  	
        // 		5 皮重     ” “		2020202020 //默认为 空格	 			
        // 		3 电压    ” “		202020  //压电状态可以判断当前秤的工作状态 			
        // 		5 净重     ” “		2020202020 //一般为任务自己计算       			
        // 		2 秤标识	   ” “		2 0 2 0  //串口或者网络秤的标识，0 表示 通讯秤 	
        // 		10 秤编码 ” “		202020202020202020 2020 				
        // 		10 预留字段     ” “		202020202020202020 2020 	
        // 		10 预留字段     ” “		202020202020202020 2020 	
        // 		8 预留字段     ” “		20202020202020 2020  	

        /// </summary>
        [DllImport("pos_ad_dll_stdcall.dll", CharSet = CharSet.Ansi, EntryPoint = "read_standard")]
        public static extern int read_standard_stdcall(byte[] sbweight);

        /// <summary>
        /// 执行归零
        /// </summary>
        /// <returns></returns>
        [DllImport("pos_ad_dll_stdcall.dll", CharSet = CharSet.Ansi, EntryPoint = "send_zero")]
        public static extern int send_zero_stdcall();

        /// <summary>
        /// 执行置皮
        /// </summary>
        /// <returns></returns>
        [DllImport("pos_ad_dll_stdcall.dll", CharSet = CharSet.Ansi, EntryPoint = "send_tare")]
        public static extern int send_tare_stdcall(String arg0);

    }
}
