/*
 * Runs the AI recognition and learning side of the main barcode weighing form. GetItemList and
 * GetItemCodeList screen each recognition result against the previous one, kept in
 * lstRegzResultCheck or regzResultItemCode, so that repeats are not shown again.
 * CRefreshAiAddByProm handles a finished learning call, and IsStudy decides whether an item is
 * similar enough to skip learning. The button handlers trigger manual recognition per AiType, open
 * the AI check dialog for the configured brand, reprint the current label, and cycle the skin
 * colours. RefreshAiTPriceByProm and RefreshAiParamByProm refresh the item list or the AI start
 * parameters, with the UI work marshalled through BeginInvoke.
 */
using DrasaRia;
using DrasaRia.API;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.AiManage.AiCheck;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public partial class FrmBarcodeMain : DrasaRia.BaseForm
	{
		/// <summary>
		/// Suppresses a repeat of the same top result. With no stored code, ItemList[0] becomes
		/// regzResultItemCode and the list is returned. After that, a list whose first entry equals
		/// the stored code gives null, and any other list is returned while the stored code stays
		/// as it is. Example: stored empty, ["A","B"] stores "A" and returns the list; then
		/// ["A","C"] gives null and ["B"] is returned. A null or empty list gives null.
		/// </summary>
		private List<string> GetItemCodeList(List<string> ItemList)
		{
			try
			{
				if (ItemList != null && ItemList.Count > 0)
				{
					if (string.IsNullOrEmpty(regzResultItemCode))
					{
						regzResultItemCode = ItemList[0];
						return ItemList;
					}
					if (!string.IsNullOrEmpty(regzResultItemCode))
					{
						if (ItemList[0] == regzResultItemCode)
						{
							return null;
						}
						return ItemList;
					}
					return ItemList;
				}
			}
			catch (Exception ex)
			{
				// The error is logged and the method falls through to return null.
				Log.SaveLogByError("Ai_GetItemCodeList:" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Completion handler for a learning call. It logs the input, output and result strings
		/// when IsAiLog is set. When OpenSaveAiUploadImg is "1" it writes imgBytes to a file under
		/// aiImgUploadPath named item name, code and aiFileName. It calls ClearBitMap last. Off the
		/// UI thread the same body is queued with BeginInvoke, so the caller does not wait for the
		/// file write.
		/// </summary>
		private void CRefreshAiAddByProm(string str, string strEnter, string strOut, string itemCode, string itemName)
		{
			if (base.InvokeRequired)
			{
				base.BeginInvoke(new Action(delegate
				{
					if (SysConfig.GetInstance().IsAiLog)
					{
						if (!string.IsNullOrEmpty(strEnter))
						{
							Log.SaveLogByAi("C++学习入参:" + strEnter);
						}
						if (!string.IsNullOrEmpty(strOut))
						{
							Log.SaveLogByAi("C++学习返参:" + strOut);
						}
						if (!string.IsNullOrEmpty(str))
						{
							Log.SaveLogByAi("C++学习结果:" + str);
						}
					}
					if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
					{
						string fileItemName;
						// Characters not allowed in file names, including "/", are removed from
						// the file name.
						if (!string.IsNullOrEmpty(itemName) && itemName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
						{
							// Splitting on every invalid character and joining the pieces drops
							// those characters, so "A/B" becomes "AB".
							fileItemName = string.Concat(itemName.Split(Path.GetInvalidFileNameChars()));
						}
						else
						{
							fileItemName = itemName;
						}
						// FileMode.Create replaces any existing file with the same name. A null
						// item name concatenates as empty, which gives a name beginning with "-".
						using (FileStream output = new FileStream(aiImgUploadPath + fileItemName + "-" + itemCode + "-" + aiFileName, FileMode.Create))
						{
							using (BinaryWriter binaryWriter = new BinaryWriter(output))
							{
								binaryWriter.Write(imgBytes);
							}
						}
					}
					// Runs only after the image file, when enabled, has been written and closed.
					ClearBitMap();
				}));
			}
			else
			{
				// Same steps as the queued branch, run directly because the caller is already on
				// the UI thread.
				if (SysConfig.GetInstance().IsAiLog)
				{
					if (!string.IsNullOrEmpty(strEnter))
					{
						Log.SaveLogByAi("C++学习入参:" + strEnter);
					}
					if (!string.IsNullOrEmpty(strOut))
					{
						Log.SaveLogByAi("C++学习返参:" + strOut);
					}
					if (!string.IsNullOrEmpty(str))
					{
						Log.SaveLogByAi("C++学习结果:" + str);
					}
				}
				if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
				{
					string fileItemName;
					if (!string.IsNullOrEmpty(itemName) && itemName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
					{
						fileItemName = string.Concat(itemName.Split(Path.GetInvalidFileNameChars()));
					}
					else
					{
						fileItemName = itemName;
					}
					// Same naming rule as above, so both thread paths produce identical file
					// names.
					using (FileStream output = new FileStream(aiImgUploadPath + fileItemName + "-" + itemCode + "-" + aiFileName, FileMode.Create))
					{
						using (BinaryWriter binaryWriter = new BinaryWriter(output))
						{
							binaryWriter.Write(imgBytes);
						}
					}
				}
				ClearBitMap();
			}
		}

		/// <summary>
		/// Manual recognition button. For AiType "4", "5", "7" and "9" it refuses when aiWeight
		/// parses to zero or less. Otherwise it resets triggerCount, switches to ShouD mode and
		/// queues the recognition call for that engine. Every other AiType takes the
		/// AiSaveImgOpenCV path instead. Any exception escaping the inner handler is ignored.
		/// </summary>
		private void btnVideoStatu_Click(object sender, EventArgs e)
		{
			try
			{
				if (AiType == "4" || AiType == "5" || AiType == "7" || AiType == "9")
				{
					// Serializes with other code that locks LockSDSearch. The queued recognition
					// delegate runs only after this handler returns, so it runs outside the lock.
					lock (LockSDSearch)
					{
						try
						{
							if (DataParse.GetDecimal(aiWeight) <= 0)
							{
								DrasaRiaMessageBox.ShowMsg("重量小等于0,不允许触发手动识别!");
								// Leaving here exits both the try and the lock, and nothing is
								// queued.
								return;
							}
							triggerCount = 0;
							ChangeAiRegzStatu(AiOperationMode.ShouD);
							// BeginInvoke from the UI thread defers the recognition until this
							// handler finishes, so the search box gets focus first.
							BeginInvoke(new Action(delegate
							{
								if (AiType == "4")
								{
									YYAiRecognize();
								}
								else if (AiType == "5")
								{
									AiZLCommon.GetInstance().RegzProduct(true);
								}
								else if (AiType == "7")
								{
									if (SysConfig.GetInstance().m_AIHelper != null)
									{
										// Runs only when the helper exists; otherwise the click
										// does nothing beyond the mode change.
										SysConfig.GetInstance().m_AIHelper.recongnize(5);
									}
								}
								else if (AiType == "9")
								{
									ASAiCommon.GetInstance().Recognition(true);
								}
							}));
							ucBarcodekeyboard1.txtSearch.Focus();
						}
						catch (Exception ex)
						{
							Log.SaveLogByAi("手动识别出错:" + (ex.Message ?? ""));
							ucBarcodekeyboard1.txtSearch.Focus();
						}
						// Returning keeps these AiType values out of the generic path below.
						return;
					}
				}
				// Reached for any AiType not listed above.
				lock (LockSDSearch)
				{
					triggerCount = 0;
					ChangeAiRegzStatu(AiOperationMode.ShouD);
					AiSaveImgOpenCV("0", string.Empty, string.Empty);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns at once; the refresh runs on a new background thread, which does not keep the
		/// process alive on exit.
		/// </summary>
		public void RefreshAiTPriceByProm()
		{
			new Thread(RefreshAiTPriceByPromThred)
			{
				IsBackground = true
			}.Start();
		}

		/// <summary>
		/// Reloads RightItemList from lstBarcodeItem, then repeats the current view. With text in
		/// the search box it reruns the keyword search; otherwise it reloads selectCateCode. Both
		/// searches are queued to the UI thread with BeginInvoke, while the search text is read on
		/// the worker thread. Any exception is ignored.
		/// </summary>
		private void RefreshAiTPriceByPromThred()
		{
			try
			{
				string strKeyword = ucBarcodekeyboard1.txtSearch.Text;
				RightItemList = SysConfig.GetInstance().lstBarcodeItem;
				if (!string.IsNullOrEmpty(strKeyword))
				{
					BeginInvoke(new Action(delegate
					{
						SearchItemByCateOrCache(strKeyword);
					}));
				}
				else
				{
					BeginInvoke(new Action(delegate
					{
						SearchItem(selectCateCode);
					}));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Queues a reload of the AI start parameters on the UI thread. It runs only when
		/// IsOpenIntel is "1" and AiType is not "4". Any exception while queuing is ignored.
		/// </summary>
		private void RefreshAiParamByProm()
		{
			try
			{
				BeginInvoke(new Action(delegate
				{
					if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" && !AiType.Equals("4"))
					{
						GetAiStartParam();
					}
				}));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reprints the current weighed label. Count mode (OpenWeightSetCountItem "1") is refused
		/// with a message. Otherwise it asks for the number of copies, defaulting to "1". On OK it
		/// sets printNum on _masterObj and, when present, on fz_masterObj, which is also announced
		/// by voice. Then it calls doPrintWeight. With no _masterObj nothing prints.
		/// </summary>
		private void btnCopyPrint_Click(object sender, EventArgs e)
		{
			if (SysConfig.GetInstance().SysINIData.OpenWeightSetCountItem == "1")
			{
				DrasaRiaMessageBox.ShowMsg("计份模式不支持复印,请切换计重模式!");
			}
			else
			{
				FrmNumber frmNumber = new FrmNumber("请输入复印张数", "1", 0);
				frmNumber.StartPosition = FormStartPosition.CenterScreen;
				frmNumber.ShowDialog(this);
				if (frmNumber.DialogResult == DialogResult.OK)
				{
					string printQty = frmNumber.ReturnQty.ToString();
					if (!string.IsNullOrEmpty(printQty))
					{
						if (_masterObj == null)
						{
							return;
						}
						_masterObj.printNum = printQty;
						if (fz_masterObj != null)
						{
							fz_masterObj.printNum = _masterObj.printNum;
							CommonVoice.AiVoiceOther(fz_masterObj.ItemName, fz_masterObj.UnitName, fz_masterObj.SalesQty, fz_masterObj.RetailPrice);
						}
						doPrintWeight();
					}
				}
			}
		}

		/// <summary>
		/// Decides whether learning should go on for obj. The column order in lstAiSim depends on
		/// AiType: "0" means [similarity, code_...], anything else means [code_..., similarity].
		/// The code is the text before the first '_'. Example: AiType "1", entry ["1001_x","0.92"],
		/// NoAiStudyVal "0.9", ItemCode "1001": 0.92 ≥ 0.9, so the result is false. A null obj,
		/// empty list, no matching entry or an exception gives true.
		/// </summary>
		private bool IsStudy(ItemMaster obj)
		{
			bool result = true;
			try
			{
				if (obj != null && lstAiSim != null && lstAiSim.Count > 0)
				{
					foreach (List<string> aiSim in lstAiSim)
					{
						if (aiSim == null || aiSim.Count <= 0)
						{
							continue;
						}
						string similarity = string.Empty;
						string a = string.Empty;
						if (AiType.Equals("0"))
						{
							similarity = aiSim[0];
							a = aiSim[1].Split('_')[0];
						}
						else
						{
							similarity = aiSim[1];
							a = aiSim[0].Split('_')[0];
						}
						if (!(a == obj.ItemCode))
						{
							continue;
						}
						string noAiStudyVal = SysConfig.GetInstance().SysINIData.NoAiStudyVal;
						if (DataParse.GetDecimal(similarity) >= DataParse.GetDecimal(noAiStudyVal))
						{
							if (SysConfig.GetInstance().IsAiLog)
							{
								Log.SaveLogByAi("相似度大于" + DataParse.GetDecimal(noAiStudyVal) + "不加深学习");
							}
							result = false;
						}
						// The first entry whose code matches decides the result, and later entries
						// are not checked.
						return result;
					}
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Switches to Adjust mode and opens a modal check dialog chosen by AiBrandType. "1" and
		/// "2" share FrmCAiCheck, "3", "4", "5", "7" and "9" each have their own form, and any
		/// other value opens FrmAiCheck. Exceptions are ignored.
		/// </summary>
		private void btnAiTesting_Click(object sender, EventArgs e)
		{
			try
			{
				ChangeAiRegzStatu(AiOperationMode.Adjust);
				if (SysConfig.GetInstance().SysINIData.AiBrandType == "1" || SysConfig.GetInstance().SysINIData.AiBrandType == "2")
				{
					Form form = new FrmCAiCheck(OtherType.AiCode);
					form.StartPosition = FormStartPosition.CenterParent;
					form.ShowDialog();
				}
				else if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
				{
					FrmActiva frmActiva = new FrmActiva(OtherType.AiCode);
					frmActiva.StartPosition = FormStartPosition.CenterParent;
					frmActiva.ShowDialog();
				}
				else if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")
				{
					Form aiCheckForm = new FrmYAiCheck(OtherType.AiCode);
					aiCheckForm.StartPosition = FormStartPosition.CenterParent;
					aiCheckForm.ShowDialog();
				}
				else if (SysConfig.GetInstance().SysINIData.AiBrandType == "5")
				{
					Form aiCheckForm = new FrmZLAiCheck(OtherType.AiCode);
					aiCheckForm.StartPosition = FormStartPosition.CenterParent;
					aiCheckForm.ShowDialog();
				}
				else if (SysConfig.GetInstance().SysINIData.AiBrandType == "7")
				{
					Form aiCheckForm = new FrmSFAiCheck(OtherType.AiCode);
					aiCheckForm.StartPosition = FormStartPosition.CenterParent;
					aiCheckForm.ShowDialog();
				}
				else if (SysConfig.GetInstance().SysINIData.AiBrandType == "9")
				{
					Form aiCheckForm = new FrmASAiCheck(OtherType.AiCode);
					aiCheckForm.StartPosition = FormStartPosition.CenterParent;
					aiCheckForm.ShowDialog();
				}
				else
				{
					Form aiCheckForm = new FrmAiCheck(OtherType.AiCode);
					aiCheckForm.StartPosition = FormStartPosition.CenterParent;
					aiCheckForm.ShowDialog();
				}
			}
			catch
			{
			}
			finally
			{
				// Restores ShouD mode however the dialog ended, including after an exception.
				ChangeAiRegzStatu(AiOperationMode.ShouD);
			}
		}

		/// <summary>
		/// Cycles the skin blue → green → grey → blue. Any other stored value, including empty,
		/// moves to blue. The new value is written to the INI file under "POS" and into SysINIData
		/// before repainting, so it survives a restart.
		/// </summary>
		private void btnUpdatePiFu_Click(object sender, EventArgs e)
		{
			string skinColor = SysConfig.GetInstance().SysINIData.AiPiFuValue;
			if (skinColor == "blue")
			{
				skinColor = "green";
			}
			else if (skinColor == "green")
			{
				skinColor = "grey";
			}
			else
			{
				skinColor = "blue";
			}
			INIFile.GetInstance().IniWriteValue("POS", INIType.AiPiFuValue, skinColor);
			SysConfig.GetInstance().SysINIData.AiPiFuValue = skinColor;
			// Re-reads the value just set, so exactly one branch runs and "grey" lands in the else
			// branch.
			if (SysConfig.GetInstance().SysINIData.AiPiFuValue == "blue")
			{
				btnUpdatePiFu.Text = "蓝色换肤";
				tlpCateContent.BackColor = ColorTranslator.FromHtml("#2D4471");
				tlpCate.BackColor = ColorTranslator.FromHtml("#2D4471");
				BtnLeftCate.BackColor = ColorTranslator.FromHtml("#2D4471");
				BtnRightCate.BackColor = ColorTranslator.FromHtml("#2D4471");
				BackColor = ColorTranslator.FromHtml("#1E2B3D");
				palLeftMenu.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				palCate.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				palPiZhong.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				palGuiLing.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				palPrice.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				palAmt.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				palTime.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnQuickSearch.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnAIConfirm.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnVideoStatu.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnAiTesting.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnLeftItem.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnRightItem.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				BtnExitSystem.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnCopyPrint.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnLsUpdatePrice.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				BtnParamSet.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnDataSwap.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				BtnBarcodeParamSet.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnUpdatePrice.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				btnUpdatePiFu.BackColor = ColorTranslator.FromHtml("#1E2B3D");
				lblVar.BackColor = ColorTranslator.FromHtml("#1E2B3D");
			}
			else if (SysConfig.GetInstance().SysINIData.AiPiFuValue == "green")
			{
				btnUpdatePiFu.Text = "绿色换肤";
				tlpCateContent.BackColor = ColorTranslator.FromHtml("#02916D");
				tlpCate.BackColor = ColorTranslator.FromHtml("#02916D");
				BtnLeftCate.BackColor = ColorTranslator.FromHtml("#02916D");
				BtnRightCate.BackColor = ColorTranslator.FromHtml("#02916D");
				BackColor = ColorTranslator.FromHtml("#02916D");
				palLeftMenu.BackColor = ColorTranslator.FromHtml("#02916D");
				palCate.BackColor = ColorTranslator.FromHtml("#02916D");
				palPiZhong.BackColor = ColorTranslator.FromHtml("#02916D");
				palGuiLing.BackColor = ColorTranslator.FromHtml("#02916D");
				palPrice.BackColor = ColorTranslator.FromHtml("#02916D");
				palAmt.BackColor = ColorTranslator.FromHtml("#02916D");
				palTime.BackColor = ColorTranslator.FromHtml("#02916D");
				btnQuickSearch.BackColor = ColorTranslator.FromHtml("#02916D");
				btnAIConfirm.BackColor = ColorTranslator.FromHtml("#02916D");
				btnVideoStatu.BackColor = ColorTranslator.FromHtml("#02916D");
				btnAiTesting.BackColor = ColorTranslator.FromHtml("#02916D");
				btnLeftItem.BackColor = ColorTranslator.FromHtml("#02916D");
				btnRightItem.BackColor = ColorTranslator.FromHtml("#02916D");
				BtnExitSystem.BackColor = ColorTranslator.FromHtml("#02916D");
				btnCopyPrint.BackColor = ColorTranslator.FromHtml("#02916D");
				btnLsUpdatePrice.BackColor = ColorTranslator.FromHtml("#02916D");
				BtnParamSet.BackColor = ColorTranslator.FromHtml("#02916D");
				btnDataSwap.BackColor = ColorTranslator.FromHtml("#02916D");
				BtnBarcodeParamSet.BackColor = ColorTranslator.FromHtml("#02916D");
				btnUpdatePrice.BackColor = ColorTranslator.FromHtml("#02916D");
				btnUpdatePiFu.BackColor = ColorTranslator.FromHtml("#02916D");
				lblVar.BackColor = ColorTranslator.FromHtml("#02916D");
			}
			else
			{
				btnUpdatePiFu.Text = "灰色换肤";
				tlpCateContent.BackColor = ColorTranslator.FromHtml("#333333");
				tlpCate.BackColor = ColorTranslator.FromHtml("#333333");
				btnLeftItem.BackColor = ColorTranslator.FromHtml("#333333");
				btnRightItem.BackColor = ColorTranslator.FromHtml("#333333");
				BackColor = ColorTranslator.FromHtml("#333333");
				palLeftMenu.BackColor = ColorTranslator.FromHtml("#333333");
				palCate.BackColor = ColorTranslator.FromHtml("#333333");
				palPiZhong.BackColor = ColorTranslator.FromHtml("#333333");
				palGuiLing.BackColor = ColorTranslator.FromHtml("#333333");
				palPrice.BackColor = ColorTranslator.FromHtml("#333333");
				palAmt.BackColor = ColorTranslator.FromHtml("#333333");
				palTime.BackColor = ColorTranslator.FromHtml("#333333");
				btnQuickSearch.BackColor = ColorTranslator.FromHtml("#333333");
				btnAIConfirm.BackColor = ColorTranslator.FromHtml("#333333");
				btnVideoStatu.BackColor = ColorTranslator.FromHtml("#333333");
				btnAiTesting.BackColor = ColorTranslator.FromHtml("#333333");
				BtnLeftCate.BackColor = ColorTranslator.FromHtml("#333333");
				BtnRightCate.BackColor = ColorTranslator.FromHtml("#333333");
				BtnExitSystem.BackColor = ColorTranslator.FromHtml("#333333");
				btnCopyPrint.BackColor = ColorTranslator.FromHtml("#333333");
				btnLsUpdatePrice.BackColor = ColorTranslator.FromHtml("#333333");
				BtnParamSet.BackColor = ColorTranslator.FromHtml("#333333");
				btnDataSwap.BackColor = ColorTranslator.FromHtml("#333333");
				BtnBarcodeParamSet.BackColor = ColorTranslator.FromHtml("#333333");
				btnUpdatePrice.BackColor = ColorTranslator.FromHtml("#333333");
				btnUpdatePiFu.BackColor = ColorTranslator.FromHtml("#333333");
				lblVar.BackColor = ColorTranslator.FromHtml("#333333");
			}
			// The starting value is always replaced below. Green gets its own line colour, while
			// blue and grey share the dark one.
			Color backColor = ColorTranslator.FromHtml("#1E1518");
			if (SysConfig.GetInstance().SysINIData.AiPiFuValue == "green")
			{
				backColor = ColorTranslator.FromHtml("#08785c");
			}
			else
			{
				backColor = ColorTranslator.FromHtml("#1E1518");
			}
			lblLine1.BackColor = backColor;
			lblLine2.BackColor = backColor;
			lblLine4.BackColor = backColor;
			lblLine5.BackColor = backColor;
			lblLine6.BackColor = backColor;
			lblLine7.BackColor = backColor;
			lblLine8.BackColor = backColor;
			lblLine9.BackColor = backColor;
			lblLine10.BackColor = backColor;
			lblLine11.BackColor = backColor;
			lblLine12.BackColor = backColor;
			lblLine13.BackColor = backColor;
			lblLine14.BackColor = backColor;
			lblLine15.BackColor = backColor;
			label2.BackColor = backColor;
			label5.BackColor = backColor;
			panel1.BackColor = backColor;
			panel2.BackColor = backColor;
			panel3.BackColor = backColor;
			panel4.BackColor = backColor;
			panel5.BackColor = backColor;
			label6.BackColor = backColor;
			label7.BackColor = backColor;
			label8.BackColor = backColor;
			label9.BackColor = backColor;
			panel7.BackColor = backColor;
			panel8.BackColor = backColor;
			panel10.BackColor = backColor;
		}

		/// <summary>
		/// Filters recognition results only when AiTriggerType is "0"; any other trigger type
		/// returns null. lstRegzResultCheck holds the previous list. The score of a lstTop row
		/// comes from column 1 for AiBrandType "1" or "2" and from column 0 otherwise. IsRegzOne is
		/// cleared on every call and set only when a repeat is suppressed.
		/// </summary>
		private List<string> GetItemList(List<string> ItemList, string strTop, List<List<string>> lstTop)
		{
			try
			{
				AiUtils.GetInstance().IsRegzOne = false;
				if (SysConfig.GetInstance().SysINIData.AiTriggerType == "0")
				{
					// First result since the check list was empty. The list is stored either way,
					// but only its first item is returned, and only when the top score is above
					// 0.6. That also sets AiOneRegzShow. Example: 0.72 gives [ItemList[0]]; 0.5
					// gives null.
					if (lstRegzResultCheck == null || lstRegzResultCheck.Count == 0)
					{
						if (ItemList != null && ItemList.Count > 0)
						{
							lstRegzResultCheck = ItemList;
							if (lstTop != null && lstTop.Count > 0)
							{
								decimal topScore = default(decimal);
								topScore = ((SysConfig.GetInstance().SysINIData.AiBrandType == "1" || SysConfig.GetInstance().SysINIData.AiBrandType == "2") ? DataParse.GetDecimal(lstTop[0][1]) : DataParse.GetDecimal(lstTop[0][0]));
								if (topScore > new decimal(6, 0, 0, false, 1))
								{
									List<string> firstResult = new List<string>();
									firstResult.Add(ItemList[0]);
									AiUtils.GetInstance().AiOneRegzShow = true;
									return firstResult;
								}
							}
							return null;
						}
					}
					else if (ItemList != null && ItemList.Count > 0 && lstRegzResultCheck != null && lstRegzResultCheck.Count > 0)
					{
						string firstItem = ItemList[0];
						string b = lstRegzResultCheck[0];
						// Same top item as the stored list. If it was already shown, the new list
						// is stored and null is returned with IsRegzOne set. Otherwise the item is
						// shown only when the top score is above 0.55.
						if (firstItem == b)
						{
							if (AiUtils.GetInstance().AiOneRegzShow)
							{
								lstRegzResultCheck = ItemList;
								Log.SaveLogByAi("相同结果，不展示识别结果");
								AiUtils.GetInstance().IsRegzOne = true;
								return null;
							}
							if (lstTop != null && lstTop.Count > 0)
							{
								decimal topScore = default(decimal);
								topScore = ((SysConfig.GetInstance().SysINIData.AiBrandType == "1" || SysConfig.GetInstance().SysINIData.AiBrandType == "2") ? DataParse.GetDecimal(lstTop[0][1]) : DataParse.GetDecimal(lstTop[0][0]));
								if (topScore > new decimal(55, 0, 0, false, 2))
								{
									return new List<string>
									{
										ItemList[0]
									};
								}
								return null;
							}
							return null;
						}
						// Different top item. ItemList is indexed in step with lstTop, so both
						// need the same order. Row 0 above aiSimilarity is kept and the loop goes
						// on. Row 0 between 0.55 and aiSimilarity returns alone. Later rows are
						// kept when above aiSimilarity and within 0.05 of the top score.
						if (lstTop != null && lstTop.Count > 0)
						{
							List<string> results = new List<string>();
							decimal topScore = default(decimal);
							topScore = ((SysConfig.GetInstance().SysINIData.AiBrandType == "1" || SysConfig.GetInstance().SysINIData.AiBrandType == "2") ? DataParse.GetDecimal(lstTop[0][1]) : DataParse.GetDecimal(lstTop[0][0]));
							// Example with aiSimilarity 0.8 and scores 0.9, 0.87, 0.8: row 0 is
							// kept; row 1 is kept, since 0.87 > 0.8 and |0.9−0.87| = 0.03 < 0.05;
							// row 2 is dropped because 0.8 is not above 0.8. The result is
							// [ItemList[0], ItemList[1]].
							for (int i = 0; i < lstTop.Count; i++)
							{
								decimal d = default(decimal);
								d = ((SysConfig.GetInstance().SysINIData.AiBrandType == "1" || SysConfig.GetInstance().SysINIData.AiBrandType == "2") ? DataParse.GetDecimal(lstTop[i][1]) : DataParse.GetDecimal(lstTop[i][0]));
								if (i == 0)
								{
									if (d > aiSimilarity)
									{
										results.Add(ItemList[i]);
									}
									else if (d > new decimal(55, 0, 0, false, 2))
									{
										results.Add(ItemList[0]);
										return results;
									}
								}
								else if (d > aiSimilarity && Math.Abs(topScore - d) < new decimal(5, 0, 0, false, 2))
								{
									results.Add(ItemList[i]);
								}
							}
							return results;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Log.SaveLogByAi("GetItemList:" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Asks the YoTooAi SDK whether identification should run for this weight. It passes mode
		/// 0, match-all, and a stability flag taken from aiStableflag. The method returns the SDK's
		/// ExecIdentify; an exception is logged and gives false.
		/// </summary>
		private bool YYAiWeightJudge(int globalWeight)
		{
			try
			{
				AiWeightJudge aiWeightJudge = new AiWeightJudge
				{
					mode = 0,
					weight = globalWeight,
					stable = (aiStableflag ? WeightStatusType.Stable : WeightStatusType.Unstable),
					matchType = MatchingType.eMatchingAll
				};
				if (YoTooAi.GetInstance().YtSDK.AiClient.AiWeightJudge(aiWeightJudge).ExecIdentify)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				Log.SaveLogByAi("AI重量识别逻辑判断:" + ex.Message);
			}
			return false;
		}
	}
}
