/*
 * Sends an order's kitchen tickets to the store's kitchen printers and builds the add-on lines
 * printed under a sale line. doPrintKitchen collects the sale lines, passes each "M" line's
 * printer setting on from its children, and drops lines already printed at their current quantity.
 * It then groups the lines by printer id and sends each printer a deep clone of the order through
 * CommonXPPrint.PrintKitchen, either as one ticket or as one ticket per line. LoadDicItemByDrive
 * adds add-ons to a Ticket as content elements and also appends their text to the OSDstr field,
 * while LoadDicItemByCmd writes them as fixed-width text rows.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Report;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia
{
  public partial class FrmCommonPrint : BaseForm
  {
    private TicketContent LoadDicItemByDrive(
      SalesCommonMaster objCommon,
      Dictionary<string, PrintTemplateMaster> ticketMapContent,
      Ticket curTicket,
      TicketContent tc,
      int[] arrayDetailWidth,
      SalesDetailMaster objDetail)
    {
      string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
      // Add-ons are lines whose parentSpuId equals this line's ItemId, whose mPid equals this
      // line's id, and whose relatedType is "A". FindAll returns an empty list rather than null,
      // so the null branches below never run.
      List<SalesDetailMaster> list = objCommon.lstSalesDetail.FindAll(p => !string.IsNullOrEmpty(p.parentSpuId) && p.parentSpuId.Equals(objDetail.ItemId) && !string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("A") && !string.IsNullOrEmpty(p.mPid) && p.mPid.Equals(objDetail.id));
      // When no related lines are found, the detail's own LstDicItemSales is used instead, if it
      // has entries.
      if (list == null || list.Count <= 0)
      {
        if (objDetail.LstDicItemSales != null)
        {
          if (objDetail.LstDicItemSales.Count > 0)
          {
            if (list == null)
              list = new List<SalesDetailMaster>();
            list = objDetail.LstDicItemSales;
          }
        }
      }
      // Each add-on gives two elements: its name, prefixed "  |_", spanning the first three column
      // widths, and its amount, right-aligned in the fourth. ticketMapContent must contain
      // "REMARK" and "SALESNO", or the indexer throws.
      foreach (SalesDetailMaster salesDetailMaster in list)
      {
        string content = string.Format("  |_{0} ", salesDetailMaster.ItemName);
        string salesAmtText = string.Format("{0}", salesDetailMaster.SalesAmt);
        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
        tc.Content = content;
        this.OSDstr += tc.Content;
        tc.TextAlign = 0;
        tc.FixedMode = 0;
        tc.WidthPercent = arrayDetailWidth[0] + arrayDetailWidth[1] + arrayDetailWidth[2];
        curTicket.Content.Add(tc);
        tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["SALESNO"]);
        tc.Content = salesAmtText;
        this.OSDstr += tc.Content;
        tc.TextAlign = 2;
        tc.FixedMode = 0;
        tc.WidthPercent = arrayDetailWidth[3];
        curTicket.Content.Add(tc);
      }
      // Returns the last element created, or the incoming tc unchanged when there are no add-ons.
      return tc;
    }

    private StringBuilder LoadDicItemByCmd(
      SalesCommonMaster objCommon,
      SalesDetailMaster objDetail,
      StringBuilder strReurnData,
      List<int> lstCharNum)
    {
      string.Format("N{0}", SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
      // Same add-on lookup and LstDicItemSales fallback as LoadDicItemByDrive.
      List<SalesDetailMaster> list = objCommon.lstSalesDetail.FindAll(p => !string.IsNullOrEmpty(p.parentSpuId) && p.parentSpuId.Equals(objDetail.ItemId) && !string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("A") && !string.IsNullOrEmpty(p.mPid) && p.mPid.Equals(objDetail.id));
      if (list == null || list.Count <= 0)
      {
        if (objDetail.LstDicItemSales != null)
        {
          if (objDetail.LstDicItemSales.Count > 0)
          {
            if (list == null)
              list = new List<SalesDetailMaster>();
            list = objDetail.LstDicItemSales;
          }
        }
      }
      if (list != null && list.Count > 0)
      {
        List<int> numList = new List<int>();
        // The name column takes the first four character counts and the amount column the fifth.
        // For example, {10,6,6,8,10} gives 30 and 10.
        numList.Add(lstCharNum[0] + lstCharNum[1] + lstCharNum[2] + lstCharNum[3]);
        numList.Add(lstCharNum[4]);
        foreach (SalesDetailMaster salesDetailMaster in list)
        {
          string strBlank = string.Empty;
          string addOnName = string.Format("  |_{0} ", salesDetailMaster.ItemName);
          int nameWidth = Utils.StrLength(addOnName);
          // A short name is padded with blanks to the column width, and a long one is cut. With a
          // width of 30, a name measuring 8 gets 22 blanks.
          if (numList[0] > nameWidth)
            strBlank = strBlank + addOnName + this.getBlankStr(numList[0] - nameWidth);
          else
            strBlank += addOnName.Substring(0, Math.Min(numList[0], addOnName.Length));
          string amountText = string.Format("{0}", salesDetailMaster.SalesAmt);
          int amountLen = Convert.ToInt32(Utils.StrLength(amountText));
          // The amount is right-aligned by padding on the left. "3.5" in a width of 10 gets 7
          // leading blanks.
          if (numList[1] > amountLen)
            strBlank = strBlank + this.getBlankStr(numList[1] - amountLen) + amountText;
          else
            strBlank += amountText.Substring(0, numList[1]);
          strReurnData.Append(strBlank + "\n");
        }
      }
      return strReurnData;
    }

    public void doPrintKitchen(object printData, bool tableModel = false)
    {
      SalesCommonMaster objCommon = (SalesCommonMaster) printData;
      // A null order or a null detail list prints nothing.
      if (objCommon == null || objCommon.lstSalesDetail == null)
        return;
      List<SalesDetailMaster> lstAllDetail = new List<SalesDetailMaster>();
      lstAllDetail.AddRange(objCommon.lstSalesDetail);
      // In table mode, combo sub-lines are added so they can be routed to printers on their own.
      if (tableModel)
      {
        foreach (SalesDetailMaster salesDetailMaster in objCommon.lstSalesDetail)
        {
          if (salesDetailMaster.LstComboSales != null)
            lstAllDetail.AddRange(salesDetailMaster.LstComboSales);
        }
      }
      if (lstAllDetail.Count > 0)
      {
        for (int index = 0; index < lstAllDetail.Count; ++index)
        {
          // An "M" line takes the printer setting of its first child, ordered by LineNo, that has
          // one, so that the parent is printed where its children go. This changes the caller's
          // detail objects.
          if (lstAllDetail[index].relatedType == "M")
          {
            string zId = lstAllDetail[index].id;
            List<SalesDetailMaster> lstChild = lstAllDetail.Where(p => p.mPid == zId && !string.IsNullOrEmpty(p.PrintKitSeting)).OrderBy(p => p.LineNo).ToList();
            if (lstChild != null && lstChild.Count > 0)
            {
              string strPrintKit = string.Empty;
              for (int i = 0; i < lstChild.Count; ++i)
              {
                strPrintKit = lstChild[i].PrintKitSeting;
                if (!string.IsNullOrEmpty(strPrintKit))
                {
                  lstAllDetail[index].PrintKitSeting = strPrintKit;
                  break;
                }
              }
            }
          }
        }
      }
      List<SalesDetailMaster> lstKitDetail = lstAllDetail.FindAll(p => !string.IsNullOrEmpty(p.PrintKitSeting));
      // A line is printed when IsKitPrint is not "1", or when its quantity differs from the
      // quantity last sent to the kitchen. For example, IsKitPrint "1" with SalesQty 3 and
      // KitPrintQty 2 is printed again.
      lstKitDetail = lstKitDetail.Where(p => p.IsKitPrint != "1" || (p.KitPrintQty.HasValue && p.SalesQty != p.KitPrintQty.Value)).ToList();
      if (SysConfig.GetInstance().StorePrinterList == null)
        return;
      StoreFrontprintsettingMaster frontPrintSetting = null;
      // The "CP" front print setting is matched ignoring case and may stay null.
      if (SysConfig.GetInstance().FrontPrintsettingList != null)
        frontPrintSetting = SysConfig.GetInstance().FrontPrintsettingList.FirstOrDefault(p => string.Compare(p.printType, "CP", true) == 0);
      if (SysConfig.GetInstance().StorePrinterList == null)
        return;
      List<string> lstPrinterId = new List<string>();
      foreach (SalesDetailMaster salesDetailMaster in lstKitDetail)
      {
        // PrintKitSeting is a comma-separated list of printer ids. Blanks and outer commas are
        // trimmed, and distinct non-empty ids are kept in first-seen order, so " P1,P2," gives P1
        // and P2.
        string[] arrPrintK = salesDetailMaster.PrintKitSeting.Trim().Trim(',').Split(',');
        for (int i = 0; i < arrPrintK.Length; ++i)
        {
          string strPrintK = arrPrintK[i];
          if (!string.IsNullOrEmpty(strPrintK) && !lstPrinterId.Contains(strPrintK))
            lstPrinterId.Add(strPrintK);
        }
      }
      for (int index = 0; index < lstPrinterId.Count; ++index)
      {
        string strPrintK = lstPrinterId[index];
        // Printer ids are matched ignoring case here, but the line filter below uses an exact
        // match.
        StorePrinter printer = SysConfig.GetInstance().StorePrinterList.FirstOrDefault(p => string.Compare(p.id, strPrintK, true) == 0);
        if (printer != null)
        {
          // The order is cloned so that replacing lstSalesDetail for this printer leaves
          // objCommon's list as it was.
          SalesCommonMaster objPrint = CommonClone.ObjClone<SalesCommonMaster>.DeepClone(objCommon);
          List<SalesDetailMaster> lstPrintDetail = lstKitDetail.FindAll(p => p.PrintKitSeting.Trim().Trim(',').Split(',').Contains(strPrintK)).ToList();
          if (SysConfig.GetInstance().TradeType == TradeTypeEnum.Catering && lstPrintDetail != null && lstPrintDetail.Count > 0)
          {
            foreach (SalesDetailMaster salesDetailMaster in lstPrintDetail)
            {
              // These are the original line objects, not clones, so the Define3 fill from Define1
              // stays on the caller's lines.
              if (string.IsNullOrEmpty(salesDetailMaster.Define3) && !string.IsNullOrEmpty(salesDetailMaster.Define1))
                salesDetailMaster.Define3 = salesDetailMaster.Define1;
            }
          }
          // Mode 1 sends every line for this printer as one ticket and then waits one second. The
          // log records the printer, the first item and the sales number.
          if (printer.printMode == 1 && lstPrintDetail.Count > 0)
          {
            objPrint.lstSalesDetail = lstPrintDetail;
            CommonXPPrint.PrintKitchen(objPrint, SysConfig.GetInstance().G_StoreInfo, printer, frontPrintSetting, false);
            Thread.Sleep(1000);
            Log.SaveLogByPrintData(string.Format("销售单:{2},厨打:{0},{1}", printer.printerName, lstPrintDetail[0].ItemName, objPrint.objSalesH.SalesNo));
          }
          else if (printer.printMode == 2)
          {
            foreach (SalesDetailMaster objPrintSalesDetail in lstPrintDetail)
            {
              // Lines with ItemType "G" get no ticket of their own.
              if (objPrintSalesDetail.ItemType == "G")
                continue;
              List<SalesDetailMaster> lstSingle = new List<SalesDetailMaster>();
              // A line whose relatedType is "G" is printed after its parent line, when that parent
              // is in this printer's list (ids matched ignoring case).
              if (objPrintSalesDetail.relatedType == "G" && !string.IsNullOrEmpty(objPrintSalesDetail.mPid))
              {
                SalesDetailMaster parentDetail = lstPrintDetail.FirstOrDefault(p => string.Compare(p.id, objPrintSalesDetail.mPid, true) == 0);
                if (parentDetail != null)
                  lstSingle.Add(parentDetail);
              }
              lstSingle.Add(objPrintSalesDetail);
              objPrint.lstSalesDetail = lstSingle;
              CommonXPPrint.PrintKitchen(objPrint, SysConfig.GetInstance().G_StoreInfo, printer, frontPrintSetting, false);
              Thread.Sleep(100);
              Log.SaveLogByPrintData(string.Format("销售单:{2},厨打:{0},{1}", printer.printerName, lstSingle[0].ItemName, objPrint.objSalesH.SalesNo));
            }
          }
        }
        else
          Log.SaveLogByPrintData(string.Format("厨打打印机未找到：{0}", strPrintK));
      }
    }
  }
}
