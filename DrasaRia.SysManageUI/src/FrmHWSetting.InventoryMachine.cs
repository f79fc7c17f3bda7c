/*
 * Configures a serial-port inventory machine and tests other hardware from a settings form. The
 * click handlers save each setting to the POS section of the INI file and to the in-memory
 * SysConfig. They then reopen serialPort1 and send a short command up to three times, pumping UI
 * messages between sends. serialPort_DataReceived collects a burst of bytes and hands it to
 * receivedata, which classifies the frame by its check code. receivedata bumps the m_nStartFlag or
 * m_nEndFlag counters that the send loops poll, acknowledges scans, and answers paged queries from
 * per-channel state kept in psLastSerial. The remaining handlers test the cash drawer, customer
 * display and string overlay, and switch tab pages.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Common.DrasaRiaBarCode;
using DrasaRia.Device;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DBAccess.EAI;
using DrasaRia.StockManage.Entity;
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
	public partial class FrmHWSetting : BaseForm
	{
		/// <summary>
		/// 设置系统号
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnsettingSystemCode_Click(object sender, EventArgs e)
		{
			// Saves the system code and pushes it to the machine. Appending "" turns a null
			// SelectedValue into an empty string, so a missing port selection is caught here
			// instead of throwing.
			if (string.IsNullOrEmpty(this.cmbInventoryComPort.SelectedValue + ""))
			{
				DrasaRiaMessageBox.ShowMsg("请先选择端口号！", "错误提示");
				return;
			}
			if (this.txtSystemCode.Text.Length == 0)
			{
				DrasaRiaMessageBox.ShowMsg("请先输入系统号！", "错误提示");
				return;
			}
			int parsedSystemCode;
			// Non-numeric text gets the same prompt as empty text, so the later Convert.ToInt32
			// only ever sees text that already parsed.
			if (!int.TryParse(this.txtSystemCode.Text, out parsedSystemCode))
			{
				DrasaRiaMessageBox.ShowMsg("请先输入系统号！", "错误提示");
				return;
			}
			// 小车盘点系统代码存储
			INIFile.GetInstance().IniWriteValue("POS", INIType.InventorySystemCode, this.txtSystemCode.Text);
			// Mirrors the INI write into the running config so the rest of the program sees the
			// new code without rereading the file.
			SysConfig.GetInstance().SysINIData.InventorySystemCode = this.txtSystemCode.Text;
			// The port is closed before InitializeSerialPort runs, because SerialPort refuses
			// changes such as PortName while it is open.
			if (this.serialPort1 != null && this.serialPort1.IsOpen)
			{
				this.serialPort1.Close();
			}
			this.serialPort1.RtsEnable = false;
			this.InitializeSerialPort();
			try
			{
				this.serialPort1.Open();
			}
			catch
			{
				// A port that will not open is only logged; the user gets no message and nothing
				// is sent.
				TLog.Log.SaveLogByError("盘点机无法打开通讯端口!");
				return;
			}
			this.m_nIdle = 0;
			// Five-byte frame: two fixed header bytes, command byte 1, then the code as a high and
			// a low byte. For 1000 that is 1000/256 = 3 and 1000%256 = 232. Codes above 65535 lose
			// their high bits in the byte cast: 70000/256 = 273 becomes 17.
			byte[] packet = new byte[5];
			packet[0] = 253;
			packet[1] = 252;
			packet[2] = 1;
			int systemCode = Convert.ToInt32(this.txtSystemCode.Text);
			packet[3] = (byte)(systemCode / 256);
			packet[4] = (byte)(systemCode % 256);
			// m_nStartFlag is cleared so that only a reply to this send counts. receivedata
			// increments it when the check code is 255.
			this.m_nFlag = 3;
			this.m_nStartFlag = 0;
			// At most three writes, 300 ms apart. The flag is tested before each write, so the
			// first write always happens. DoEvents keeps the form responsive while the reply
			// arrives on the port's event thread.
			for (int i = 0; i < 3; i++)
			{
				if (this.m_nStartFlag > 0)
				{
					break;
				}
				this.serialPort1.Write(packet, 0, 5);
				Thread.Sleep(300);
				Application.DoEvents();
			}
		}

		/// <summary>
		/// 串口数据被接受后
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Runs on the SerialPort event thread, not the UI thread. If IsOpen itself throws, the
			// error is recorded through CloseonError and reading is still attempted.
			try
			{
				if (!this.serialPort1.IsOpen)
				{
					return;
				}
			}
			catch (Exception ex)
			{
				this.CloseonError(ex);
			}
			byte[] receiveBuffer = new byte[1024];
			int byteCount = 1024;
			// Polls BytesToRead every 10 ms until two readings match, treating a stable count as a
			// complete frame. For example, 8 bytes and then 8 bytes again breaks out with
			// byteCount 8.
			for (; ; )
			{
				try
				{
					byteCount = this.serialPort1.BytesToRead;
					Thread.Sleep(10);
					if (byteCount == this.serialPort1.BytesToRead)
					{
						break;
					}
				}
				catch (Exception ex)
				{
					this.CloseonError(ex);
					return;
				}
			}
			try
			{
				// A burst of 1024 bytes or more is never parsed. The first 1024 bytes go into the
				// buffer and the rest are read into scratch space in chunks, then the method
				// returns. For 2500 bytes the reads are 1024, 1024 and 452.
				if (byteCount >= 1024)
				{
					int leftToDrain = byteCount;
					byteCount = this.serialPort1.Read(receiveBuffer, 0, 1024);
					leftToDrain -= byteCount;
					byte[] bytes = new byte[1024];
					while (leftToDrain > 0)
					{
						if (leftToDrain > 1024)
						{
							this.serialPort1.Read(bytes, 0, 1024);
							leftToDrain -= 1024;
						}
						else
						{
							this.serialPort1.Read(bytes, 0, leftToDrain);
							leftToDrain = 0;
						}
					}
					return;
				}
				// A smaller burst is read in one call, and only the number of bytes Read returns
				// is passed on.
				byteCount = this.serialPort1.Read(receiveBuffer, 0, byteCount);
				this.receivedata(receiveBuffer, byteCount);
			}
			catch (Exception ex)
			{
				this.CloseonError(ex);
			}
		}

		/// <summary>
		/// Ignores the exception itself. Clearing m_nStartFlag and setting m_nEndFlag to 1 makes
		/// CloseConnection's wait loop stop at its next check. Always returns true.
		/// </summary>
		private bool CloseonError(Exception ex)
		{
			this.m_nStartFlag = 0;
			this.m_nEndFlag = 1;
			return true;
		}

		private void receivedata(byte[] data, int nBytesCount)
		{
			// Dispatch runs in three stages on the code from CheckData: the raw code, then the
			// code XOR 64, then the code XOR 128. A stage that sets handled to true ends the
			// dispatch.
			int checkCode = clsRealTimeIntf.CheckData(data, nBytesCount);
			bool handled = true;
			int queryType = 0;
			int dataType = 0;
			byte b = (byte)checkCode;
			// Raw 0 counts a close acknowledgement for CloseConnection, and raw 255 counts a start
			// acknowledgement for the system-code loop. Raw 1, 3, 4 and 254 are consumed silently.
			// Raw 2 and every other value go to the next stage.
			switch (b)
			{
				case 0:
					this.m_nEndFlag++;
					break;
				case 1:
					break;
				case 2:
					handled = false;
					break;
				case 3:
					break;
				case 4:
					break;
				default:
					switch (b)
					{
						case 254:
							break;
						default:
							if (b != 255)
							{
								handled = false;
							}
							else
							{
								this.m_nStartFlag++;
							}
							break;
					}
					break;
			}
			if (handled)
			{
				return;
			}
			queryType = 0;
			dataType = 0;
			// Second stage: raw 65 becomes 1 (scan record) and raw 66 becomes 2 (query). Raw 2
			// becomes 66, which falls through here and also fails the third stage (2 XOR 128 =
			// 130), so it is dropped.
			byte flippedCode = (byte)checkCode;
			flippedCode ^= 64;
			handled = true;
			string endTime = string.Empty;
			string billNo = string.Empty;
			int replyLen = 0;
			switch (flippedCode)
			{
				case 1:
					{
						// The 4-byte reply filled by AnalyseDataX7 is written back whether or not
						// parsing succeeded, so the device always gets an answer.
						byte[] reply = new byte[4];
						Entity.STK.ClsScanInfo clsScanInfo = new Entity.STK.ClsScanInfo();
						clsScanInfo.nPort = DBAccess.EAI.ClsGlobal.defaultComPort;
						bool parsed = false;
						parsed = clsRealTimeIntf.AnalyseDataX7(data, nBytesCount, false, reply, clsScanInfo);
						try
						{
							this.serialPort1.Write(reply, 0, 4);
						}
						catch (Exception ex)
						{
							this.CloseonError(ex);
						}
						// Channels above 99 are folded to 1 before being used as an index into
						// psLastSerial.
						if (clsScanInfo.nChannel > 99)
						{
							clsScanInfo.nChannel = 1;
						}
						clsScanInfo.dtReceive = DateTime.Now;
						// The last serial and operation time per channel are stored only when
						// either one changed, or on every frame when isDevelop is set.
						if (this.psLastSerial[clsScanInfo.nChannel].nLaseSerial != (int)clsScanInfo.nSerial || !(this.psLastSerial[clsScanInfo.nChannel].sOPTime == clsScanInfo.cOPTime) || DBAccess.EAI.ClsGlobal.isDevelop)
						{
							this.psLastSerial[clsScanInfo.nChannel].nLaseSerial = (int)clsScanInfo.nSerial;
							this.psLastSerial[clsScanInfo.nChannel].sOPTime = clsScanInfo.cOPTime;
						}
						break;
					}
				case 2:
					{
						byte pageByte = 0;
						queryType = 0;
						uint querySerial = 0u;
						int channel = 0;
						byte[] reply = new byte[4];
						string startTime = "";
						string barcode = "", lotno = "", selfID = "";
						// AnalyseQueryData3 writes the reply header into reply and returns its
						// length. It also fills the query type, the page byte (dataType), the
						// channel and the query serial.
						replyLen = clsRealTimeIntf.AnalyseQueryData3(data, nBytesCount, reply, ref barcode, ref lotno, ref selfID, ref queryType, ref dataType, ref channel, ref querySerial,
							ref startTime, ref endTime, ref billNo);
						if (channel > 99)
						{
							channel = 1;
						}
						pageByte = (byte)dataType;
						// A repeated serial on a non-paged type is a retransmission, so the cached
						// reply is resent unchanged. Paged types (0, 17–20, 41) skip this because
						// a repeat of those asks for the next page.
						if (this.psLastSerial[channel].nLaseQuerySerial == (int)querySerial && queryType != 17 && queryType != 18 && queryType != 19 && queryType != 20 && queryType != 0 && queryType != 41)
						{
							this.serialPort1.Write(this.psLastSerial[channel].SendData, 0, this.psLastSerial[channel].returnlen);
							break;
						}
						// Each channel's reply cache is allocated lazily, at 128 bytes, and is
						// reused on later queries.
						if (this.psLastSerial[channel].SendData == null)
						{
							this.psLastSerial[channel].SendData = new byte[128];
						}
						for (int i = 0; i < replyLen; i++)
						{
							this.psLastSerial[channel].SendData[i] = reply[i];
						}
						this.psLastSerial[channel].returnlen = replyLen;
						bool isPaged = queryType == 0 || (queryType >= 17 && queryType <= 20) || queryType == 41;
						// Only paged types and types 1–4 get an answer. Any other type returns
						// with no reply and leaves nLaseQuerySerial unchanged.
						if (!isPaged && (queryType < 1 || queryType > 4))
						{
							return;
						}
						if (isPaged)
						{
							if (this.psLastSerial[channel].nLaseQuerySerial != (int)querySerial)
							{
								if (this.psLastSerial[channel].QueryDatas == null)
								{
									this.psLastSerial[channel].QueryDatas = new byte[1024];
								}
								// Type 41 with a new serial returns with no reply and does not
								// record the serial.
								if (queryType == 41)
								{
									return;
								}
							}
							// The page byte holds the total page count in its high nibble and the
							// current page in its low nibble, with 52 bytes per page. A new serial
							// or page byte 0 starts at page 1. For querylen 120: 120/52 = 2 with
							// remainder 16, so 3 pages and 3*16+1 = 49 (0x31). A querylen of 0
							// gives 0.
							if (this.psLastSerial[channel].nLaseQuerySerial != (int)querySerial || pageByte == 0)
							{
								int pageCount = this.psLastSerial[channel].querylen / 52;
								if (this.psLastSerial[channel].querylen % 52 > 0)
								{
									pageCount++;
								}
								pageByte = pageCount == 0 ? (byte)0 : (byte)(pageCount * 16 + 1);
							}
							else
							{
								// Continuation: shifting left then right by 4 keeps the low nibble
								// as the last page sent. For 0x31 the last page is 1 and the total
								// is 3, giving 0x32. When the last page equals the total, nothing
								// more is sent.
								byte lastPage = (byte)((byte)(pageByte << 4) >> 4);
								byte pageTotal = (byte)(pageByte >> 4);
								if (pageTotal <= lastPage)
								{
									return;
								}
								lastPage += 1;
								pageByte = (byte)(pageTotal * 16 + lastPage);
							}
							// After the reply header come the query type, the low byte of the
							// serial and the page byte. returnlen grows to cover them.
							replyLen = this.psLastSerial[channel].returnlen;
							this.psLastSerial[channel].SendData[replyLen] = (byte)queryType;
							replyLen++;
							this.psLastSerial[channel].SendData[replyLen] = (byte)querySerial;
							replyLen++;
							this.psLastSerial[channel].SendData[replyLen] = pageByte;
							replyLen++;
							this.psLastSerial[channel].returnlen = replyLen;
							this.psLastSerial[channel].packageType = pageByte;
							// Page n carries bytes (n-1)*52 onward: a full 52 bytes unless it is
							// the final page. For querylen 120, page 2 gets 52 bytes and page 3
							// gets 120-104 = 16 bytes from offset 104.
							int pageNo = (byte)((byte)(pageByte << 4) >> 4);
							if (pageNo != 0)
							{
								int pageLen = 0;
								if (this.psLastSerial[channel].querylen > pageNo * 52)
								{
									pageLen = 52;
								}
								else
								{
									pageLen = this.psLastSerial[channel].querylen - (pageNo - 1) * 52;
								}
								for (int i = 0; i < pageLen; i++)
								{
									this.psLastSerial[channel].SendData[replyLen + i] = this.psLastSerial[channel].QueryDatas[(pageNo - 1) * 52 + i];
									this.psLastSerial[channel].returnlen = replyLen + pageLen;
								}
							}
						}
						try
						{
							// Write failures go to CloseonError instead of escaping the event
							// thread.
							this.serialPort1.Write(this.psLastSerial[channel].SendData, 0, this.psLastSerial[channel].returnlen);
						}
						catch (Exception ex)
						{
							this.CloseonError(ex);
						}
						// The serial is recorded only after a reply, so the next frame with the
						// same serial counts as a retransmission or a page continuation.
						this.psLastSerial[channel].nLaseQuerySerial = (int)querySerial;
						break;
					}
				case 3:
					break;
				case 4:
					break;
				default:
					switch (flippedCode)
					{
						// Second-stage values 17–20 are consumed silently, like 3 and 4.
						case 17:
						case 18:
						case 19:
						case 20:
							break;
						default:
							handled = false;
							break;
					}
					break;
			}
			if (!handled)
			{
				flippedCode = (byte)checkCode;
				flippedCode ^= 128;
				handled = true;
				// Third stage: raw 131 becomes 3, a scan over USB. It is parsed with the USB flag
				// set, and no reply is written to the serial port.
				if (flippedCode == 3)
				{
					byte[] usbReply = new byte[4];
					Entity.STK.ClsScanInfo usbScanInfo = new Entity.STK.ClsScanInfo();
					usbScanInfo.nPort = "USB";
					bool usbParsed = false;
					usbParsed = clsRealTimeIntf.AnalyseDataX7(data, nBytesCount, true, usbReply, usbScanInfo);
					usbScanInfo.dtReceive = DateTime.Now;
					if (usbScanInfo.nChannel > 99)
					{
						usbScanInfo.nChannel = 1;
					}
					// Uses the same per-channel change check as the serial-port scan path.
					if (this.psLastSerial[usbScanInfo.nChannel].nLaseSerial != (int)usbScanInfo.nSerial || !(this.psLastSerial[usbScanInfo.nChannel].sOPTime == usbScanInfo.cOPTime) || DBAccess.EAI.ClsGlobal.isDevelop)
					{
						this.psLastSerial[usbScanInfo.nChannel].nLaseSerial = (int)usbScanInfo.nSerial;
						this.psLastSerial[usbScanInfo.nChannel].sOPTime = usbScanInfo.cOPTime;
					}
				}
			}
		}

		/// <summary>
		/// 开启
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnTestConnection_Click(object sender, EventArgs e)
		{
			// Opens a link to the inventory machine, sends the open code, and closes it again once
			// the user confirms.
			if (string.IsNullOrEmpty(this.cmbInventoryComPort.SelectedValue + ""))
			{
				DrasaRiaMessageBox.ShowMsg("请先选择端口号！", "错误提示");
				return;
			}
			string comPort = this.cmbInventoryComPort.SelectedValue.ToString();
			// 小车盘点机端口存储
			INIFile.GetInstance().IniWriteValue("POS", INIType.InventoryComPort, comPort);
			SysConfig.GetInstance().SysINIData.InventoryComPort = comPort;
			// receivetype stays 1 while the link is open, and CloseConnection resets it to 0.
			this.receivetype = 1;
			try
			{
				if (this.serialPort1 != null && serialPort1.IsOpen)
				{
					this.serialPort1.Close();
				}
				this.InitializeSerialPort();
				this.serialPort1.RtsEnable = false;
				if (!this.serialPort1.IsOpen)
				{
					this.serialPort1.Open();
				}
				// The handler is added on every successful open, and CloseConnection removes one
				// subscription. Opens and closes must stay paired, or each frame is handled more
				// than once.
				this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort_DataReceived);
				this.m_nStartFlag = 0;
				this.serialPort1.RtsEnable = false;
				// GetOpenCode fills a 5-byte buffer, but only its first 3 bytes are sent.
				byte[] openCode = new byte[5];
				clsRealTimeIntf.GetOpenCode(openCode);
				// Unlike the system-code loop, all three sends always happen and no reply is
				// waited for.
				for (int i = 0; i < 3; i++)
				{
					this.serialPort1.Write(openCode, 0, 3);
					Thread.Sleep(300);
					Application.DoEvents();
				}
			}
			catch (Exception ex)
			{
				// Any failure while opening or sending logs the exception, warns the user and
				// returns before IsOpenInventory is saved.
				TLog.Log.SaveLogByError("盘点机无线链接：" + ex);
				DrasaRiaMessageBox.ShowMsg("链接失败!请检查盘点机是否已连接!", "温馨提示");
				return;
			}
			// 小车盘点存储
			INIFile.GetInstance().IniWriteValue("POS", INIType.IsOpenInventory, "1");
			SysConfig.GetInstance().SysINIData.IsOpenInventory = "1";
			DrasaRiaMessageBox.ShowMsg("请查看盘点机是否接收到信号！(确认之后自动断开连接)");
			// CloseConnection runs only when the message box returns OK.
			if (DrasaRiaMessageBox.dialogesult == DialogResult.OK)
			{
				CloseConnection();
			}
		}

		/// <summary>
		/// 停止
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnStopConn_Click(object sender, EventArgs e)
		{
			this.CloseConnection();
		}

		/// <summary>
		/// 关闭连接
		/// </summary>
		public void CloseConnection()
		{

			// Sends the close code and shuts the port. A port must still be selected, even though
			// closing does not use the selection.
			if (string.IsNullOrEmpty(this.cmbInventoryComPort.SelectedValue + ""))
			{
				DrasaRiaMessageBox.ShowMsg("请先选择端口号！", "错误提示");
				return;
			}
			try
			{
				this.serialPort1.RtsEnable = false;
				if (this.serialPort1 != null && this.serialPort1.IsOpen)
				{
					// Only the first 3 bytes of the close code are sent, up to three times 100 ms
					// apart. Because the flag is tested after each write, at least one write
					// happens. The loop ends early once receivedata sees raw code 0 or
					// CloseonError sets m_nEndFlag.
					byte[] closeCode = new byte[7];
					clsRealTimeIntf.GetCloseCode(closeCode);
					this.m_nEndFlag = 0;
					for (int i = 0; i < 3; i++)
					{
						this.serialPort1.Write(closeCode, 0, 3);
						Thread.Sleep(100);
						Application.DoEvents();
						if (this.m_nEndFlag > 0)
						{
							break;
						}
					}
					// The handler is detached before Close so that no further frames reach
					// receivedata.
					this.serialPort1.DataReceived -= new SerialDataReceivedEventHandler(this.serialPort_DataReceived);
					this.serialPort1.Close();

				}
			}
			catch (Exception ex)
			{
				// On failure the method returns before receivetype is reset, so the link still
				// reads as open.
				TLog.Log.SaveLogByError("盘点机断开无线：" + ex);
				DrasaRiaMessageBox.ShowMsg("断开失败!", "温馨提示");
				return;
			}
			this.receivetype = 0;
			this.serialPort1.Close();
		}

		private void BtnStrOverlay_Click(object sender, EventArgs e)
		{
			try
			{
				// Runs only when the overlay is enabled. uint.Parse runs before the type check, so
				// a non-numeric port fails on both paths, and the catch below logs the error.
				if (SysConfig.GetInstance().SysINIData.OpenStrOverlay == "1")
				{
					string overlayIp = SysConfig.GetInstance().SysINIData.StrOverlayIp;
					uint port = uint.Parse(SysConfig.GetInstance().SysINIData.StrOverlayPort);
					string portText = SysConfig.GetInstance().SysINIData.StrOverlayPort;
					byte[] bytes = Encoding.Default.GetBytes("当前进行字符叠加测试");
					int byteCount = bytes.Length;
					// Type "1" uses the socket SDK path: start up, initialise with the numeric
					// port, then send the text as bytes in the system default encoding. Any other
					// type passes the port as text and the string directly.
					if (SysConfig.GetInstance().SysINIData.StrOverlayType == "1")
					{
						OSDStrOverlay.Socket_WSAStartup();
						OSDStrOverlay.initWfSDK(overlayIp, port);
						TLog.Log.SaveLogByBusiness("开启迪杰字符叠加连接，准备发送测试语句");
						OSDStrOverlay.WFOSD_set(overlayIp, port, bytes, (uint)byteCount, 0u, 0u, 65535, string.Empty);
					}
					else
					{
						TLog.Log.SaveLogByBusiness("开启恩易字符叠加连接，准备发送测试语句");
						OSDStrOverlay.OSDText(overlayIp, portText, "当前进行字符叠加测试");
					}
				}
			}
			catch (Exception ex)
			{
				TLog.Log.SaveLogByError("字符叠加器测试错误:" + ex);
			}
		}

		/// <summary>
		/// 是否刷卡变化事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbIsICPass_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A null selection is treated as "1". Any other value clears the card password box.
			if ((string.IsNullOrEmpty(this.cmbIsICPass.SelectedValue + "") ? "1" : this.cmbIsICPass.SelectedValue.ToString()) != "1")
			{
				this.txtICPass.Text = string.Empty;
			}
		}

		/// <summary>
		/// 一点付款打开钱盒按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkYdOpenCash_Click(object sender, EventArgs e)
		{
			// Only turning the option on asks for approval, and a refusal returns without saving
			// anything. Turning it off is never checked.
			if (chkYdOpenCash.Checked)
			{
				if (!CommonUitls.GetApproveFun())
				{
					return;
				}
			}

			// The option can be saved as on only while the cash box is enabled. Otherwise "0" is
			// stored whatever the box shows.
			if (chkCashBox.Checked)
			{
				INIFile.GetInstance().IniWriteValue("POS", INIType.YdPayOpenCash, chkYdOpenCash.Checked ? "1" : "0");
				SysConfig.GetInstance().SysINIData.YdPayOpenCash = chkYdOpenCash.Checked ? "1" : "0";
			}
			else
			{
				INIFile.GetInstance().IniWriteValue("POS", INIType.YdPayOpenCash, "0");
				SysConfig.GetInstance().SysINIData.YdPayOpenCash = "0";
			}
		}

		/// <summary>
		/// 开启钱箱(本机POS.INI,登录时以此为准)
		/// </summary>
		private void chkCashBox_Click(object sender, EventArgs e)
		{
			// The INI stores bool.ToString() ("True"/"False") rather than "1"/"0". The chained
			// assignment updates both SysINIData and G_hardwareConfig.
			INIFile.GetInstance().IniWriteValue("POS", INIType.IsLinkCashBox, chkCashBox.Checked.ToString());
			SysConfig.GetInstance().SysINIData.IsLinkCashBox = SysConfig.GetInstance().G_hardwareConfig.LinkCashBox = chkCashBox.Checked;
		}

		/// <summary>
		/// 钱箱测试:向前台小票打印机发送钱箱指令
		/// </summary>
		private void btnTestOpenBox_Click(object sender, EventArgs e)
		{
			// Loads the configured drawer instruction into the printer command. When no sale
			// printer is configured, the command goes to the default printer that a new
			// PrinterSettings names.
			string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
			Device.Printer.PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
			Device.Printer.PrinterCmd.SendCmd(string.IsNullOrEmpty(printerName) ? new System.Drawing.Printing.PrinterSettings().PrinterName : printerName, Device.Printer.CMDTYPE.Normal);
		}

		/// <summary>
		/// 客显测试
		/// </summary>
		private void btnTestCustScreen_Click(object sender, EventArgs e)
		{
			// Shows the fixed total "8888.88" on the configured display port and baud rate.
			CustomerDisplayUtil.Show(SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenPort, SysConfig.GetInstance().G_hardwareConfig.LinkCustScreenBaudRate, ShowType.TOTAL, "8888.88");
		}

		/// <summary>
		/// 切换BtnTabPag1
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnTabPag1_Click_1(object sender, EventArgs e)
		{
			// Each tab button marks itself with the BtnClick image and white text, resets the
			// other six to BtnNoClick and black, and selects its own tab by index.
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag1.ForeColor = Color.White;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;

			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			// The first tab is index 0. The tab buttons for pages 2–6 use indexes 1–5 in the same
			// way.
			this.tabControl1.SelectedIndex = 0;
		}

		/// <summary>
		/// 切换BtnTabPag2
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnTabPag2_Click_1(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag2.ForeColor = Color.White;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;

			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;

			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;

			this.tabControl1.SelectedIndex = 1;
		}

		/// <summary>
		/// 切换BtnTabPag3
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnTabPag3_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag3.ForeColor = Color.White;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;

			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			this.tabControl1.SelectedIndex = 2;
		}

		/// <summary>
		/// 切换BtnTabPag4
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnTabPag4_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag4.ForeColor = Color.White;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;

			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			this.tabControl1.SelectedIndex = 3;
		}
		/// <summary>
		/// 切换tabConfigTab4 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnTabPag5_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag5.ForeColor = Color.White;

			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			this.tabControl1.SelectedIndex = 4;

		}

		/// <summary>
		/// 切换tabConfigTab6 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnTabPag6_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;

			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag6.ForeColor = Color.White;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag7.ForeColor = Color.Black;
			this.tabControl1.SelectedIndex = 5;
		}

		/// <summary>
		/// 切换BtnTabPag7
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnTabPag7_Click(object sender, EventArgs e)
		{
			this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag1.ForeColor = Color.Black;
			this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag2.ForeColor = Color.Black;
			this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag3.ForeColor = Color.Black;
			this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag4.ForeColor = Color.Black;
			this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag5.ForeColor = Color.Black;
			this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
			this.BtnTabPag6.ForeColor = Color.Black;
			this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
			this.BtnTabPag7.ForeColor = Color.White;
			// The last button selects TabPages.Count - 1 rather than a fixed index, so it always
			// lands on whatever page is last.
			this.tabControl1.SelectedIndex = this.tabControl1.TabPages.Count - 1;
		}
	}
}
