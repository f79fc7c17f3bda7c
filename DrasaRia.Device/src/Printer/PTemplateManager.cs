/*
 * Keeps print layouts for several receipt kinds as dictionaries keyed by content name, all reached
 * through one shared static instance. InitTemplate passes each name to SetTemplate, which picks a
 * field by the name's first character and fills it with the dictionary PrintTpl returns for that
 * name. Every SetTemplate call that passes the empty-name check also rebuilds three layouts
 * defined in code here (receive, storage, repayment), replacing the previous dictionaries. Each of
 * those layouts is a list of PrintTemplateMaster entries, one per printed field plus one paper-cut
 * entry, turned into a dictionary keyed by each entry's ContentName.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;

namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// 打印模板类
    /// </summary>
    public class PTemplateManager
    {
        #region 单据打印模板容器，对应 "销售小票"、"销售开单"、"存储开票"、"存储查询"、"存储提货"、"兑换商品"、"充值单"、"标签打印"、"登记工时"
        /// <summary>
        /// 销售小票
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictSaleTicketTemplate = null;
        /// <summary>
        /// 销售开单
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictHandoverTemplate = null;
        /// <summary>
        /// 充值单
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictChargeTemplate = null;
        /// <summary>
        /// 兑换商品
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictExchangeTemplate = null;
        /// <summary>
        /// 标签打印
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictTagTemplate = null;
        /// <summary>
        /// 标签打印
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictLabelTemplate = null;
        /// <summary>
        /// 预包装标签打印
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictPrePackageTemplate = null;
        /// <summary>
        /// 陈列存储单
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictAmtTemplate = null;
        /// <summary>
        /// 登记工时
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictTimecardTemplate = null;
        /// <summary>
        /// 外卖单
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictTakeoutTemplate = null;
        /// <summary>
        /// 领取单
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictReceiveTemplate = null;
        /// <summary>
        /// 存储单
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictStorageTemplate = null;
        /// <summary>
        /// 还款单
        /// </summary>
        public Dictionary<string, PrintTemplateMaster> dictRepaymentTemplate = null;
        
        #endregion

        /// <summary>
        /// 获取单实例，懒加载
        /// </summary>
        /// <returns></returns>
        public static PTemplateManager _instance;
        /// <summary>
        /// Returns the shared instance and creates it only on the first call. Later calls return
        /// the same object, so template fields set through one caller are seen by every other
        /// caller. Because _instance is a public field, a value stored there directly is what this
        /// method returns.
        /// </summary>
        public static PTemplateManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new PTemplateManager();
            }
            return _instance;
        }

        #region 加载模板，对应 "销售小票"、"销售开单"、"存储开票"、"存储查询"、"存储提货"、"兑换商品"、"充值单"、"标签打印"、"登记工时";
        /// <summary>
        /// 加载模板文件
        /// </summary>
        public void InitTemplate(string[] paras)
        {
            // The try wraps the whole loop, so an exception from any name ends the loop: names
            // after it are not loaded, while fields already set by earlier names keep their new
            // values. A null paras array also lands in the catch, because foreach over a null
            // array throws NullReferenceException.
            try
            {
                // Names are handled in array order, and when two names map to the same field the
                // later one wins; for example {"S100", "S200"} leaves dictSaleTicketTemplate
                // holding what PrintTpl returned for "S200".
                foreach (string str in paras)
                {
                    // Each call also rebuilds the receive, storage and repayment dictionaries. An
                    // array of three valid names therefore builds them three times, and only the
                    // last build is kept.
                    SetTemplate(str);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged and nothing is rethrown, so the caller
                // cannot tell from the return that loading stopped partway.
                Log.SaveLogByError("初始化打印出错:" + ex.Message);
            }
        }

        /// <summary>
        /// 设置打印模板
        /// </summary>
        /// <param name="templateName"></param>
        public void SetTemplate(string templateName)
        {
            // Null and empty names are rejected here, before templateName[0] is read. Reading
            // index 0 of an empty string would throw IndexOutOfRangeException.
            if (String.IsNullOrEmpty(templateName))
            {
                // The user sees a confirmation dialog. The method then returns without changing
                // any field, including the three layouts built in code below.
                DrasaRiaMessageBox.ShowConfirmMsg("打印模板名称有误！");

                return;
            }
            // Only the first character is used, and the match is case-sensitive, so "s100" matches
            // no case. A name whose first letter has no case, such as 'X', changes no
            // PrintTpl-backed field, yet the code after the switch still rebuilds the three
            // built-in layouts.
            switch (templateName[0])
            {
                case 'S':
                    // Each case passes the full name, not just its first letter, to PrintTpl and
                    // replaces the field with the result. The previous dictionary is dropped, not
                    // merged with the new one.
                    dictSaleTicketTemplate = PrintTpl.GetInstance().GetMapTplFromDB(templateName);
                    break;

                case 'H':
                    dictHandoverTemplate = PrintTpl.GetInstance().GetMapTplFromDB(templateName);
                    break;

                case 'C':
                    dictChargeTemplate = PrintTpl.GetInstance().GetMapTplFromDB(templateName);
                    break;

                case 'E':
                    dictExchangeTemplate = PrintTpl.GetInstance().GetMapTplFromDB(templateName);
                    break;

                case 'T':
                    // 'T' is taken by dictTagTemplate, so the timecard layout uses 'B' further
                    // down.
                    dictTagTemplate = PrintTpl.GetInstance().GetMapTplFromDB(templateName);
                    break;

                case 'L':
                    // Contains searches the whole name, so "L100" and also "L1005" go to
                    // dictPrePackageTemplate, while "L200" goes to dictLabelTemplate.
                    if (templateName.Contains("L100"))
                    {
                        dictPrePackageTemplate = PrintTpl.GetInstance().GetMapTplFromDB(templateName);
                    }
                    else
                    {
                        dictLabelTemplate = PrintTpl.GetInstance().GetMapTplFromDB(templateName);
                    }
                    break;
                case 'B':
                    // Names beginning with 'B' fill dictTimecardTemplate. No other case assigns
                    // that field.
                    dictTimecardTemplate = PrintTpl.GetInstance().GetMapTplFromDB(templateName);
                    break;
                case 'M':
                    // Unlike the 'L' case, this is an exact equality test. Only "M100" reaches
                    // dictAmtTemplate; "M1001" or "M200" go to dictTakeoutTemplate.
                    if (templateName == "M100")
                    {
                        dictAmtTemplate = PrintTpl.GetInstance().GetMapTplFromDB(templateName);
                    }
                    else
                    {
                        dictTakeoutTemplate = PrintTpl.GetInstance().GetMapTplFromDB(templateName);
                    }
                    break;
            }

            #region 领取联
            // These three assignments run for every name that passes the empty check, whatever its
            // first letter. Each run builds new entry objects, so changes made to entries of the
            // previous dictionaries are discarded.
            dictReceiveTemplate = ReceiveTemplate();
            #endregion

            #region 存储联
            // The storage layout is rebuilt here even when the name concerns another receipt kind.
            // Its keys partly overlap the receive layout's keys, but not fully.
            dictStorageTemplate = StorageTemplate();
            #endregion

            #region 还款联
            // The repayment layout is rebuilt last. Its keys differ from the other two: it has
            // CUSTCODE and the amount keys, but no PRODUCTNAME, MACNO, REMARK or CASHIER.
            dictRepaymentTemplate = RepaymentTemplate();
            #endregion
           
        }
        #endregion

        #region 领取小票打印模板
        /// <summary>
        /// 领取小票打印模板
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, PrintTemplateMaster> ReceiveTemplate()
        {
            // The returned map gains one key per list entry, 14 here. Because keys are added with
            // Add at the end, a repeated ContentName would throw ArgumentException there instead
            // of silently overwriting.
            Dictionary<string, PrintTemplateMaster> mappList = new Dictionary<string, PrintTemplateMaster>();
            // Entries are first collected in a list and keyed only at the end. The list order is
            // not ItemNo order: TICKETNAME (ItemNo 20) is added before SHOPNAME (ItemNo 10).
            List<PrintTemplateMaster> list = new List<PrintTemplateMaster>();
            #region 领取联
            //票据名称
            PrintTemplateMaster master = new PrintTemplateMaster();
            // A fresh Id is requested from Utils.GuidToStringID for every entry on every call.
            // Entries that are otherwise identical across rebuilds therefore carry newly obtained
            // Ids each time.
            master.Id = Utils.GuidToStringID();
            // ItemNo is 20 here while SHOPNAME below gets 10, so sorting by ItemNo gives a
            // different sequence from the list order.
            master.ItemNo = 20;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "TICKETNAME";
            master.ContentRemark = "票据名称";
            // Both header entries leave SrcContent and Content empty. Unlike the body lines, they
            // carry no label text and no {0} format item in this layout.
            master.SrcContent = "";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "";
            master.IsEditFontSize = 1;
            // FontSize 12 is used only by TICKETNAME, against 9 for every other text entry in this
            // layout. TextAlign 1 is shared only with SHOPNAME; the body lines use 0.
            master.FontSize = 12; 
            master.IsEditTextAlign = 1;
            master.TextAlign = 1;
            master.IsEditWidth = 0;
            // WidthPercent 100 and HeightPercent 0, like X 0 and Y 0, are the same on every entry
            // in all three layouts.
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            // IsDelete 0 and IsUpload 1 are set identically on every entry built in all three
            // layouts.
            master.IsUpload = 1;
            list.Add(master);

            //店铺名称
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 10;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "SHOPNAME";
            master.ContentRemark = "店铺名称";
            master.SrcContent = "";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "";
            master.IsEditFontSize = 1;
            // The shop name uses the body font size 9 but keeps the TextAlign 1 it shares with the
            // ticket name.
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 1;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //存储单号
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 30;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "TICKETNO";
            master.ContentRemark = "存储单号";
            // Body lines set SrcContent and Content to the same label followed by a {0} format
            // item, as in "存储单号:{0}". In all three layouts the pair matches on every body line
            // except CASHIER.
            master.SrcContent = "存储单号:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "存储单号:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            // TextAlign 0 is used here and on every later body line, against 1 for the two header
            // entries.
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //储位
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // ItemNo 40 is the only use of that value in this layout; in StorageTemplate, NAME and
            // MACNO share it.
            master.ItemNo = 40;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "MACNO";
            master.ContentRemark = "储位";
            master.SrcContent = "储位:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "储位:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            // With IsPrint 0, MACNO is the only ContentType 0 entry in this layout that has
            // printing off, while its IsEditPrint stays 1 like the other text entries.
            master.IsPrint = 0;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //签字
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // CASHIER gets ItemNo 60, above TIME and the other entries with 50 that are added
            // after it. Its list position and its ItemNo rank therefore differ.
            master.ItemNo = 60;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "CASHIER";
            master.ContentRemark = "客户签字";
            master.SrcContent = "客户签字:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            // Content ends after the colon with no {0} item, while SrcContent keeps "客户签字:{0}".
            master.Content = "客户签字:";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //领取时间
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // Eight entries in this layout share ItemNo 50 (TIME, EndDate, PRODUCTNAME,
            // PRODUCTNUM, THISCOLLECTION, LJCOLLECTION, SYQTY, REMARK), so ItemNo alone does not
            // order them.
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "TIME";
            master.ContentRemark = "领取时间";
            master.SrcContent = "领取时间:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "领取时间:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //到期日期
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            // The key here is spelled "EndDate", while StorageTemplate uses "ENDDATE". The default
            // Dictionary comparer is case-sensitive, so each layout must be looked up with its own
            // spelling.
            master.ContentName = "EndDate";
            master.SrcContent = "到期日期:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "到期日期:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //物品名称
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            // PRODUCTNAME and PRODUCTNUM use the same keys and labels in the receive and storage
            // layouts, so code reading either dictionary can share those lookups.
            master.ContentName = "PRODUCTNAME";
            master.ContentRemark = "物品";
            master.SrcContent = "物品:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "物品:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

             //物品个数
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "PRODUCTNUM";
            master.ContentRemark = "数量";
            master.SrcContent = "数量:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "数量:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //本次领取
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            // THISCOLLECTION, LJCOLLECTION and SYQTY exist only in this layout. The storage layout
            // keys its remaining-quantity line REMAPRODUCTNUM instead.
            master.ContentName = "THISCOLLECTION";
            master.ContentRemark = "本次领取";
            master.SrcContent = "本次领取:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "本次领取:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

             //累计领取
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "LJCOLLECTION";
            master.ContentRemark = "累计领取";
            master.SrcContent = "累计领取:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "累计领取:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //剩余数量
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            // SYQTY prints the label "剩余数量", the same text StorageTemplate prints under the key
            // REMAPRODUCTNUM.
            master.ContentName = "SYQTY";
            master.ContentRemark = "剩余数量";
            master.SrcContent = "剩余数量:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "剩余数量:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //备注
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            // REMARK uses the same key and label in both the receive and storage layouts;
            // RepaymentTemplate has no REMARK entry.
            master.ContentName = "REMARK";
            master.ContentRemark = "备注";
            master.SrcContent = "备注:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "备注:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //切纸
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // ItemNo 70 is the highest value in this layout, above CASHIER's 60.
            master.ItemNo = 70;
            master.LineNo = 0;
            // ContentType 1 appears only on the cut entry; every other entry in the three layouts
            // uses 0.
            master.ContentType = 1;
            master.ContentName = "CSPLIT";
            master.ContentRemark = "";
            master.SrcContent = "";
            // The cut entry sets FixedMode, IsLineHead, every IsEdit flag, FontSize and TextAlign
            // to 0. It keeps only WidthPercent 100 and IsUpload 1 from the values shared with the
            // text entries.
            master.FixedMode = 0;
            master.IsLineHead = 0;
            master.IsEditContent = 0;
            master.Content = "";
            master.IsEditFontSize = 0;
            master.FontSize = 0;
            master.IsEditTextAlign = 0;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 0;
            // IsPrint is 0 on the cut entry here and in StorageTemplate, but 1 in
            // RepaymentTemplate's cut entry.
            master.IsPrint = 0;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);
            #endregion

            // Keys are taken verbatim from ContentName. Add is used rather than the indexer, so a
            // duplicate throws, and that exception reaches SetTemplate's caller; when the caller
            // is InitTemplate, it is caught and logged there.
            string key;
            foreach (PrintTemplateMaster ptm in list)
            {
                key = ptm.ContentName;
                mappList.Add(key, ptm);
            }

            // A new dictionary is returned on every call, and nothing is cached between calls.
            return mappList;
        }
        #endregion

        #region 存储小票打印模板
        /// <summary>
        /// 存储小票打印模板
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, PrintTemplateMaster> StorageTemplate()
        {
            // Builds 13 entries keyed by ContentName. Ten keys are shared with the receive layout:
            // TICKETNAME, SHOPNAME, TICKETNO, MACNO, TIME, PRODUCTNAME, PRODUCTNUM, REMARK,
            // CASHIER and CSPLIT. NAME, REMAPRODUCTNUM and ENDDATE are added, and EndDate,
            // THISCOLLECTION, LJCOLLECTION and SYQTY are left out.
            Dictionary<string, PrintTemplateMaster> mappList = new Dictionary<string, PrintTemplateMaster>();
            List<PrintTemplateMaster> list = new List<PrintTemplateMaster>();
            #region 存储联
            //票据名称
            PrintTemplateMaster master = new PrintTemplateMaster();
            // As in the other layouts, every entry gets a newly requested Id from
            // Utils.GuidToStringID on each call.
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 20;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "TICKETNAME";
            master.ContentRemark = "票据名称";
            master.SrcContent = "";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "";
            master.IsEditFontSize = 1;
            // Same header settings as the receive layout: font 12 with TextAlign 1 for the ticket
            // name, and font 9 with TextAlign 1 for the shop name below.
            master.FontSize = 12;
            master.IsEditTextAlign = 1;
            master.TextAlign = 1;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //店铺名称
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 10;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "SHOPNAME";
            master.ContentRemark = "店铺名称";
            master.SrcContent = "";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 1;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //存储单号
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // TICKETNO keeps ItemNo 30 and the label "存储单号:{0}", both identical to the receive
            // layout.
            master.ItemNo = 30;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "TICKETNO";
            master.ContentRemark = "存储单号";
            master.SrcContent = "存储单号:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "存储单号:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //储存人
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // NAME and MACNO both carry ItemNo 40.
            master.ItemNo = 40;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "NAME";
            master.ContentRemark = "存储人";
            master.SrcContent = "存储人:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "存储人:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //储位
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 40;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "MACNO";
            master.ContentRemark = "储位";
            master.SrcContent = "储位:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "储位:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            // MACNO again has IsPrint 0, making it the only ContentType 0 entry in this layout
            // with printing off.
            master.IsPrint = 0;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //存储时间
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            // The key TIME is the same as in the other two layouts, but the label here is
            // "存储时间:{0}". Code that fills TIME gets a different printed label depending on which
            // dictionary it reads.
            master.ContentName = "TIME";
            master.ContentRemark = "存储时间";
            master.SrcContent = "存储时间:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "存储时间:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //物品名称
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "PRODUCTNAME";
            master.ContentRemark = "物品";
            master.SrcContent = "物品:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "物品:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

             //物品个数
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "PRODUCTNUM";
            master.ContentRemark = "数量";
            master.SrcContent = "数量:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "数量:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

             //剩余数量
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            // The remaining quantity is keyed REMAPRODUCTNUM here, not SYQTY as in
            // ReceiveTemplate, although both print the label "剩余数量".
            master.ContentName = "REMAPRODUCTNUM";
            master.ContentRemark = "剩余数量";
            master.SrcContent = "剩余数量:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "剩余数量:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            // The key is all capitals here, unlike "EndDate" in ReceiveTemplate, so a lookup with
            // the other spelling finds nothing in this dictionary.
            master.ContentName = "ENDDATE";
            master.ContentRemark = "到期日期";
            master.SrcContent = "到期日期:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "到期日期:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //备注
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "REMARK";
            master.ContentRemark = "备注";
            master.SrcContent = "备注:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "备注:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

             //签字
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // CASHIER again takes ItemNo 60. Content drops the {0} item that SrcContent keeps, as
            // in the receive layout.
            master.ItemNo = 60;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "CASHIER";
            master.ContentRemark = "客户签字";
            master.SrcContent = "客户签字:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "客户签字:";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);


            //切纸
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // The cut entry repeats the receive layout's settings exactly, including IsPrint 0 and
            // ItemNo 70.
            master.ItemNo = 70;
            master.LineNo = 0;
            master.ContentType = 1;
            master.ContentName = "CSPLIT";
            master.ContentRemark = "";
            master.SrcContent = "";
            master.FixedMode = 0;
            master.IsLineHead = 0;
            master.IsEditContent = 0;
            master.Content = "";
            master.IsEditFontSize = 0;
            master.FontSize = 0;
            master.IsEditTextAlign = 0;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 0;
            master.IsPrint = 0;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);
            #endregion

            // Keying is the same as in ReceiveTemplate, so the 13 ContentName values above must
            // stay distinct or Add throws ArgumentException.
            string key;
            foreach (PrintTemplateMaster ptm in list)
            {
                key = ptm.ContentName;
                mappList.Add(key, ptm);
            }

            // A new dictionary is returned on each call and then stored by SetTemplate into
            // dictStorageTemplate.
            return mappList;
        }
        #endregion

        #region 还款小票打印模板
        /// <summary>
        /// 还款小票打印模板
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, PrintTemplateMaster> RepaymentTemplate()
        {
            // Builds 12 entries keyed by ContentName. Member and amount lines (CUSTCODE, CUSTNAME,
            // CUSTTEL, QKAMT, THISAMT, THISTIMEREPAYAMT, DISPKAYDISCOUNTAMT, SYQKAMT) sit between
            // the two header entries and the TIME and CSPLIT entries. Unlike the other two
            // layouts, there is no MACNO, REMARK or CASHIER.
            Dictionary<string, PrintTemplateMaster> mappList = new Dictionary<string, PrintTemplateMaster>();
            List<PrintTemplateMaster> list = new List<PrintTemplateMaster>();
            #region 还款联
            //票据名称
            PrintTemplateMaster master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // The header pair repeats the other layouts' values: TICKETNAME with ItemNo 20 and
            // font 12, and SHOPNAME with ItemNo 10 and font 9.
            master.ItemNo = 20;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "TICKETNAME";
            master.ContentRemark = "票据名称";
            master.SrcContent = "";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "";
            master.IsEditFontSize = 1;
            master.FontSize = 12;
            master.IsEditTextAlign = 1;
            master.TextAlign = 1;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //店铺名称
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 10;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "SHOPNAME";
            master.ContentRemark = "店铺名称";
            master.SrcContent = "";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 1;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //会员卡号
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // CUSTCODE takes ItemNo 30, the value TICKETNO has in the other two layouts.
            master.ItemNo = 30;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "CUSTCODE";
            master.ContentRemark = "会员卡号";
            master.SrcContent = "会员卡号:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "会员卡号:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //会员名称
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 40;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "CUSTNAME";
            master.ContentRemark = "会员名称";
            master.SrcContent = "会员名称:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "会员名称:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //会员电话
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // CUSTTEL shares ItemNo 40 with CUSTNAME.
            master.ItemNo = 40;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "CUSTTEL";
            master.ContentRemark = "会员电话";
            master.SrcContent = "会员电话:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "会员电话:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //欠款金额
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // QKAMT, THISAMT, THISTIMEREPAYAMT, DISPKAYDISCOUNTAMT and TIME share ItemNo 50 in
            // this layout.
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "QKAMT";
            master.ContentRemark = "欠款金额";
            master.SrcContent = "欠款金额:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "欠款金额:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

             //本次还款
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "THISAMT";
            master.ContentRemark = "本次还款";
            master.SrcContent = "本次还款:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "本次还款:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //本次实付金额
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "THISTIMEREPAYAMT";
            master.ContentRemark = "本次实付金额";
            master.SrcContent = "本次实付金额:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "本次实付金额:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //本次优惠金额
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            // The key is spelled "DISPKAYDISCOUNTAMT", and Dictionary lookups need that exact
            // spelling and case.
            master.ContentName = "DISPKAYDISCOUNTAMT";
            master.ContentRemark = "本次优惠金额";
            master.SrcContent = "本次优惠金额:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "本次优惠金额:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

              //剩余欠款金额
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            // SYQKAMT has ItemNo 60 while TIME, added after it, has 50. Here 60 belongs to this
            // amount line, whereas the other layouts give 60 to CASHIER.
            master.ItemNo = 60;
            master.LineNo = 0;
            master.ContentType = 0;
            master.ContentName = "SYQKAMT";
            master.ContentRemark = "剩余欠款金额";
            master.SrcContent = "剩余欠款金额:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "剩余欠款金额:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

             //还款时间
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 50;
            master.LineNo = 0;
            master.ContentType = 0;
            // TIME prints the label "还款时间:{0}" here, the third label used under this shared key.
            master.ContentName = "TIME";
            master.ContentRemark = "还款时间";
            master.SrcContent = "还款时间:{0}";
            master.FixedMode = 1;
            master.IsLineHead = 1;
            master.IsEditContent = 0;
            master.Content = "还款时间:{0}";
            master.IsEditFontSize = 1;
            master.FontSize = 9;
            master.IsEditTextAlign = 1;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 1;
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);

            //切纸
            master = new PrintTemplateMaster();
            master.Id = Utils.GuidToStringID();
            master.ItemNo = 70;
            master.LineNo = 0;
            master.ContentType = 1;
            master.ContentName = "CSPLIT";
            master.ContentRemark = "";
            master.SrcContent = "";
            master.FixedMode = 0;
            master.IsLineHead = 0;
            master.IsEditContent = 0;
            master.Content = "";
            master.IsEditFontSize = 0;
            master.FontSize = 0;
            master.IsEditTextAlign = 0;
            master.TextAlign = 0;
            master.IsEditWidth = 0;
            master.WidthPercent = 100;
            master.HeightPercent = 0;
            master.IsEditWrap = 0;
            master.IsWrap = 0;
            master.IsEditPrint = 0;
            // IsPrint is 1 on this cut entry, unlike the cut entries of the other two layouts,
            // which set it to 0. IsEditPrint stays 0 in all three.
            master.IsPrint = 1;
            master.IsEditXY = 0;
            master.X = 0;
            master.Y = 0;
            master.IsDelete = 0;
            master.IsUpload = 1;
            list.Add(master);
            #endregion

            // The 12 ContentName values above are distinct, so every Add succeeds. Adding an entry
            // with an existing key would throw ArgumentException here.
            string key;
            foreach (PrintTemplateMaster ptm in list)
            {
                key = ptm.ContentName;
                mappList.Add(key, ptm);
            }

            // A new dictionary is returned on each call, which SetTemplate stores into
            // dictRepaymentTemplate, replacing the earlier one.
            return mappList;
        }
        #endregion
    }
}
