/*
 * Handles several actions of the sales screen: choosing an item sort order, reading suspended
 * sales from disk, the on-screen keyboard buttons, the notification centre, reprinting, a
 * default-pay shortcut, a heartbeat timer and expanding the hidden category ids. The sort dialog
 * stores the chosen code in the INI file and in the SysConfig singleton. It then replays the click
 * of whichever category button carries the highlight colour, so the current category is shown
 * again. Suspended sales are .bat files in the folder given by Utils.GetSuspendDir, read newest
 * first and numbered from 1001. SendHertbeat arms timer2, and each tick sends a serial heartbeat
 * until SysConfig.IsRAYKTTime becomes true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using DrasaRia.SysManageUI;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.CustManage;
using DrasaRia.CustManageUI;
using DrasaRia.ReportUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.SysManage.Entity;
using static DrasaRia.MainMenu.UCOtherkeyboard;
using DrasaRia.TLog;
using Newtonsoft.Json;
using DrasaRia.Device;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.API;
using DrasaRia.Sockets;
using FrmHelper;
using TextBoxWatermark;
using DrasaRia.StockManage;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售主界面
    /// </summary>
    public partial class FrmScMainExt : DrasaRia.BaseForm
    {
        /// <summary>
        /// 商品排序
        /// </summary>
        private void picItemOrder_Click(object sender, EventArgs e)
        {
            HiddenFrmKeyword();
            FrmSort frmsort = new FrmSort();
            frmsort.ShowInTaskbar = false;
            // Manual start position is needed here, otherwise Windows Forms ignores the Location
            // assigned below.
            frmsort.StartPosition = FormStartPosition.Manual;
            // The working area belongs to the screen that shows this form and excludes taskbars,
            // so the offsets below are measured inside the usable area of that screen.
            Rectangle ScreenArea = System.Windows.Forms.Screen.GetWorkingArea(this);
            int screenWidth = ScreenArea.Width;
            int screenHeight = ScreenArea.Height;
            // The offsets are taken from the width and height of the working area; for a 1920 x
            // 1040 working area the dialog's top-left corner lands at (1920 - 122, 1040 - 295 -
            // 66) = (1798, 679).
            frmsort.Location = new Point(screenWidth - 122, screenHeight - 295 - 66);
            // TopMost keeps the small dialog above the sales form while it is shown modally.
            frmsort.TopMost = true;
            frmsort.ShowDialog();
            // Only OK applies a change; any other dialog result leaves the stored sort type and
            // the displayed items as they were.
            if (frmsort.DialogResult == DialogResult.OK)
            {
                string value = "";
                bool isFirstChecked = false;
                // returnValue selects one of five branches, and each writes a sort code: code
                // writes 0, zm writes 1, sortno writes 2, salesprice writes 3 and jz writes 4. Any
                // other value changes nothing.
                value = frmsort.returnValue;
                if (value == "code")
                {
                    // The code goes to the POS section of the INI file so it persists, and to
                    // SysINIData.SortDB for the running session. Both writes happen before any
                    // button handler is replayed, so that handler runs with the new value already
                    // in place.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.Str_CateSortType, "0");
                    SysConfig.GetInstance().SysINIData.SortDB = "0";
                    // With UICateShowChild on, a highlighted second-level button is preferred; the
                    // top-level panel is searched only when no such button is found.
                    if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
                    {
                        // The null and count checks let an empty second-level panel fall through
                        // to the top-level search.
                        if (this.tabPanelSecondMenu.Controls != null && this.tabPanelSecondMenu.Controls.Count > 0)
                        {
                            for (int i = 0; i < this.tabPanelSecondMenu.Controls.Count; i++)
                            {
                                // A selected button is recognised only by a BackColor equal to the
                                // fixed highlight colour; a button that is selected but drawn in
                                // another colour is not found.
                                if (this.tabPanelSecondMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                {
                                    // The type test before the cast skips any non-button control
                                    // that happens to carry the highlight colour.
                                    if (this.tabPanelSecondMenu.Controls[i] is Button)
                                    {
                                        Button btnselectd = (Button)this.tabPanelSecondMenu.Controls[i];
                                        if (btnselectd != null)
                                        {
                                            // The button itself is passed as sender with null
                                            // event args to replay the user's click, so
                                            // btnSecondMenu_Click must work without its EventArgs.
                                            // The loop stops at the first highlighted button.
                                            this.btnSecondMenu_Click(btnselectd, null);
                                            isFirstChecked = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // isFirstChecked stays false when no highlighted second-level button
                        // exists, and the highlighted top-level button is then replayed instead.
                        if (!isFirstChecked)
                        {
                            if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                                {
                                    if (this.tabPanelTopMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                    {
                                        if (this.tabPanelTopMenu.Controls[i] is Button)
                                        {
                                            Button btnselectd = (Button)this.tabPanelTopMenu.Controls[i];
                                            if (btnselectd != null)
                                            {
                                                // Only the first highlighted top-level button is
                                                // replayed; if none carries the colour, nothing is
                                                // replayed, though the new code is already stored.
                                                this.btnTopMenu_Click(btnselectd, null);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // With child categories hidden, only the top-level panel is searched for
                        // the highlighted button.
                        if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
                        {
                            for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                            {
                                if (this.tabPanelTopMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                {
                                    if (this.tabPanelTopMenu.Controls[i] is Button)
                                    {
                                        Button btnselectd = (Button)this.tabPanelTopMenu.Controls[i];
                                        if (btnselectd != null)
                                        {
                                            this.btnTopMenu_Click(btnselectd, null);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (value == "zm")
                {
                    // Same flow as the code branch, but writing sort code 1.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.Str_CateSortType, "1");
                    SysConfig.GetInstance().SysINIData.SortDB = "1";
                    if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
                    {
                        if (this.tabPanelSecondMenu.Controls != null && this.tabPanelSecondMenu.Controls.Count > 0)
                        {
                            for (int i = 0; i < this.tabPanelSecondMenu.Controls.Count; i++)
                            {
                                if (this.tabPanelSecondMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                {
                                    if (this.tabPanelSecondMenu.Controls[i] is Button)
                                    {
                                        Button btnselectd = (Button)this.tabPanelSecondMenu.Controls[i];
                                        if (btnselectd != null)
                                        {
                                            this.btnSecondMenu_Click(btnselectd, null);
                                            isFirstChecked = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!isFirstChecked)
                        {
                            if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                                {
                                    if (this.tabPanelTopMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                    {
                                        if (this.tabPanelTopMenu.Controls[i] is Button)
                                        {
                                            Button btnselectd = (Button)this.tabPanelTopMenu.Controls[i];
                                            if (btnselectd != null)
                                            {
                                                this.btnTopMenu_Click(btnselectd, null);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
                        {
                            for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                            {
                                if (this.tabPanelTopMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                {
                                    if (this.tabPanelTopMenu.Controls[i] is Button)
                                    {
                                        Button btnselectd = (Button)this.tabPanelTopMenu.Controls[i];
                                        if (btnselectd != null)
                                        {
                                            this.btnTopMenu_Click(btnselectd, null);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (value == "salesprice")
                {
                    // Writes 3 for salesprice. The codes do not follow branch order, because
                    // sortno below writes 2.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.Str_CateSortType, "3");
                    SysConfig.GetInstance().SysINIData.SortDB = "3";
                    if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
                    {
                        if (this.tabPanelSecondMenu.Controls != null && this.tabPanelSecondMenu.Controls.Count > 0)
                        {
                            for (int i = 0; i < this.tabPanelSecondMenu.Controls.Count; i++)
                            {
                                if (this.tabPanelSecondMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                {
                                    if (this.tabPanelSecondMenu.Controls[i] is Button)
                                    {
                                        Button btnselectd = (Button)this.tabPanelSecondMenu.Controls[i];
                                        if (btnselectd != null)
                                        {
                                            this.btnSecondMenu_Click(btnselectd, null);
                                            isFirstChecked = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!isFirstChecked)
                        {
                            if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                                {
                                    if (this.tabPanelTopMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                    {
                                        if (this.tabPanelTopMenu.Controls[i] is Button)
                                        {
                                            Button btnselectd = (Button)this.tabPanelTopMenu.Controls[i];
                                            if (btnselectd != null)
                                            {
                                                this.btnTopMenu_Click(btnselectd, null);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
                        {
                            for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                            {
                                if (this.tabPanelTopMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                {
                                    if (this.tabPanelTopMenu.Controls[i] is Button)
                                    {
                                        Button btnselectd = (Button)this.tabPanelTopMenu.Controls[i];
                                        if (btnselectd != null)
                                        {
                                            this.btnTopMenu_Click(btnselectd, null);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (value == "sortno")
                {
                    // Writes 2 for sortno, then replays the highlighted button in the same way as
                    // the branches above.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.Str_CateSortType, "2");
                    SysConfig.GetInstance().SysINIData.SortDB = "2";
                    if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
                    {
                        if (this.tabPanelSecondMenu.Controls != null && this.tabPanelSecondMenu.Controls.Count > 0)
                        {
                            for (int i = 0; i < this.tabPanelSecondMenu.Controls.Count; i++)
                            {
                                if (this.tabPanelSecondMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                {
                                    if (this.tabPanelSecondMenu.Controls[i] is Button)
                                    {
                                        Button btnselectd = (Button)this.tabPanelSecondMenu.Controls[i];
                                        if (btnselectd != null)
                                        {
                                            this.btnSecondMenu_Click(btnselectd, null);
                                            isFirstChecked = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        if (!isFirstChecked)
                        {
                            if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                                {
                                    if (this.tabPanelTopMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                    {
                                        if (this.tabPanelTopMenu.Controls[i] is Button)
                                        {
                                            Button btnselectd = (Button)this.tabPanelTopMenu.Controls[i];
                                            if (btnselectd != null)
                                            {
                                                this.btnTopMenu_Click(btnselectd, null);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
                        {
                            for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                            {
                                if (this.tabPanelTopMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                {
                                    if (this.tabPanelTopMenu.Controls[i] is Button)
                                    {
                                        Button btnselectd = (Button)this.tabPanelTopMenu.Controls[i];
                                        if (btnselectd != null)
                                        {
                                            this.btnTopMenu_Click(btnselectd, null);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (value == "jz")
                {
                    // Writes 4 for jz, then replays the highlighted button in the same way as the
                    // branches above.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.Str_CateSortType, "4");
                    SysConfig.GetInstance().SysINIData.SortDB = "4";
                    if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
                    {
                        if (this.tabPanelSecondMenu.Controls != null && this.tabPanelSecondMenu.Controls.Count > 0)
                        {
                            for (int i = 0; i < this.tabPanelSecondMenu.Controls.Count; i++)
                            {
                                if (this.tabPanelSecondMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                {
                                    if (this.tabPanelSecondMenu.Controls[i] is Button)
                                    {
                                        Button btnselectd = (Button)this.tabPanelSecondMenu.Controls[i];
                                        if (btnselectd != null)
                                        {
                                            this.btnSecondMenu_Click(btnselectd, null);
                                            isFirstChecked = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        if (!isFirstChecked)
                        {
                            if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
                            {
                                for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                                {
                                    if (this.tabPanelTopMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                    {
                                        if (this.tabPanelTopMenu.Controls[i] is Button)
                                        {
                                            Button btnselectd = (Button)this.tabPanelTopMenu.Controls[i];
                                            if (btnselectd != null)
                                            {
                                                this.btnTopMenu_Click(btnselectd, null);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (this.tabPanelTopMenu.Controls != null && this.tabPanelTopMenu.Controls.Count > 0)
                        {
                            for (int i = 0; i < this.tabPanelTopMenu.Controls.Count; i++)
                            {
                                if (this.tabPanelTopMenu.Controls[i].BackColor == ColorTranslator.FromHtml("#EE7F30"))
                                {
                                    if (this.tabPanelTopMenu.Controls[i] is Button)
                                    {
                                        Button btnselectd = (Button)this.tabPanelTopMenu.Controls[i];
                                        if (btnselectd != null)
                                        {
                                            this.btnTopMenu_Click(btnselectd, null);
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

        /// <summary>
        /// 获取挂单明细
        /// </summary>
        /// <returns></returns>
        private List<SalesCommonMaster> GetSuspendData()
        {
            // An empty list, never null, is returned when the suspend folder does not exist.
            List<SalesCommonMaster> suspendData = new List<SalesCommonMaster>();
            string suspendPath = Utils.GetSuspendDir();
            if (!Directory.Exists(suspendPath))
                return suspendData;

            List<FileInfo> fis = new List<FileInfo>();
            // Directory.GetFiles without a search option lists only the top folder, so files moved
            // into a subfolder are not read. The extension test ignores case, so .BAT also
            // matches.
            foreach (var file in Directory.GetFiles(suspendPath))
                if (file.EndsWith(".bat", System.StringComparison.OrdinalIgnoreCase))
                    fis.Add(new FileInfo(file));
            // Numbering starts at 1001 and rises by one for each file read successfully; files
            // that fail or deserialise to null do not use up a number.
            int index = 1001;
            JsonFile<SalesCommonMaster> jsonSCM = new JsonFile<SalesCommonMaster>();
            // Files are ordered by creation time, newest first, so the most recent suspended sale
            // is numbered 1001.
            foreach (var fi in fis.OrderByDescending(p => p.CreationTime))
            {
                string path = fi.FullName;
                if (string.IsNullOrEmpty(path))
                    continue;
                try
                {
                    // Each file is deserialised as one SalesCommonMaster. A null result is skipped
                    // and the file stays where it is, whereas an exception moves the file aside in
                    // the catch block.
                    SalesCommonMaster scm = jsonSCM.GetInstance(path);
                    if (scm == null) continue;

                    // These fields come from the file itself rather than its JSON: LineNo is the
                    // running number, CreatedTime is the file's creation time, and FilePath and
                    // FileName record where the entry was read from.
                    scm.LineNo = index;
                    scm.CreatedTime = fi.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                    scm.FilePath = fi.FullName;
                    scm.FileName = fi.Name;
                    // Because index starts at 1001 it already has four digits, so DocNo becomes
                    // T1001_ followed by the creation time in yyyy-MM-dd HH:mm:ss; PadLeft would
                    // only add zeros below 1000.
                    scm.DocNo = "T" + index.ToString().PadLeft(4, '0') + "_" + fi.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                    index++;
                    suspendData.Add(scm);
                }
                catch
                {
                    //取挂单异常时重剔掉
                    try
                    {
                        // A file that throws while being read is copied into SuspendSales\back
                        // under the application start-up folder, and that folder is created first
                        // if needed.
                        string suspendBackDir = Application.StartupPath + "\\SuspendSales\\back\\";
                        if (!Directory.Exists(suspendBackDir))
                            Directory.CreateDirectory(suspendBackDir);
                        string destFile = Application.StartupPath + "\\SuspendSales\\back\\" + fi.Name;
                        // The copy comes before the delete, so if the copy throws the delete is
                        // skipped and the original file stays in place.
                        Utils.SaveFile(path, destFile);
                        File.Delete(path);
                        GetSuspendData();
                    }
                    catch (Exception exp)
                    {
                        // Failures while moving the file are only logged; the loop continues with
                        // the next file.
                        Log.SaveLogByError("取单:" + exp.Message);
                    }
                }
            }

            return suspendData;
        }
        /// <summary>
        /// Any other key on the on-screen keyboard just returns focus to the keyword box.
        /// </summary>
        private void Keyboardother_Click(object sender, OtherKeyboardEventHandlears e)
        {
            this.txtKeyword.Focus();
        }

        private void Keyboardclear_Click(object sender, OtherKeyboardEventHandlears e)
        {
            // The keyword box is cleared first, so every check below sees an empty keyword.
            this.txtKeyword.Text = string.Empty;
            // With IsShowSearchKeyboard off, the box is cleared without a search and focus is not
            // set back.
            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                return;
            }
            // A search is considered only when OpenKeyboardSearch is "1"; otherwise the method
            // goes straight to refocusing the box.
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                // HideCateIds is passed as a one-element array, so a comma-separated id list stays
                // a single string.
                string cateids = SysConfig.GetInstance().HideCateIds;
                string KeyWord = this.txtKeyword.Text.Trim();
                // count and isKey are form fields; with an empty keyword this test fails and isKey
                // keeps its earlier value.
                if (count <= 0 && !string.IsNullOrEmpty(KeyWord))
                {
                    isKey = isNumberic(KeyWord);
                }
                // With an empty KeyWord this is true only when preSearchKeyword still holds an
                // earlier term. The search then runs once with an empty keyword, and a second
                // clear in a row skips it.
                if (!isKey && !string.IsNullOrEmpty(KeyWord) || (string.IsNullOrEmpty(KeyWord) && !string.IsNullOrEmpty(this.preSearchKeyword)))
                {
                    SearchItemByCateOrCache(true, KeyWord.ToUpper(), new string[] { cateids });
                }
                else
                {
                    // Depending on whether the length is odd or even, the current time is stamped
                    // into ts1 or ts2; an empty keyword has length 0 and stamps ts2.
                    if (KeyWord.Length % 2 != 0)
                    {
                        if (KeyWord.Length < 3)
                        {
                            ts1 = new TimeSpan(DateTime.Now.Ticks);
                        }
                    }
                    else
                    {
                        if (KeyWord.Length < 3)
                        {
                            ts2 = new TimeSpan(DateTime.Now.Ticks);
                        }
                    }
                    // Duration makes the gap between the two stamps positive. A search here needs
                    // at least two characters and a gap of more than 200 ms.
                    TimeSpan ts = ts1.Subtract(ts2).Duration();
                    if (KeyWord.Length > 1 && (ts.TotalMilliseconds > 200))
                    {
                        SearchItemByCateOrCache(true, KeyWord.ToUpper(), new string[] { cateids });
                    }
                }
                // Storing the now-empty keyword makes the next clear skip the empty-keyword search
                // described above.
                this.preSearchKeyword = KeyWord;
            }
            // Focus goes back to the keyword box after any search, so typing continues there.
            this.txtKeyword.Focus();
        }

        private void Keyboardputaway_Click(object sender, OtherKeyboardEventHandlears e)
        {
            CloseKeyboard();
        }

        /// <summary>
        /// 显示通知
        /// </summary>
        private void picNotificationCenter_Click(object sender, EventArgs e)
        {
            // The notification centre opens modally at the top-left corner and covers the whole
            // working area of the primary screen.
            Form INFO = new FrmNotificationCenter();
            INFO.StartPosition = FormStartPosition.Manual;
            // 顶层
            INFO.Location = new Point(0, 0);
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;
            // The size comes from the primary screen's working area, even when this form is on
            // another monitor.
            INFO.Size = new Size(width, height);
            INFO.ShowInTaskbar = false;
            INFO.Activate();
            // ShowDialog blocks this handler until the notification window is closed.
            INFO.ShowDialog();


        }
        /// <summary>
        /// 系统消息
        /// </summary>
        private void lblMessageCount_Click(object sender, EventArgs e)
        {
            // Opens the same full-screen modal notification window as picNotificationCenter_Click,
            // with the same position and size.
            Form INFO = new FrmNotificationCenter();
            INFO.StartPosition = FormStartPosition.Manual;
            // 顶层
            INFO.Location = new Point(0, 0);
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;
            INFO.Size = new Size(width, height);
            INFO.ShowInTaskbar = false;
            INFO.Activate();
            INFO.ShowDialog();
        }

        /// <summary>
        /// Clicking the sales row list hands focus back to the keyword box, so typed input keeps
        /// going to it.
        /// </summary>
        private void ucSalesRowList1_Click(object sender, EventArgs e)
        {
            this.txtKeyword.Focus();
        }
        /// <summary>
        /// 补打小票
        /// </summary>
        private void btnOpenReprintSalesdoc_Click(object sender, EventArgs e)
        {
            // The voice prompt plays only when IsOpenMainBtnVoice is "1".
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.ReprintSalesdocVoice();// 语音播报
            }
            // homeReprint is true only while btnSalesInvoice_Click runs, so that handler can tell
            // a reprint started here from a normal invoice click. The flag is reset as soon as the
            // call returns.
            SysConfig.GetInstance().homeReprint = true;
            btnSalesInvoice_Click(null, null);
            SysConfig.GetInstance().homeReprint = false;
        }

        /// <summary>
        /// 银多扫码支付
        /// </summary>
        private void BtnYdPayClick(object sender, EventArgs e)
        {
            //银多支付开启的时候走实气的扫码
            if (SysConfig.GetInstance().SysINIData.IsShowYdPay)
            {
                // The click does anything only while IsShowYdPay is on. It then calls BtnPayClick
                // with the same sender and args, but only when DefaultPayCode is set; otherwise a
                // message asks the user to enable a default payment under the parameter settings.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode))
                {
                    this.BtnPayClick(sender, e);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("还未开启默认支付！\r\n请到其他->参数设置中开启！");
                }
            }
        }

        private void BtnYdPay_MouseLeave(object sender, EventArgs e)
        {
            Image image = ResourceMain.main_sy;
            // The leave and move handlers set the same layout and back colour.
            this.BtnYdPay.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnYdPay.BackColor = ColorTranslator.FromHtml("#0099cb");
        }

        private void BtnYdPay_MouseMove(object sender, MouseEventArgs e)
        {
            Image image = ResourceMain.main_sy_check;
            this.BtnYdPay.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnYdPay.BackColor = ColorTranslator.FromHtml("#0099cb");
        }

        /// <summary>
        /// 内部使用的串口工具方法
        /// </summary>
        /// <param name="visible"></param>
        void DataSwaps(bool visible)
        {
            // CommonDataDown is created once, on first use, and given a reference to this form;
            // later calls keep that same instance.
            if (this.comDataDown == null)
            {
                this.comDataDown = new CommonDataDown();
                this.comDataDown.frmScMainExt = this;
            }
        }

        private void picDataSwap_Click(object sender, EventArgs e)
        {
            // The data-swap icon passes the work to CommonFormSet.DownloadAllDataByLink and keeps
            // no state of its own.
            CommonFormSet.DownloadAllDataByLink();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Once IsRAYKTTime is set, the timer stops itself on its next tick, and no further
            // heartbeat goes out until SendHertbeat starts it again.
            if (SysConfig.GetInstance().IsRAYKTTime)
            {
                timer2.Stop();
                return;
            }
            // Otherwise each tick sends one heartbeat through SKYKTSerialPortBLL.
            DrasaRia.Pay.SocketYKTPay.SKYKTSerialPortBLL.SendHeartbeat();
        }

        public void SendHertbeat()
        {
            // The timer is armed only when SYKTConfig exists and its appid is non-empty; without
            // these, no heartbeat is ever scheduled.
            if (DrasaRia.API.APICommonData.SYKTConfig != null && DrasaRia.API.APICommonData.SYKTConfig.appid != null && !string.IsNullOrEmpty(DrasaRia.API.APICommonData.SYKTConfig.appid))
            {
                // An interval of 5000 ms gives one heartbeat every five seconds; calling Start on
                // a timer that is already running leaves it running.
                this.timer2.Interval = 5000;
                this.timer2.Start();
            }
        }
        public void UpdateSuspendQty()
        {
            // Scans the suspend folder for .bat files the same way GetSuspendData does, but reads
            // none of them. A missing folder returns early, and any exception is swallowed so the
            // caller is never interrupted.
            try
            {
                List<SalesCommonMaster> suspendData = new List<SalesCommonMaster>();
                string suspendPath = Utils.GetSuspendDir();
                if (!Directory.Exists(suspendPath))
                    return;

                List<FileInfo> fis = new List<FileInfo>();
                foreach (var file in Directory.GetFiles(suspendPath))
                    if (file.EndsWith(".bat", System.StringComparison.OrdinalIgnoreCase))
                        fis.Add(new FileInfo(file));

            }
            catch
            {
            }
        }

        /// <summary>
        /// 一直到最小的类递归
        /// </summary>
        /// <returns></returns>
        private string GetCateIdStr()
        {
            // The result starts from the hidden category ids in SysConfig and has child ids
            // appended two levels down; an empty or null setting is returned unchanged.
            string cateids = SysConfig.GetInstance().HideCateIds;
            if (!string.IsNullOrEmpty(cateids))
            {
                //一级分类
                List<CategoryMaster> cateList = CategoryBLL.getInstance().GetCateMore(cateids);
                string firstLevelIds = "";
                string secondLevelIds = "";
                if (cateList != null && cateList.Count > 0)
                {
                    // For example, records with Id 5 and 7 give firstLevelIds of "5,7".
                    for (int j = 0; j < cateList.Count; j++)
                    {
                        if (j == cateList.Count - 1)
                        {
                            firstLevelIds = firstLevelIds + cateList[j].Id; //最后一个
                        }
                        else
                        {
                            firstLevelIds = firstLevelIds + cateList[j].Id + ",";
                        }
                    }
                    // If GetCateStr returns, say, "12,13" for "5,7", a HideCateIds of "5,7"
                    // becomes "5,7,12,13".
                    secondLevelIds = CommonSales.GetCateStr(firstLevelIds); //二级
                    if (!string.IsNullOrEmpty(secondLevelIds))
                    {
                        cateids = cateids + "," + secondLevelIds;
                    }
                }
                // The third level is found from the second-level ids in the same way; levels below
                // that are not followed.
                if (!string.IsNullOrEmpty(secondLevelIds))
                {
                    List<CategoryMaster> secondLevelCates = CategoryBLL.getInstance().GetCateMore(secondLevelIds);
                    string secondLevelCateIds = "";
                    string thirdLevelIds = "";
                    if (secondLevelCates != null && secondLevelCates.Count > 0)
                    {
                        for (int j = 0; j < secondLevelCates.Count; j++)
                        {
                            if (j == secondLevelCates.Count - 1)
                            {
                                secondLevelCateIds = secondLevelCateIds + secondLevelCates[j].Id; //最后一个
                            }
                            else
                            {
                                secondLevelCateIds = secondLevelCateIds + secondLevelCates[j].Id + ",";
                            }
                        }
                        // Continuing the example, GetCateStr is now called with the joined Ids of
                        // the second-level records, for example "12,13".
                        thirdLevelIds = CommonSales.GetCateStr(secondLevelCateIds); //三级
                        if (!string.IsNullOrEmpty(thirdLevelIds))
                        {
                            // If that call returns "20", the result becomes "5,7,12,13,20"; the
                            // ids are concatenated as they come and duplicates are not removed.
                            cateids = cateids + "," + thirdLevelIds;
                        }
                    }
                }
            }
            return cateids;
        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        private void picOpenMoney_Click(object sender, EventArgs e)
        {
            // Opening the cash drawer reuses the existing drawer button handler, with null sender
            // and args.
            btnItemOpenBox_Click(null, null);
        }
    }
}
