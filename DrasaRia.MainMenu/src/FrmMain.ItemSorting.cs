/*
 * Handlers on the main sales form for choosing the product sort order, listing and counting
 * suspended sales, the on-screen search keyboard, and opening the notification, order, reprint and
 * payment actions. The sort handler writes the chosen order to the INI file and to the in-memory
 * SysConfig copy. It then re-clicks whichever category button is coloured #EE7F30, so the current
 * category is shown again. Suspended sales are JSON files with a .bat extension in the suspend
 * directory: GetSuspendData loads them and UpdateSuspendQty counts them. The timer2 heartbeat is
 * started by SendHertbeat and stops itself once SysConfig reports IsRAYKTTime.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using WMPLib;
using System.Runtime.InteropServices;
using DrasaRia.SysManage;
using DrasaRia.ItemManage;
using DrasaRia.StockManage;
using DrasaRia.CustManage;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.API;
using DrasaRia.TLog;
using DrasaRia.Pay;
using DrasaRia.Device.LED;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.Pay.SocketYKTPay;
using DrasaRia.SysManageUI;
using System.Net.Sockets;
using DrasaRia.ItemManage.Entity;
using System.IO.Compression;
using DrasaRia.AiManage;
using static DrasaRia.MainMenu.UCOtherkeyboard;
using ZXing;
using static DrasaRia.Common.Voice;
using DrasaRia.GoodTraffic;


namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        #region 添加商品  
        /// <summary>
        /// Opens the sort-choice dialog and, when it closes with OK, stores the chosen order as
        /// SortDB and refreshes the product view by re-clicking the current category button. Each
        /// of the five accepted values runs the same refresh, differing only in the SortDB digit
        /// written.
        /// </summary>
        private void picItemOrder_Click(object sender, EventArgs e)
        {
            // The keyword form is hidden first so it does not stay over the sort dialog while that
            // dialog is open.
            HiddenFrmKeyword();

            using (FrmSort frmItemSort = new FrmSort())
            {
                frmItemSort.ShowInTaskbar = false;
                frmItemSort.StartPosition = FormStartPosition.Manual;
                // Only the working area's width and height are used, so the dialog is placed
                // relative to its top-left corner.
                Rectangle rect = Screen.GetWorkingArea(this);
                int width = rect.Width;
                int height = rect.Height;
                // Places the dialog near the bottom-right corner: with a 1920x1040 working area it
                // opens at (1772, 725), since 1040 - 225 - 90 = 725.
                frmItemSort.Location = new Point(width - 148, height - 225 - 90);
                frmItemSort.TopMost = true;
                frmItemSort.ShowDialog();

                // returnValue is read after ShowDialog returns but before the using block disposes
                // the dialog.
                string v = frmItemSort.returnValue;
                // Any result other than OK, or a value not matched below, leaves the SortDB
                // setting and the product view untouched.
                if (frmItemSort.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // Stays false when no second-level button is coloured as selected; the
                    // top-level button is then re-clicked instead.
                    bool isShow = false; //表示当前第二级下面没有选择，默认显示一级分类下面的二级

                    // Values map to SortDB digits as follows: "code" gives 0, "zm" gives 1,
                    // "sortno" gives 2, "salesprice" gives 3 and "jz" gives 4.
                    if (v == "code")
                    {
                        // The value is written to the INI file so it survives a restart, then
                        // mirrored into SysINIData so code running now sees the new order without
                        // re-reading the file.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.SortDB, "0");
                        SysConfig.GetInstance().SysINIData.SortDB = "0";
                        // When categories show child levels, the second-level panel is checked
                        // first because its selection is narrower than the top-level one.
                        if (SysConfig.GetInstance().G_uiConfig.UICateShowChild) //第二级菜单
                        {
                            if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < tabPanelSecondMenu.Controls.Count; i++)
                                {
                                    // The #EE7F30 back colour is the only marker this code uses to
                                    // find the current button. The type check keeps non-button
                                    // controls in the panel from being cast.
                                    if (tabPanelSecondMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelSecondMenu.Controls[i] is Button)
                                    {
                                        Button btn2 = (Button)tabPanelSecondMenu.Controls[i];
                                        if (btn2 != null)
                                        {
                                            // Passing the button itself as sender lets the shared
                                            // handler run as if it had been clicked; only the
                                            // first matching button is used.
                                            btnSecondMenu_Click(btn2, null);
                                            isShow = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Falls back to the highlighted top-level button, so the view is still
                            // refreshed when no child category is selected.
                            if (!isShow)
                            {
                                if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                                {
                                    for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                                    {
                                        if (tabPanelTopMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelTopMenu.Controls[i] is Button)
                                        {
                                            Button btn = (Button)tabPanelTopMenu.Controls[i];
                                            if (btn != null)
                                            {
                                                btnTopMenu_Click(btn, null);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without child levels only the top-level panel exists to refresh. If
                            // no button there carries the highlight colour, the setting is saved
                            // but nothing is re-clicked.
                            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                                {
                                    if (tabPanelTopMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelTopMenu.Controls[i] is Button)
                                    {
                                        Button btn = (Button)tabPanelTopMenu.Controls[i];
                                        if (btn != null)
                                        {
                                            btnTopMenu_Click(btn, null);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (v == "zm")
                    {
                        // Same save-and-refresh sequence as the "code" branch, storing 1.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.SortDB, "1");
                        SysConfig.GetInstance().SysINIData.SortDB = "1";
                        if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)//第二级菜单
                        {
                            if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < tabPanelSecondMenu.Controls.Count; i++)
                                {
                                    if (tabPanelSecondMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelSecondMenu.Controls[i] is Button)
                                    {
                                        Button btn2 = (Button)tabPanelSecondMenu.Controls[i];
                                        if (btn2 != null)
                                        {
                                            btnSecondMenu_Click(btn2, null);
                                            isShow = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (!isShow)
                            {
                                if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                                {
                                    for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                                    {
                                        if (tabPanelTopMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelTopMenu.Controls[i] is Button)
                                        {
                                            Button btn = (Button)tabPanelTopMenu.Controls[i];
                                            if (btn != null)
                                            {
                                                btnTopMenu_Click(btn, null);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                                {
                                    if (tabPanelTopMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelTopMenu.Controls[i] is Button)
                                    {
                                        Button btn = (Button)tabPanelTopMenu.Controls[i];
                                        if (btn != null)
                                        {
                                            btnTopMenu_Click(btn, null);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (v == "salesprice")
                    {
                        // Same save-and-refresh sequence, storing 3.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.SortDB, "3");
                        SysConfig.GetInstance().SysINIData.SortDB = "3";
                        if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)//第二级菜单
                        {
                            if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < tabPanelSecondMenu.Controls.Count; i++)
                                {
                                    if (tabPanelSecondMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelSecondMenu.Controls[i] is Button)
                                    {
                                        Button btn2 = (Button)tabPanelSecondMenu.Controls[i];
                                        if (btn2 != null)
                                        {
                                            btnSecondMenu_Click(btn2, null);
                                            isShow = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (!isShow)
                            {
                                if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                                {
                                    for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                                    {
                                        if (tabPanelTopMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelTopMenu.Controls[i] is Button)
                                        {
                                            Button btn = (Button)tabPanelTopMenu.Controls[i];
                                            if (btn != null)
                                            {
                                                btnTopMenu_Click(btn, null);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                                {
                                    if (tabPanelTopMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelTopMenu.Controls[i] is Button)
                                    {
                                        Button btn = (Button)tabPanelTopMenu.Controls[i];
                                        if (btn != null)
                                        {
                                            btnTopMenu_Click(btn, null);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (v == "sortno")
                    {
                        // Same save-and-refresh sequence, storing 2.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.SortDB, "2");
                        SysConfig.GetInstance().SysINIData.SortDB = "2";
                        if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)//第二级菜单
                        {
                            if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < tabPanelSecondMenu.Controls.Count; i++)
                                {
                                    if (tabPanelSecondMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelSecondMenu.Controls[i] is Button)
                                    {
                                        Button btn2 = (Button)tabPanelSecondMenu.Controls[i];
                                        if (btn2 != null)
                                        {
                                            btnSecondMenu_Click(btn2, null);
                                            isShow = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (!isShow)
                            {
                                if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                                {
                                    for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                                    {
                                        if (tabPanelTopMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelTopMenu.Controls[i] is Button)
                                        {
                                            Button btn = (Button)tabPanelTopMenu.Controls[i];
                                            if (btn != null)
                                            {
                                                btnTopMenu_Click(btn, null);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                                {
                                    if (tabPanelTopMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelTopMenu.Controls[i] is Button)
                                    {
                                        Button btn = (Button)tabPanelTopMenu.Controls[i];
                                        if (btn != null)
                                        {
                                            btnTopMenu_Click(btn, null);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (v == "jz")
                    {
                        // Same save-and-refresh sequence, storing 4.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.SortDB, "4");
                        SysConfig.GetInstance().SysINIData.SortDB = "4";
                        if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)//第二级菜单
                        {
                            if (tabPanelSecondMenu.Controls != null && tabPanelSecondMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < tabPanelSecondMenu.Controls.Count; i++)
                                {
                                    if (tabPanelSecondMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelSecondMenu.Controls[i] is Button)
                                    {
                                        Button btn2 = (Button)tabPanelSecondMenu.Controls[i];
                                        if (btn2 != null)
                                        {
                                            btnSecondMenu_Click(btn2, null);
                                            isShow = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (!isShow)
                            {
                                if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                                {
                                    for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                                    {
                                        if (tabPanelTopMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelTopMenu.Controls[i] is Button)
                                        {
                                            Button btn = (Button)tabPanelTopMenu.Controls[i];
                                            if (btn != null)
                                            {
                                                btnTopMenu_Click(btn, null);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (tabPanelTopMenu.Controls != null && tabPanelTopMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < tabPanelTopMenu.Controls.Count; i++)
                                {
                                    if (tabPanelTopMenu.Controls[i].BackColor == System.Drawing.ColorTranslator.FromHtml("#EE7F30") && tabPanelTopMenu.Controls[i] is Button)
                                    {
                                        Button btn = (Button)tabPanelTopMenu.Controls[i];
                                        if (btn != null)
                                        {
                                            btnTopMenu_Click(btn, null);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region  取单
        /// <summary>
        /// Builds the list of suspended sales. It reads every .bat file in the suspend directory as
        /// a SalesCommonMaster, newest file first, and stamps each one with a display line number,
        /// document number and file details. Files that fail to load are moved to a backup folder
        /// instead of being returned.
        /// </summary>
        private List<SalesCommonMaster> GetSuspendData()
        {
            List<SalesCommonMaster> dataSource = new List<SalesCommonMaster>();
            string SuspendDir = Utils.GetSuspendDir();
            // A missing directory is not an error; callers get an empty list.
            if (!Directory.Exists(SuspendDir))
            {
                return dataSource;
            }

            List<FileInfo> fileLs = new List<FileInfo>();

            // Only files ending in .bat are read; the extension check ignores case, so ".BAT"
            // counts too.
            foreach (string file in Directory.GetFiles(SuspendDir))
            {
                if (file.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                {
                    fileLs.Add(new FileInfo(file));
                }
            }
            // Line numbers start at 1001, so every entry has a four-digit number.
            int lineNo = 1001;
            var jsonHelper = new JsonFile<SalesCommonMaster>();
            foreach (var item in fileLs.OrderByDescending(p => p.CreationTime))
            {
                var fullFileName = item.FullName;
                if (string.IsNullOrEmpty(fullFileName))
                {
                    continue;
                }
                try
                {
                    // Deserialises the file's JSON content; a parse or read error goes to the
                    // catch block below.
                    SalesCommonMaster txMaster = jsonHelper.GetInstance(fullFileName);
                    // A file that loads as null is skipped without using up a line number.
                    if (txMaster == null)
                    {
                        continue;
                    }
                    // The fields set below are derived from the file, not stored in it. FilePath
                    // and FileName let later code find the file again.
                    txMaster.LineNo = lineNo;
                    txMaster.CreatedTime = item.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                    txMaster.FilePath = item.FullName;
                    txMaster.FileName = item.Name;
                    // For example, the first entry gets DocNo "T1001_" followed by its creation
                    // time in yyyy-MM-dd HH:mm:ss form.
                    txMaster.DocNo = "T" + lineNo.ToString().PadLeft(4, '0') + "_" + item.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                    // The counter advances only after a successful load, so the numbers of the
                    // returned entries have no gaps.
                    lineNo = lineNo + 1;
                    dataSource.Add(txMaster);
                }
                catch
                {
                    // A file that cannot be read is copied to SuspendSales\back under the
                    // application folder, keeping its name. It is then deleted, so it is not
                    // offered again.
                    try
                    {
                        //保存备份
                        string dir1 = Application.StartupPath + "\\SuspendSales\\back\\";
                        if (!Directory.Exists(dir1))
                        {
                            // The backup folder is created on first use.
                            Directory.CreateDirectory(dir1);
                        }
                        var s = fullFileName;
                        //新路径-备份
                        var newpath = Application.StartupPath + "\\SuspendSales\\back\\" + item.Name;

                        // The copy is made before the delete, so the data is kept even though the
                        // file leaves the suspend directory.
                        Utils.SaveFile(s, newpath);
                        File.Delete(s);
                        // Scans the suspend directory again now that the failing file has been
                        // removed; this loop then goes on with its remaining files.
                        GetSuspendData(); //递归
                    }
                    catch (Exception ex)
                    {
                        // A failure while backing up is logged with the "取单:" prefix and does not
                        // stop the other files from loading.
                        TLog.Log.SaveLogByError("取单:" + ex.Message);
                    }

                }
            }

            return dataSource;
        }

        #endregion

        /// <summary>
        /// Returns input focus to the keyword box after an on-screen keyboard key, so further
        /// typing and scanning still go into it.
        /// </summary>
        private void Keyboardother_Click(object sender, OtherKeyboardEventHandlears e)
        {
            txtKeyword.Focus();
        }

        /// <summary>
        /// Clear key of the on-screen keyboard. It empties the keyword box and, when keyboard
        /// search is enabled, runs the same keyword-search logic as typing does, so the result list
        /// matches the now-empty box.
        /// </summary>
        private void Keyboardclear_Click(object sender, OtherKeyboardEventHandlears e)
        {
            txtKeyword.Text = string.Empty;
            // Nothing beyond clearing the text happens unless the search keyboard is shown and
            // OpenKeyboardSearch is "1".
            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard) return;
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                var cateIdstr = SysConfig.GetInstance().HideCateIds;
                string k = txtKeyword.Text.Trim();
                // isNumberic is checked only when count is not positive and the keyword is
                // non-empty; otherwise isKey keeps its earlier value.
                if (count <= 0 && !string.IsNullOrEmpty(k))
                {
                    isKey = isNumberic(k);
                }
                // A non-numeric keyword is searched at once. An empty keyword searches only when
                // the previous one was non-empty, which refreshes the list once after clearing.
                if (!isKey && !string.IsNullOrEmpty(k) || string.IsNullOrEmpty(k) && !string.IsNullOrEmpty(preSearchKeyword))
                {
                    // Searches with the upper-cased keyword, passing HideCateIds as the single
                    // category entry.
                    searchItemByCateOrCache(true, k.ToUpper(), new string[1] { cateIdstr });
                }
                else
                {
                    // Numeric input is timed instead. Odd lengths below 3 (length 1) stamp ts1,
                    // and even lengths below 3 (length 0 or 2) stamp ts2.
                    if ((k.Length % 2 != 0))
                    {
                        if (k.Length < 3)
                        {
                            ts1 = new TimeSpan(DateTime.Now.Ticks);
                        }
                    }
                    else
                    {
                        if (k.Length < 3)
                        {
                            ts2 = new TimeSpan(DateTime.Now.Ticks);
                        }
                    }
                    // The gap is taken as an absolute value, so it does not matter which stamp is
                    // later. For example, "6" at 0 ms and "69" at 150 ms give a 150 ms gap.
                    TimeSpan ts3 = ts1.Subtract(ts2).Duration();
                    // A numeric keyword is searched only when it has at least two characters and
                    // the gap exceeds 200 ms. In the example above, 150 ms does not trigger a
                    // search here.
                    if (k.Length > 1 && ts3.TotalMilliseconds > 200)
                    {
                        searchItemByCateOrCache(true, k.ToUpper(), new string[1] { cateIdstr });
                    }
                }
                // Remembering the keyword lets the next empty keyword know whether a refresh is
                // still needed.
                preSearchKeyword = k;
            }
            // Focus goes back to the keyword box whether or not a search ran.
            txtKeyword.Focus();
        }

        /// <summary>
        /// The put-away key closes the on-screen keyboard.
        /// </summary>
        private void Keyboardputaway_Click(object sender, OtherKeyboardEventHandlears e)
        {
            CloseKeyboard();
        }

        /// <summary>
        /// 通知消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picNotificationCenter_Click(object sender, EventArgs e)
        {
            ShowNotification();
        }

        private void lblMessageCount_Click(object sender, EventArgs e)
        {
            ShowNotification();
        }

        /// <summary>
        /// Shared by the notification icon and the message-count label. It opens the notification
        /// center as a modal window covering the primary screen's working area, placed at (0, 0)
        /// and kept out of the taskbar.
        /// </summary>
        private void ShowNotification()
        {
            using (var fm1 = new FrmNotificationCenter())
            {
                fm1.StartPosition = FormStartPosition.Manual;
                fm1.Location = new Point(0, 0);
                int width = Screen.PrimaryScreen.WorkingArea.Width;  // screen width   
                int height = Screen.PrimaryScreen.WorkingArea.Height; // screen height    
                fm1.Size = new Size(width, height);
                fm1.ShowInTaskbar = false;
                // ShowDialog blocks until the window closes; the using block then disposes it.
                fm1.Activate();
                fm1.ShowDialog();
            }
        }

        private void ucSalesRowList1_Click(object sender, EventArgs e)
        {
            txtKeyword.Focus();
        }

        // 重打保单按钮 
        private void btnOpenReprintSalesdoc_Click(object sender, EventArgs e)
        {
            // 选择重打保单语音
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.ReprintSalesdocVoice();
            }

            // The flag is raised only for the duration of the shared invoice handler, so that
            // handler can tell the call came from the reprint button. It is cleared as soon as the
            // handler returns.
            SysConfig.GetInstance().homeReprint = true;
            btnSalesInvoice_Click(null, null);
            SysConfig.GetInstance().homeReprint = false;
        }

        // 扫码支付按钮
        private void BtnYdPayClick(object sender, EventArgs e)
        {
            // The scan-to-pay button does nothing unless IsShowYdPay is enabled.
            if (SysConfig.GetInstance().SysINIData.IsShowYdPay)
            {
                // A default payment code is required; without one the cashier gets a message
                // pointing to the parameter settings instead of a payment screen.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode))
                {
                    // Forwards the original sender and event arguments to the normal pay handler.
                    btnPay_Click(sender, e);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("还未开启默认支付！\r\n请到其他->参数设置中开启！");
                }
            }
        }

        /// <summary>
        /// 查看全部订单
        /// </summary>
        public void AllBillsManage()
        {
            // The AllBillsManage staff-rule check runs only when the logged-in staff's AllOrders
            // flag is set; a failed check returns before the order window opens.
            if (SysConfig.GetInstance().G_LoginStaff.AllOrders)
            {
                if (!GetStaffRule(Authorize.AllBillsManage, StaffCode)) return;
            }
            // The order window receives frmMains and covers the primary screen's working area as a
            // modal dialog that is disposed on close.
            using (var fm1 = new FrmOrder(this.frmMains))
            {
                fm1.StartPosition = FormStartPosition.Manual;
                fm1.ShowInTaskbar = false;
                fm1.Location = new Point(0, 0);
                int width = Screen.PrimaryScreen.WorkingArea.Width;  // screen width   
                int height = Screen.PrimaryScreen.WorkingArea.Height; // screen height    
                fm1.Size = new Size(width, height);
                fm1.Activate();
                fm1.ShowDialog();
            }
        }

        // 数据交换流程
        public void DataSwaps()
        {
            // Nothing is set up while the store system code is missing.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                return;
            }
            // The data downloader is created once and reused by later calls. It is given a
            // back-reference to this form.
            if (comDataDown == null)
            {
                comDataDown = new CommonDataDown(); comDataDown.frmMain = this;
            }
        }

        // 数据交换按钮
        private void picDataSwap_Click(object sender, EventArgs e)
        {
            // The data-swap button starts a full download through CommonFormSet.
            CommonFormSet.DownloadAllDataByLink();
        }

        #region 心跳机制

        /// <summary>
        /// Heartbeat tick. When SysConfig reports IsRAYKTTime, the timer stops itself and no
        /// further heartbeats are sent until SendHertbeat starts it again.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().IsRAYKTTime)
            {
                timer2.Stop();
                return;
            }
            // Otherwise a heartbeat goes out through the serial-port layer on every tick.
            SKYKTSerialPortBLL.SendHeartbeat();
        }

        /// <summary>
        /// Starts the heartbeat timer only when the SYKT configuration exists and has a non-empty
        /// appid. Without one, timer2 is left as it was.
        /// </summary>
        public void SendHertbeat()
        {
            if (APICommonData.SYKTConfig != null)
            {
                if (!string.IsNullOrEmpty(APICommonData.SYKTConfig.appid))
                {
                    // 5000 ms means one heartbeat every five seconds.
                    timer2.Interval = 5000;
                    timer2.Start();
                }
            }
        }

        #endregion

        /// <summary>
        /// 更新因暂存单的数量
        /// </summary>
        public void UpdateSuspendQty()
        {
            // Shows the number of suspended sales by counting .bat files in the suspend directory,
            // using the same filter as GetSuspendData. Files that would fail to load are still
            // counted. Any exception is swallowed, leaving the label unchanged.
            try
            {
                string SuspendDir = Utils.GetSuspendDir();
                // A missing directory returns early, so the label keeps its previous value rather
                // than showing 0.
                if (!Directory.Exists(SuspendDir))
                {
                    return;
                }

                List<FileInfo> fileLs = new List<FileInfo>();

                foreach (string file in Directory.GetFiles(SuspendDir))
                {
                    if (file.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                    {
                        fileLs.Add(new FileInfo(file));
                    }
                }

                // The count is shown as plain text, for example "3" when three .bat files are
                // present.
                lblSuspend.Text = fileLs.Count.ToString();

            }
            catch
            {
            }

        }

        /// <summary>
        /// The open-cash-box picture reuses the item open-box handler, passing null for sender and
        /// event arguments.
        /// </summary>
        private void picOpenMoney_Click(object sender, EventArgs e)
        {
            btnItemOpenBox_Click(null, null);
        }


    }
}
