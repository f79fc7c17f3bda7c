/*
 * Holds print-template items in memory, groups them per printer, and converts them to and from the
 * stored template rows. Rows are read through PrintTemplateBLL, either as a list or keyed by
 * content name, and turned into TicketContent items by ConvertDB2Ticket. After editing,
 * ConvertTicketContentList2DB turns the items back into rows and SaveTpl2DB stores them.
 * Ticket.ContentPrinter gives the items in print order without changing the stored list. PrintTpl
 * holds no state except its shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.ResultModel;

namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// One item of a print template. It mirrors the columns of a PrintTemplateMaster row, and most
    /// of its int fields are 0/1 flags.
    /// </summary>
    [Serializable]
    public class TicketContent
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id;
        /// <summary>
        /// 品牌编码
        /// </summary>
        public string StoreId;
        /// <summary>
        /// 门店编码
        /// </summary>
        public string StoreCode;
        /// <summary>
        /// 单据类型
        /// </summary>
        public string DocType;
        /// <summary>
        /// 单据项号
        /// </summary>
        public int ItemNo;
        /// <summary>
        /// 单据行号
        /// </summary>
        public int LineNo;
        /// <summary>
        /// 项目类型
        /// </summary>
        public TICKETCONTENTTYPE Type;
        /// <summary>
        /// 项目名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark;
        /// <summary>
        /// 数据来源： 1：固定（内码) 2：SQL 3: 固定（本地数据） 4: 表达式，取 SrcContent的值，如为空，则取Name
        /// </summary>
        public int FixedMode;
        /// <summary>
        /// 是否新行开始 0, 否 1, 是
        /// </summary>
        public int IsLineHead;
        /// <summary>
        /// 原始设定值
        /// </summary>
        public string SrcContent;

        /// <summary>
        /// 是否可编辑打印内容 0, 否 1, 是
        /// </summary>
        public int IsEditContent;
        /// <summary>
        /// 打印内容
        /// </summary>
        public string Content;        
        /// <summary>
        /// 是否可编辑设置字号 0, 否 1, 是
        /// </summary>
        public int IsEditFontSize;
        /// <summary>
        /// 字号大小 1: 最小  5: 最大
        /// </summary>
        public int FontSize;
        /// <summary>
        /// 是否可编辑设置文本位置 0, 否 1, 是
        /// </summary>
        public int IsEditTextAlign;
        /// <summary>
        /// 文本位置  0: 居左  1: 居中  2: 居右
        /// </summary>
        public int TextAlign;
        /// <summary>
        /// 是否可编辑宽度 0, 否 1, 是
        /// </summary>
        public int IsEditWidth;
        /// <summary>
        /// 相对纸宽度百分比
        /// </summary>
        public int WidthPercent;
        /// <summary>
        /// 是否可编辑高度 0, 否 1, 是
        /// </summary>
        public int IsEditHeight;
        /// <summary>
        /// 高度（相对行高百分比）
        /// </summary>
        public int HeightPercent;
        /// <summary>
        /// 是否允许可编辑自动换行 0, 否 1, 是
        /// </summary>
        public int IsEditWrap;
        /// <summary>
        /// 是否自动换行 0, 否 1, 是
        /// </summary>
        public int IsWrap;
        /// <summary>
        /// 是否可编辑设置打印类型 0, 否 1, 是
        /// </summary>
        public int IsEditPrint;
        /// <summary>
        /// 是否可打印 0, 否 1, 是
        /// </summary>
        public int IsPrint;
        /// <summary>
        /// 是否可编辑设置XY 0, 否 1, 是
        /// </summary>
        public int IsEditXY;
        /// <summary>
        /// 相对上一个项目的X坐标
        /// </summary>
        public decimal X;
        /// <summary>
        /// 相对上一行的Y坐标
        /// </summary>
        public decimal Y;

        /// <summary>
        /// Starts at 0, so a newly built item is not bold until IsBold is set, as ConvertDB2Ticket
        /// does.
        /// </summary>
        private int _isBold = 0;
        /// <summary>
        /// 是否加粗
        /// </summary>
        public int IsBold { get { return _isBold; } set { _isBold = value; } }

        /// <summary>
        /// 是否打印标题名称 0, 否 1, 是
        /// </summary>
        public int IsPrintTitleName;
        /// <summary>
        /// 纸宽
        /// </summary>
        public int PageWidth;
        /// <summary>
        /// 纸高
        /// </summary>
        public int PageHeight;

        /// <summary>
        /// 元快水平放大程度 0:正常 1:宽1倍 2:宽2倍 3:宽3倍
        /// </summary>
        public int YkHSize;
        /// <summary>
        /// 元快垂直放大程度 0:正常 1:高1倍 2:高2倍 3:高3倍
        /// </summary>
        public int YkVSize;

        /// <summary>
        /// Sort key used by ContentPrinter: 1 when Type's underlying value is 3, otherwise 0, so
        /// items of that type sort after all others.
        /// </summary>
        public int sortTypes
        {
            get { return (int)this.Type == 3 ? 1 : 0; }
        }
    }

    /// <summary>
    /// 打印机内容结构
    /// </summary>    
    [Serializable]
    public class Ticket
    {
        /// <summary>
        /// 打印机名称
        /// </summary>
        public string PrinterName;
        /// <summary>
        /// 网络地址
        /// </summary>
        public string Ip;
        /// <summary>
        /// 0: Windows  1: TCP/IP
        /// </summary>
        public int PrinterType;
        /// <summary>
        /// 打印机型号
        /// </summary>
        public string PrinterModel;

        /// <summary>
        /// 打印配置集
        /// </summary>
        public List<TicketContent> Content = new List<TicketContent>();

        /// <summary>
        /// 返回按打印逻辑排序后的集合，不修改原集合
        /// </summary>
        public List<TicketContent> ContentPrinter
        {
            // Builds a new list on every read, so sorting or editing the result never reorders
            // Content.
            get
            {
                if (null != this.Content)
                {
                    // The second OrderBy re-sorts the whole sequence, but LINQ's OrderBy is
                    // stable, so Y order survives inside each sortTypes group; this is the same as
                    // OrderBy(sortTypes).ThenBy(Y). Example: (Y=5, type 3), (Y=1, other), (Y=2,
                    // type 3) becomes Y=1 other, then Y=2 and Y=5 of type 3.
                    return this.Content.OrderBy(p => p.Y).OrderBy(p => p.sortTypes).ToList();
                }
                else
                {
                    // A null Content still gives an empty list, so callers can loop over the
                    // result without a null check.
                    return new List<TicketContent>();
                }

            }
        }
    }


    public class PrintTpl
    {
        /// <summary>
        /// Created on the first GetInstance call and returned on every later call.
        /// </summary>
        static PrintTpl instance;
        public static PrintTpl GetInstance()
        {
            if (instance == null)
                instance = new PrintTpl();
            return instance;
        }

        /// <summary>
        /// 从数据库中获取模板
        /// </summary>
        /// <param name="tplCode">模板编码</param>
        /// <returns></returns>
        public List<PrintTemplateMaster> GetTplFromDB(string tplCode)
        {
            return PrintTemplateBLL.GetInstance().GetModelListByType(tplCode);
        }

        /// <summary>
        /// 从数据库中获取模板
        /// </summary>
        /// <param name="tplCode">模板编码</param>
        /// <returns></returns>
        public Dictionary<string, PrintTemplateMaster> GetMapTplFromDB(string tplCode)
        {
            // Keyed by ContentName. Dictionary throws ArgumentNullException if a row has a null
            // ContentName.
            Dictionary<string, PrintTemplateMaster> mapTpl = new Dictionary<string, PrintTemplateMaster>();
            string lContentName;
            foreach (var item in PrintTemplateBLL.GetInstance().GetModelListByType(tplCode))
            {
                lContentName = item.ContentName;
                // The first row with a given name becomes the entry. Later rows with the same name
                // only overwrite its layout fields through UpdateTicket, so for those fields the
                // last row wins. Example: rows A(Id=1, FontSize=1) then A(Id=2, FontSize=3) give
                // one entry with Id=1 and FontSize=3.
                if (!mapTpl.ContainsKey(lContentName))
                {
                    mapTpl.Add(lContentName, item);
                }
                else
                {
                    UpdateTicket(mapTpl[lContentName], item);
                }
            }
            return mapTpl;
        }

        /// <summary>
        /// 保存到数据库中
        /// </summary>
        /// <param name="listTplContent">内容</param>
        /// <returns></returns>
        public ResultModel<string> SaveTpl2DB(List<PrintTemplateMaster> listTplContent)
        {
            return PrintTemplateBLL.GetInstance().SavePrintTemplate(listTplContent);
        }

        /// <summary>
        /// 从数据库中转换内容到打印内容
        /// </summary>
        /// <param name="listTplContent">数据库中的模板内容</param>
        /// <returns></returns>
        public List<TicketContent> ConvertDB2TicketList(List<PrintTemplateMaster> listTplContent)
        {
            List<TicketContent> listTicketContent = new List<TicketContent>();
            // An empty input returns null, not an empty list, so callers must check the result for
            // null.
            if (listTplContent.Count == 0)
            {
                return null;
            }
            foreach (var item in listTplContent)
            {
                listTicketContent.Add(ConvertDB2Ticket(item));
            }

            return listTicketContent;
        }

        /// <summary>
        /// 从本地打印内容转换到数据库中的内容
        /// </summary>
        /// <param name="listTicketContent">本地打印内容</param>
        /// <returns></returns>
        public List<PrintTemplateMaster> ConvertTicketContentList2DB(List<TicketContent> listTicketContent, string staffId)
        {
            List<PrintTemplateMaster> listTplContent = new List<PrintTemplateMaster>();
            // An empty input returns null. A non-empty input whose items all have FixedMode 0
            // returns an empty list instead.
            if (listTicketContent.Count == 0)
            {
                return null;
            }

            foreach (var item in listTicketContent)
            {
                // Items with FixedMode 0 are dropped and produce no row to save.
                if (item.FixedMode != 0)
                {
                    listTplContent.Add(ConvertTicket2DB(item, staffId));
                }
            }

            return listTplContent;
        }

        /// <summary>
        /// 从数据库格式转换成本地打印格式
        /// </summary>
        /// <param name="ptm"></param>
        /// <returns></returns>
        public TicketContent ConvertDB2Ticket(PrintTemplateMaster ptm)
        {
            TicketContent tc = new TicketContent();
            // A null row yields a default item rather than null, so ConvertDB2TicketList always
            // returns one item per input row.
            if (null == ptm)
            {
                return tc;
            }

            tc.Id = ptm.Id;
            tc.StoreId = ptm.StoreId;
            tc.StoreCode = ptm.StoreCode;
            tc.DocType = ptm.DocType;
            tc.ItemNo = ptm.ItemNo;
            tc.LineNo = ptm.LineNo;
            // The int is cast to the enum without checking, so an undefined stored value is kept
            // as a raw enum value.
            tc.Type = (TICKETCONTENTTYPE)ptm.ContentType;
            tc.Name = ptm.ContentName;
            tc.Content = ptm.Content;
            tc.Remark = ptm.ContentRemark;
            tc.SrcContent = ptm.SrcContent;
            tc.FixedMode = ptm.FixedMode;
            tc.IsLineHead = ptm.IsLineHead;
            tc.IsEditContent = ptm.IsEditContent;
            tc.IsEditFontSize = ptm.IsEditFontSize;
            tc.FontSize = ptm.FontSize;
            tc.IsEditTextAlign = ptm.IsEditTextAlign;
            tc.TextAlign = ptm.TextAlign;
            tc.IsEditWidth = ptm.IsEditWidth;
            tc.WidthPercent = ptm.WidthPercent;
            tc.HeightPercent = ptm.HeightPercent;
            tc.IsEditWrap = ptm.IsEditWrap;
            tc.IsWrap = ptm.IsWrap;
            tc.IsEditPrint = ptm.IsEditPrint;
            tc.IsPrint = ptm.IsPrint;
            tc.IsEditXY = ptm.IsEditXY;
            tc.X = ptm.X;
            tc.Y = ptm.Y;
            tc.IsBold = ptm.IsBold;
            tc.IsPrintTitleName = ptm.IsPrintTitleName;
            tc.YkHSize = ptm.YkHSize;
            tc.YkVSize = ptm.YkVSize;
            // A null page height or width becomes 0.
            tc.PageHeight = ptm.PageHeight == null ? 0 : Convert.ToInt32(ptm.PageHeight);
            tc.PageWidth = ptm.PageWidth == null ? 0 : Convert.ToInt32(ptm.PageWidth);
            return tc;
        }

        /// <summary>
        /// Copies the content, mode and layout fields from ptm onto oldPtm in place. Identity
        /// fields are not touched: Id, store, DocType, ItemNo, LineNo, ContentType and ContentName.
        /// PageWidth, PageHeight, YkHSize and YkVSize also keep the values from oldPtm.
        /// </summary>
        public void UpdateTicket(PrintTemplateMaster oldPtm, PrintTemplateMaster ptm)
        {
            oldPtm.Content = ptm.Content;
            oldPtm.ContentRemark = ptm.ContentRemark;
            oldPtm.SrcContent = ptm.SrcContent;
            oldPtm.FixedMode = ptm.FixedMode;
            oldPtm.IsLineHead = ptm.IsLineHead;
            oldPtm.IsEditContent = ptm.IsEditContent;
            oldPtm.IsEditFontSize = ptm.IsEditFontSize;
            oldPtm.FontSize = ptm.FontSize;
            oldPtm.IsEditTextAlign = ptm.IsEditTextAlign;
            oldPtm.TextAlign = ptm.TextAlign;
            oldPtm.IsEditWidth = ptm.IsEditWidth;
            oldPtm.WidthPercent = ptm.WidthPercent;
            oldPtm.HeightPercent = ptm.HeightPercent;
            oldPtm.IsEditWrap = ptm.IsEditWrap;
            oldPtm.IsWrap = ptm.IsWrap;
            oldPtm.IsEditPrint = ptm.IsEditPrint;
            oldPtm.IsPrint = ptm.IsPrint;
            oldPtm.IsEditXY = ptm.IsEditXY;
            oldPtm.X = ptm.X;
            oldPtm.Y = ptm.Y;
            oldPtm.IsBold = ptm.IsBold;
            oldPtm.IsPrintTitleName = ptm.IsPrintTitleName;
        }

        /// <summary>
        /// 从本地打印格式转换成数据库格式
        /// </summary>
        /// <param name="tc"></param>
        /// <returns></returns>
        public PrintTemplateMaster ConvertTicket2DB(TicketContent tc, string staffId)
        {
            // PageWidth, PageHeight and IsEditHeight are not written to the row. Only the fields
            // assigned below are set.
            PrintTemplateMaster mpt = new PrintTemplateMaster();
            mpt.Id = tc.Id;
            mpt.StoreId = tc.StoreId;
            mpt.StoreCode = tc.StoreCode;
            mpt.DocType = tc.DocType;
            mpt.ItemNo = tc.ItemNo;
            mpt.LineNo = tc.LineNo;
            mpt.ContentType = (int)tc.Type;
            mpt.ContentName = tc.Name;
            mpt.SrcContent = tc.SrcContent;
            //这两个Name包含对应的数据可能是sql或者是字符串，加载tpl时Content显示的是子串
            if (tc.Name.Contains("MEALNO") || tc.Name.Contains("SALESNO"))
            {
                // Content that already holds a "{" placeholder is stored as it is.
                if (tc.Content.Contains("{"))
                {
                    mpt.Content = tc.Content;
                }
                else if (tc.Content.Contains(":"))
                {
                    // Only the text before the first colon is kept, followed by a ":{0}"
                    // placeholder. Example: "No.:A123" is stored as "No.:{0}". If Content has
                    // neither "{" nor ":", mpt.Content is left unassigned.
                    string[] strTemp = tc.Content.Split(':');
                    if (strTemp != null && strTemp.Length >= 2)
                    {
                        mpt.Content = strTemp[0] + ":{0}";
                    }
                }
            }
            else
            {
                // For FixedMode 4 the stored value is the edited Content when Name contains
                // "DEFINE", otherwise the original SrcContent. For every other mode the edited
                // Content is stored.
                mpt.Content = (tc.FixedMode == 4 ? tc.Name.Contains("DEFINE") ? tc.Content : tc.SrcContent : tc.Content);
            }
            mpt.ContentRemark = tc.Remark;
            //数据来源大于2时，右移一位后保存
            mpt.FixedMode = (tc.FixedMode > 2 ? (tc.FixedMode >> 1) : tc.FixedMode);
            mpt.IsLineHead = tc.IsLineHead;
            mpt.IsEditContent = tc.IsEditContent;
            mpt.IsEditFontSize = tc.IsEditFontSize;
            mpt.FontSize = tc.FontSize;
            mpt.IsEditTextAlign = tc.IsEditTextAlign;
            mpt.TextAlign = tc.TextAlign;
            mpt.IsEditWidth = tc.IsEditWidth;
            mpt.WidthPercent = tc.WidthPercent;
            mpt.HeightPercent = tc.HeightPercent;
            mpt.IsEditWrap = tc.IsEditWrap;
            mpt.IsWrap = tc.IsWrap;
            mpt.IsEditPrint = tc.IsEditPrint;
            mpt.IsPrint = tc.IsPrint;
            mpt.IsEditXY = tc.IsEditXY;
            mpt.X = tc.X;
            mpt.Y = tc.Y;
            // Each converted row is stamped with the conversion time and the given staffId, even
            // if none of its fields changed.
            mpt.LastUpdateTime = Utils.CurrentDateTimeToString;
            mpt.LastUpdateBy = staffId;
            mpt.IsBold = tc.IsBold;
            mpt.IsPrintTitleName = tc.IsPrintTitleName;
            mpt.YkHSize = tc.YkHSize;
            mpt.YkVSize = tc.YkVSize;

            return mpt;
        }
    }

    #region 发票
    /// <summary>
    /// Links a sale id to the URL of its invoice. It has no behavior of its own.
    /// </summary>
    public class PrintInvoiceMaster
    {
        public string Salesid { get; set; }

        public string InvoiceUrl { get; set; }
    }

    #endregion
}
