/*
 * Static helpers that edit the currently selected ticket template. SetCurSelectTicket stores a
 * Ticket and its document type in static fields. Each setter then walks curSelectTicket.Content,
 * finds the entry whose Name equals the given UCTicketLabel's Name, and writes one property at
 * that index. Because the selection is static and shared, SetCurSelectTicket must run before any
 * setter; otherwise curSelectTicket is null and reading Content throws. SetText, SetX, SetY,
 * SetWidthPercent and SetHeightPercent stop at the first match, while SetSameLineFontSize,
 * SetTextAlign, SetWrap, SetYKHSize and SetYKVSize keep scanning, so every entry with that name is
 * changed.
 */
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public class PrintSetting
    {
        /// <summary>
        /// Shared by every setter below and null until SetCurSelectTicket is called; a later call
        /// replaces it for all callers.
        /// </summary>
        static Ticket curSelectTicket;//当前所选的票据模板
        static PRINTDOCTYPE curSelectDocType;//当前所选票据模板类型
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int index);

        /// <summary>
        /// 保存当前模板及类型
        /// </summary>
        /// <param name="printDocType"></param>
        /// <param name="ticket"></param>
        public static void SetCurSelectTicket(PRINTDOCTYPE printDocType, Ticket ticket)
        {
            // Only the last stored ticket is edited by the setters; nothing here copies or
            // validates it.
            curSelectTicket = ticket;
            curSelectDocType = printDocType;
        }

        /// <summary>
        /// 根据票据类型添加对应按钮
        /// </summary>
        public static void InitPrintCtrlButton(PRINTDOCTYPE printDocType, FlowLayoutPanel flowLayoutPanel)
        {

        }
        /// <summary>
        /// 清除模板
        /// </summary>
        public static void ClrTicketPanel(Dictionary<string, UCTicketLabel> listUCTicketLabel, Panel panel)
        {
            // Clears both collections together so the name lookup and the labels shown on the
            // panel stay in step.
            listUCTicketLabel.Clear();
            panel.Controls.Clear();
        }

        /// <summary>
        /// 改变同行所有其他内容的字体大小
        /// </summary>
        public static void SetSameLineFontSize(UCTicketLabel curSelectTicketLabel, int fontSize)
        {
            // i mirrors the foreach position, so Content[i] is the entry that matched by name.
            int i = 0;
            // Upper bound for the forward scans; indices run from 0 to maxItemNo - 1.
            int maxItemNo = curSelectTicket.Content.Count;
            int curItemNo = 0;
            int middleMode = 0;
            foreach (TicketContent tc in curSelectTicket.Content)
            {
                if (curSelectTicketLabel.Name == tc.Name)
                {
                    // The code treats IsLineHead 1 as the start of a line and 0 as an item within
                    // it; any other value on the clicked item changes only that item.
                    middleMode = curSelectTicketLabel.IsLineHead;//先区分当前点击的是否是行首/行中间
                    curSelectTicket.Content[i].FontSize = fontSize;
                    curItemNo = i;
                    // From a line head, scan forward and resize the following middle items until
                    // the next head. For example, with IsLineHead [1,0,0,1,0] and index 0 clicked,
                    // indices 0, 1 and 2 change, and the scan stops at 3.
                    if (middleMode == 1)//向下寻找行中间的内容
                    {
                        while ((curItemNo = curItemNo + 1) < maxItemNo)
                        {
                            // An entry whose IsLineHead is neither 0 nor 1 is neither resized nor
                            // treated as a stop, so the scan passes over it.
                            if (curSelectTicket.Content[curItemNo].IsLineHead == 0)
                            {
                                curSelectTicket.Content[curItemNo].FontSize = fontSize;
                                continue;
                            }
                            else if (curSelectTicket.Content[curItemNo].IsLineHead == 1)
                            {
                                break;
                            }
                        }
                    }
                    else if (middleMode == 0)
                    {
                        while ((curItemNo = curItemNo + 1) < maxItemNo)
                        {
                            if (curSelectTicket.Content[curItemNo].IsLineHead == 0)
                            {
                                curSelectTicket.Content[curItemNo].FontSize = fontSize;
                                continue;
                            }
                            else if (curSelectTicket.Content[curItemNo].IsLineHead == 1)
                            {
                                break;
                            }
                        }
                        // Restart from the clicked item, because the forward scan left curItemNo
                        // past the end of the line.
                        curItemNo = i;
                        // Then walk back to the head, changing it as well; the loop includes
                        // index 0, so a head at index 0 is changed too.
                        while ((curItemNo = curItemNo - 1) >= 0)
                        {
                            if (curSelectTicket.Content[curItemNo].IsLineHead == 0)
                            {
                                curSelectTicket.Content[curItemNo].FontSize = fontSize;
                                continue;
                            }
                            else if (curSelectTicket.Content[curItemNo].IsLineHead == 1)
                            {
                                curSelectTicket.Content[curItemNo].FontSize = fontSize;
                                break;
                            }
                        }
                    }
                }
                // There is no break after a match, so every entry sharing the label's name gets
                // the same line-wide resize.
                i++;
            }
        }

        /// <summary>
        /// 改变文字对齐方式
        /// </summary>
        public static void SetTextAlign(UCTicketLabel curSelectTicketLabel, int alignMode)
        {
            int i = 0;
            foreach (TicketContent tc in curSelectTicket.Content)
            {
                // Without a break, all entries with this name receive the alignment, not just the
                // first.
                if (curSelectTicketLabel.Name == tc.Name)
                {
                    curSelectTicket.Content[i].TextAlign = alignMode;
                }
                i++;
            }
        }

        /// <summary>
        /// 改变(文本输入)
        /// </summary>
        public static void SetText(UCTicketLabel curSelectTicketLabel, string text)
        {

            int i = 0;
            foreach (TicketContent tc in curSelectTicket.Content)
            {
                if (curSelectTicketLabel.Name == tc.Name)
                {
                    // Null or empty text blanks the entry and sets IsPrint to 0 instead of storing
                    // an empty string with printing left on.
                    if (string.IsNullOrEmpty(text))
                    {
                        curSelectTicket.Content[i].Content = "";
                        curSelectTicket.Content[i].IsPrint = 0;
                    }
                    else
                    {
                        // These two entries keep only the caption and append the composite-format
                        // placeholder ":{0}". For example, "Meal:12" splits to "Meal" and is
                        // stored as "Meal:{0}"; "Meal" without a colon also becomes "Meal:{0}".
                        if (tc.Name == "MEALNO" || tc.Name == "SALESNO")
                        {
                            if (text.Contains(':'))
                            {
                                string[] s = text.Split(':');
                                string tempText = s[0];
                                curSelectTicket.Content[i].Content = tempText + ":{0}";
                            }
                            else
                            {
                                curSelectTicket.Content[i].Content = text + ":{0}";
                            }
                        }
                        else {
                            curSelectTicket.Content[i].Content = text;

                        }
                        // Any non-empty text turns printing back on for this entry.
                        curSelectTicket.Content[i].IsPrint = 1;
                    }
                    // Only the first entry with a matching name is updated.
                    break;
                }
                i++;
            }
        }


        /// <summary>
        /// 更改X
        /// </summary>
        public static void SetX(UCTicketLabel curSelectTicketLabel, int xValue)
        {
            int i = 0;
            foreach (TicketContent tc in curSelectTicket.Content)
            {
                // Like SetY, SetWidthPercent and SetHeightPercent, this updates only the first
                // matching entry and then stops.
                if (curSelectTicketLabel.Name == tc.Name)
                {
                    curSelectTicket.Content[i].X = xValue;
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// 更改Y
        /// </summary>
        public static void SetY(UCTicketLabel curSelectTicketLabel, int yValue)
        {
            int i = 0;
            foreach (TicketContent tc in curSelectTicket.Content)
            {
                if (curSelectTicketLabel.Name == tc.Name)
                {
                    curSelectTicket.Content[i].Y = yValue;
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// 更改WidthPercent
        /// </summary>
        public static void SetWidthPercent(UCTicketLabel curSelectTicketLabel, int width)
        {
            int i = 0;
            foreach (TicketContent tc in curSelectTicket.Content)
            {
                if (curSelectTicketLabel.Name == tc.Name)
                {
                    curSelectTicket.Content[i].WidthPercent = width;
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// 更改HeightPercent
        /// </summary>
        public static void SetHeightPercent(UCTicketLabel curSelectTicketLabel, int height)
        {
            int i = 0;
            foreach (TicketContent tc in curSelectTicket.Content)
            {
                if (curSelectTicketLabel.Name == tc.Name)
                {
                    curSelectTicket.Content[i].HeightPercent = height;
                    break;
                }
                i++;
            }

        }

        /// <summary>
        /// 更改有自动换行
        /// </summary>
        public static void SetWrap(UCTicketLabel curSelectTicketLabel, int isWrap)
        {
            int i = 0;
            foreach (TicketContent tc in curSelectTicket.Content)
            {
                // No break here, so duplicates of the name all receive the same wrap value.
                if (curSelectTicketLabel.Name == tc.Name)
                {
                    curSelectTicket.Content[i].IsWrap = isWrap;
                }
                i++;
            }

        }

        /// <summary>
        /// 更改水平间距
        /// </summary>
        public static void SetYKHSize(UCTicketLabel curSelectTicketLabel, int HSize)
        {
            int i = 0;
            foreach (TicketContent tc in curSelectTicket.Content)
            {
                // All entries with this name are updated, as in SetYKVSize.
                if (curSelectTicketLabel.Name == tc.Name)
                {
                    curSelectTicket.Content[i].YkHSize = HSize;
                }
                i++;
            }
        }

        public static void SetYKVSize(UCTicketLabel curSelectTicketLabel, int VSize)
        {
            int i = 0;
            foreach (TicketContent tc in curSelectTicket.Content)
            {
                if (curSelectTicketLabel.Name == tc.Name)
                {
                    curSelectTicket.Content[i].YkVSize = VSize;
                }
                i++;
            }
        }
    }
}
