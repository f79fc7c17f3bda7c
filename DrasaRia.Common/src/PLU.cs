using System;
using System.Text;

namespace DrasaRia.Common
{
    /// <summary>
    /// 商品信息
    /// 上位机操作商品的类：通过数据和下位机数据域交互时转换为PackDef.PLU_INFO数据域
    /// </summary>
    public class PLU
    {
        /// <summary>
        /// PLU编号
        /// </summary>
        public int Num
        {
            get; set;
        }
        /// <summary>
        /// 商品编号
        /// </summary>
        public string Code
        {
            get; set;
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Name
        {
            get; set;
        }
        /// <summary>
        /// 商品价格
        /// </summary>
        public double Price
        {
            get; set;
        }
        /// <summary>
        /// 工作设置:称重,计数,固定
        /// </summary>
        public int Model
        {
            get; set;
        }
        /// <summary>
        /// 保质期
        /// </summary>
        public int Validity
        {
            get; set;
        }
        /// <summary>
        /// 商品皮重
        /// </summary>
        public double Weight
        {
            get; set;
        }
        /// <summary>
        /// ean13条码
        /// </summary>
        public string Ean13
        {
            get; set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark1
        {
            get; set;
        }
        /// <summary>
        /// 备注2
        /// </summary>
        public string Remark2
        {
            get; set;
        }
        /// <summary>
        /// 特殊编号1
        /// </summary>
        public int Special1
        {
            get; set;
        }
        /// <summary>
        /// 特殊编号2
        /// </summary>
        public int Special2
        {
            get; set;
        }
        /// <summary>
        /// 特殊编号3
        /// </summary>
        public int Special3
        {
            get; set;
        }
        /// <summary>
        /// 店号
        /// </summary>
        public int StoreNo
        {
            get; set;
        }

        /// <summary>
        /// ean13编号2
        /// 上位机使用
        /// </summary>
        public string S288
        {
            get; set;
        } = "";

        /// <summary>
        /// 将商品数据转换为子位机结构体数据
        /// </summary>
        /// <returns>结构体数据</returns>
        public PackDef.PLU_INFO Convert2Struct()
        {
            // Fields not assigned here keep their defaults: LabelIndex is 0 and BCDD13 is null.
            PackDef.PLU_INFO pLU_INFO = new PackDef.PLU_INFO();
            // Integer fields are masked to the target width, so Convert never throws; for example,
            // a Num of 65537 becomes 1.
            pLU_INFO.Index1 = Convert.ToByte(Special1 & 0xFF);
            pLU_INFO.Index2 = Convert.ToByte(Special2 & 0xFF);
            pLU_INFO.Index3 = Convert.ToByte(Special3 & 0xFF);
            pLU_INFO.ModIndex = Convert.ToByte(Model & 0xFF);
            pLU_INFO.StoreNo = Convert.ToByte(StoreNo & 0xFF);
            pLU_INFO.PLUNo = Convert.ToUInt16(Num & 0xFFFF);
            // Tare weight is stored as BCD with 3 decimal places. Price uses 2.
            pLU_INFO.TareWeight = BCDUtils.U16Double2BCD(Weight, 3);
            pLU_INFO.LiftTime = Convert.ToUInt16(Validity & 0xFFFF);
            pLU_INFO.BCDPrice = BCDUtils.U32Double2BCD(Price, 2);
            pLU_INFO.BCDCode = BCDUtils.U32String2BCD(Code, S288);

            byte[] tNote1 = new byte[32];
            byte[] tNote2 = new byte[32];
            byte[] tName = new byte[32];
            // Encoding.Default is the system ANSI code page, so the byte count depends on the
            // machine's locale. A null string is treated as empty.
            byte[] rN1 = System.Text.Encoding.Default.GetBytes(Remark1 ?? "");
            byte[] rN2 = System.Text.Encoding.Default.GetBytes(Remark2 ?? "");
            byte[] na = System.Text.Encoding.Default.GetBytes(Name ?? "");

            // Encoded text longer than 32 bytes is cut to 32. Shorter text is zero-padded.
            Array.Copy(rN1, tNote1, Math.Min(rN1.Length, tNote1.Length));
            Array.Copy(rN2, tNote2, Math.Min(rN2.Length, tNote2.Length));
            Array.Copy(na, tName, Math.Min(na.Length, tName.Length));

            pLU_INFO.Note1 = tNote1;
            pLU_INFO.Note2 = tNote2;
            pLU_INFO.Name = tName;
            return pLU_INFO;
        }

        /// <summary>
        /// 更新商品数据
        /// </summary>
        /// <param name="pLU_INFO">下位机数据</param>
        public void Convert2Class(ref PackDef.PLU_INFO pLU_INFO)
        {
            Special1 = pLU_INFO.Index1;
            Special2 = pLU_INFO.Index2;
            Special3 = pLU_INFO.Index3;
            Model = pLU_INFO.ModIndex;
            StoreNo = pLU_INFO.StoreNo;
            Num = pLU_INFO.PLUNo;
            Weight = BCDUtils.U16BCD2Double(pLU_INFO.TareWeight, 3);
            Validity = pLU_INFO.LiftTime;
            Price = BCDUtils.U32BCD2Double(pLU_INFO.BCDPrice, 2);
            Code = BCDUtils.U32BCD2String(pLU_INFO.BCDCode).Trim();
            // Drops the first character of the decoded code string. An empty string here would
            // throw.
            Code = Code.Substring(1, Code.Length - 1);
            // Strips the zero padding added by Convert2Struct.
            Remark1 = System.Text.Encoding.Default.GetString(pLU_INFO.Note1).Replace("\0", "");
            Remark2 = System.Text.Encoding.Default.GetString(pLU_INFO.Note2).Replace("\0", "");
            Name = System.Text.Encoding.Default.GetString(pLU_INFO.Name).Replace("\0", "");
        }
        
    }
}
