/*
 * Wraps one shared SerialPort behind a lazily created singleton. InitSerialPort picks line
 * settings by meter brand, and OpenPort replaces any existing port with a new one opened using
 * them. SendData and ReadData act only while that port is open. Exceptions from opening, closing,
 * writing and reading are logged and turned into false or null, or are swallowed.
 */
using System.IO.Ports;
using System.Linq;
using System.Text;
using DrasaRia.Common;
using DrasaRia.TLog;

namespace DrasaRia.Device
{
	public class SerialPorts
	{
		private static SerialPorts instance;

		public SerialPort serialPort;

		public struct S_SP
		{
			public int baudrate;

			public Parity parity;

			public int dataBits;

			public StopBits stopBits;
		}

		private SerialPorts()
		{
		}

		public static SerialPorts GetInstance()
		{
			if (instance == null)
			{
				instance = new SerialPorts();
			}
			return instance;
		}

		public S_SP InitSerialPort(int nBaudRate, ElecBrandType brandType)
		{
			S_SP result = default(S_SP);
			result.baudrate = nBaudRate;
			// SinD and SinS use 7 data bits with even parity, and every other brand uses 8 data
			// bits with no parity.
			if (brandType == ElecBrandType.SinD || brandType == ElecBrandType.SinS)
			{
				result.parity = Parity.Even;
				result.dataBits = 7;
			}
			else
			{
				result.parity = Parity.None;
				result.dataBits = 8;
			}
			result.stopBits = StopBits.One;
			return result;
		}

		public bool OpenPort(string name, S_SP spSetting)
		{
			if (!string.IsNullOrEmpty(name))
			{
				// The previous port is closed and disposed before it is replaced, so a reopen does
				// not leave the old handle held.
				if (serialPort != null)
				{
					if (serialPort.IsOpen)
					{
						serialPort.Close();
					}
					serialPort.Dispose();
					serialPort = null;
				}
				serialPort = new SerialPort(name, spSetting.baudrate, spSetting.parity, spSetting.dataBits, spSetting.stopBits);
				try
				{
					serialPort.Open();
					// Open failures give false, as does a null or empty name, which leaves any
					// existing port untouched.
					return serialPort.IsOpen;
				}
				catch (System.Exception ex)
				{
					Log.SaveLogByElec(ex.Message);
					return false;
				}
			}
			return false;
		}

		public void ClosePort()
		{
			if (serialPort != null)
			{
				try
				{
					if (serialPort.IsOpen)
					{
						serialPort.Close();
					}
					serialPort.Dispose();
					serialPort = null;
				}
				catch (System.Exception ex)
				{
					Log.SaveLogByElec(ex.Message);
				}
			}
		}

		public void SendData(byte[] data)
		{
			try
			{
				if (serialPort != null && serialPort.IsOpen)
				{
					serialPort.Write(data, 0, data.Length);
				}
			}
			catch (System.Exception ex)
			{
				Log.SaveLogByError(ex.Message);
			}
		}

		public string ReadData(ElecBrandType brandType = ElecBrandType.DL645)
		{
			string result = null;
			try
			{
				if (serialPort != null && serialPort.IsOpen)
				{
					// Only bytes already buffered are read, so a reply still arriving can be split
					// across calls.
					byte[] receivedBytes = new byte[serialPort.BytesToRead];
					serialPort.Read(receivedBytes, 0, receivedBytes.Length);
					if (brandType == ElecBrandType.Other)
					{
						int byteCount = receivedBytes.Count();
						StringBuilder stringBuilder = new StringBuilder();
						for (int i = 0; i < byteCount; i++)
						{
							string hexByte = System.Convert.ToString(receivedBytes[i], 16).ToUpper();
							// Bytes 0x0A, 0xFF give "0A FF", and zero bytes give an empty string.
							if (string.IsNullOrEmpty(stringBuilder.ToString()))
							{
								stringBuilder.Append((hexByte.Length == 1) ? ("0" + hexByte) : hexByte);
							}
							else
							{
								stringBuilder.Append((hexByte.Length == 1) ? (" 0" + hexByte) : (" " + hexByte));
							}
						}
						result = stringBuilder.ToString();
					}
					else if (brandType == ElecBrandType.Yuanbang)
					{
						// This gives the same spaced hex as the Other branch, but result stays
						// null when nothing was read.
						for (int j = 0; j < receivedBytes.Length; j++)
						{
							if (string.IsNullOrEmpty(result))
							{
								result += receivedBytes[j].ToString("X2");
							}
							else
							{
								result = result + " " + receivedBytes[j].ToString("X2");
							}
						}
					}
					else
					{
						// DL645, the default, and the remaining brands decode the raw bytes with
						// the platform default encoding.
						result = Encoding.Default.GetString(receivedBytes);
					}
				}
			}
			catch (System.Exception ex)
			{
				Log.SaveLogByError(ex.Message);
			}
			return result;
		}
	}
}
