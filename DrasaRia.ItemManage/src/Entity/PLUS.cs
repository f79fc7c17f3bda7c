/*
 * Holds an item's scale or label data as plain strings and converts it into PLU_INFO, a packed
 * fixed-layout struct meant for unmanaged code. ConvertStruct encodes each text field into a
 * zero-padded byte array, turns the production and validity dates into five-byte values through
 * GetDateByte, and scales the four numeric fields by 100 into unsigned integers. All fields start
 * empty, so Cost, Price, Discounts and Inventory must be set to numeric text before ConvertStruct
 * is called.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DrasaRia.ItemManage.Entity
{

    public class PLUS
    {
        public string No = "";
        public string Code = "";
        public string Name = "";
        public string Specification = "";
        public string Unit = "";
        public string Cost = "";
        public string Price = "";
        public string Inventory = "";
        public string Discounts = "";
        public string BatchNo = "";
        public string Production = "";
        public string Validity = "";
        public string Remark = "";

        /// <summary>
        /// Sequential layout with Pack = 1 keeps the fields in declared order with no padding, and
        /// each ByValArray field is marshaled inline as SizeConst bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct PLU_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] serial;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] bar;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 37)]
            public byte[] name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public byte[] specs;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] unit;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] batch;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] time_s;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] time_e;
            public uint price_in;
            public uint price_out;
            public uint price_vip;
            public uint stock;
            public byte flag;
            public byte reserved;
        }

        /// <summary>
        /// Builds a new struct on every call and reads the text fields with the system default
        /// encoding, so byte lengths depend on that encoding.
        /// </summary>
        public PLU_INFO ConvertStruct()
        {
            try
            {
                PLU_INFO plus = new PLU_INFO();

                byte[] temp_serial = new byte[25];
                byte[] new_serial = System.Text.Encoding.Default.GetBytes(this.No);
                // No, Code, Specification, Unit and BatchNo are copied whole into their buffers,
                // so their encoded length must not exceed the buffer size or Array.Copy throws.
                Array.Copy(new_serial, 0, temp_serial, 0, new_serial.Length);
                plus.serial = temp_serial;


                byte[] temp_bar = new byte[25];
                byte[] new_bar = System.Text.Encoding.Default.GetBytes(this.Code);
                Array.Copy(new_bar, 0, temp_bar, 0, new_bar.Length);
                plus.bar = temp_bar;

                byte[] temp_name = new byte[37];
                byte[] new_name = Encoding.Default.GetBytes(this.Name);
                // Only Name is cut to fit: 40 encoded bytes keep the first 37, which can split a
                // multi-byte character.
                int len = new_name.Length;
                if (new_name.Length > 37)
                {
                    len = 37;
                }
                Array.Copy(new_name, 0, temp_name, 0, len);
                plus.name = temp_name;

                byte[] temp_specs = new byte[99];
                byte[] new_specs = System.Text.Encoding.Default.GetBytes(this.Specification);
                Array.Copy(new_specs, 0, temp_specs, 0, new_specs.Length);
                plus.specs = temp_specs;


                byte[] temp_unit = new byte[6];
                byte[] new_unit = System.Text.Encoding.Default.GetBytes(this.Unit);
                Array.Copy(new_unit, 0, temp_unit, 0, new_unit.Length);
                plus.unit = temp_unit;

                byte[] temp_batch = new byte[25];
                byte[] new_batch = System.Text.Encoding.Default.GetBytes(this.BatchNo);
                Array.Copy(new_batch, 0, temp_batch, 0, new_batch.Length);
                plus.batch = temp_batch;

                plus.time_s = GetDateByte(this.Production);
                plus.time_e = GetDateByte(this.Validity);
                // Each value is parsed with the current culture, multiplied by 100 and rounded, so
                // "12.34" becomes 1234; an empty or non-numeric string throws FormatException.
                plus.price_in = (uint)Math.Round(Convert.ToDouble(this.Cost) * 100);
                plus.price_out = (uint)Math.Round(Convert.ToDouble(this.Price) * 100);
                plus.price_vip = (uint)Math.Round(Convert.ToDouble(this.Discounts) * 100);
                plus.stock = (uint)Math.Round(Convert.ToDouble(this.Inventory) * 100);
                plus.flag = 0xA5;
                plus.reserved = 0x00; //保留
                return plus;

            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace, so callers see the parse
                // or copy failure unchanged.
                throw;
            }
        }

        /// <summary>
        /// Returns five bytes holding year, month and day in the first three and zeros in the last
        /// two. An empty string gives all zeros. Otherwise the text must follow a yyyy-MM-dd
        /// layout, since the last two year digits are read at index 2, the month at 5 and the day
        /// at 8. A null date passes the empty check and fails at Substring, and non-digits throw
        /// FormatException.
        /// </summary>
        private byte[] GetDateByte(string date)
        {
            byte[] dateBytes = new byte[5];

            if (date != "")
            {
                dateBytes[0] = Convert.ToByte(Convert.ToInt32(date.Substring(2, 2))); //年
                dateBytes[1] = Convert.ToByte(Convert.ToInt32(date.Substring(5, 2))); //月
                dateBytes[2] = Convert.ToByte(Convert.ToInt32(date.Substring(8, 2))); //日
            }
            return dateBytes;
        }
    }
}
