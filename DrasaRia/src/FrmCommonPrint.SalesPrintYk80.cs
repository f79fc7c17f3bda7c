/*
 * Prints one order as a receipt on a serial YK printer. Each element is built from the sale-ticket
 * template dictionary and sent through YKCommonPrintCmd.YKPrintLabelComData as soon as it is
 * built. Control runs top to bottom: header lines, column titles, cells for each detail line,
 * totals and discounts, member and balance lines, payments and change, remarks, barcode, the
 * wrapped footer and the bottom logo. A cell sent without a trailing "\n" shares its printed row
 * with the next cell, so the send order is the layout. The method reads and in places rewrites the
 * shared template dictionary, appends to the OSDstr field and reads the Reprint and SalesMode
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.CustManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.Device;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using DrasaRia.TBLog;
using System.Data;
using DrasaRia.API;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.Device.Printer;

using WordCard;

using System.Drawing.Imaging;

using System.Management;



namespace DrasaRia
{
	public partial class FrmCommonPrint : BaseForm
	{
		/// <summary>
		/// Builds the sales receipt and sends each element to the serial receipt printer through
		/// the YK command library as soon as it is built. Every element is also added to curTicket
		/// in the same order. Sales, returns, voids and wholesale orders all print through this
		/// method; a missing template key throws when it is looked up.
		/// </summary>
		public void doSalesPrintCmdYK80( SalesCommonMaster objCommon ,string PrintType)
		{
			// Entries are used in two ways below. ConvertDB2Ticket turns an entry into the
			// TicketContent that carries style, width and the IsPrint flag, while the raw entry's
			// Content is often used directly as the format string for the printed text.
			Dictionary<string , PrintTemplateMaster> ticketMapContent= PTemplateManager.GetInstance().dictSaleTicketTemplate;

			// Without a sale-ticket template, no receipt is printed at all.
			if ( ticketMapContent == null || ticketMapContent.Count == 0 )
			{
				// The method shows the message and returns before CopyLabelPrintYKDllFile or
				// YkOpenDevice run, so the printer is not touched.
				DrasaRiaMessageBox.ShowMsg ("销售单打印模板数据有误，请检查！");
				return;
			}

			// A null order falls through silently, with no message and no printer access.
			if ( objCommon != null )
			{
				// tc is reassigned for every element, and each block follows the same steps:
				// convert a template, set Content and layout, add it to curTicket, then adjust
				// Content for the printer and send it.
				TicketContent tc;
				// The library file copy runs on every call, before the device is opened.
				YKCommonPrintCmd.CopyLabelPrintYKDllFile();
				// A non-zero return means the printer could not be opened. The method stops before
				// anything is sent.
				int iRet = YkPosDll.YkOpenDevice( (int)PrintTypeEnum.COM , 0 );//YK61G AutoSeria:0
				// YkOpenDevice is asked for a COM connection with 0 as its second argument, and
				// printing goes on only when it returns zero.
				if ( iRet != 0 ) //打印类型：串口
				{
					DrasaRiaMessageBox.ShowMsg("YK指令打印连接打印机失败！");
					return;
				}
				// Copies come from the local INI value when OpenLocaSalesCpys is "1", otherwise
				// from the print settings.
				int CPYS = SysConfig.GetInstance ().SysINIData.OpenLocaSalesCpys == "1" ? ( short )DataParse.GetInt ( SysConfig.GetInstance ().SysINIData.LocaSalesCpys ) : ( short )SysConfig.GetInstance ().G_PrintSettingConfig.PrintTickerNum;
				// Only returns (SalesType "R") replace CPYS with the return-specific count. Other
				// sales types keep the value worked out above.
				if ( objCommon.objSalesH.SalesType == "R" )
				{
					// Returns use their own copy count. A reprint always prints one copy. When it
					// is not a reprint and the count is 0 or less, nothing is printed and the call
					// returns after logging.
					CPYS = SysConfig.GetInstance ().G_PrintSettingConfig.PrintTickerReturnNum;//退货设置张数
					// A reprint of a return still prints when the configured return count is 0,
					// because the reprint branch is tested first.
					if ( Reprint) //再打印小票
					{
						CPYS = 1;
					}
					else if ( CPYS <= 0 ) //未再打印小票,退货小票打印张数小于等于0
					{
						//不打印
						Log.SaveLogByBusiness ("打印退货张数设置为0,故不打印!");
						return;
					}
				}

				// isPrintSrcPrice picks between the original-price layout and the plain layout.
				// The header titles and every detail row test it, so both must follow the same
				// rule.
				bool isPrintSrcPrice = SysConfig.GetInstance ().G_PrintSettingConfig.IsPrintSrcPrice;

				// curTicket receives most elements right before they are sent. The two logos and
				// most payment lines are sent without being added.
				Ticket curTicket = new Ticket ();
				if ( curTicket == null )
				{
					return;
				}

				// salesType is read once and drives the title text and the practice-receipt
				// suffix. The letters tested in this method are S, R, V and W.
				string salesType = objCommon.objSalesH.SalesType;
				// When DisplayTicketName is "1" the whole title block is skipped, and the receipt
				// starts with the top logo.
				if ( SysConfig.GetInstance ().SysINIData.DisplayTicketName != "1" )
				{
					// For sales types other than V, R and W, the title keeps whatever text the
					// TICKETNAME template holds.
					tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "TICKETNAME" ] );
					if ( salesType == "V" )
						tc.Content = "取消单";
					else if ( salesType == "R" )
						tc.Content = "退货单";
					else if ( salesType == "W" )
						tc.Content = "批发单";

					// A reprint appends "-重印单" to the title, or uses "重印单" alone when the title is
					// empty.
					if ( Reprint ||SysConfig.GetInstance().homeReprint) //如果是重印单，则小票头加重印小票
					{
						tc.Content = string.IsNullOrEmpty ( tc.Content ) ? "重印单" : tc.Content + "-重印单";
					}

					// IsPrint is set to 1 here, overriding the flag stored in the TICKETNAME
					// template, so the title element is marked for printing whatever the template
					// says.
					tc.IsPrint = 1;
					// Header lines mostly use FixedMode 3, totals, member, payment and trailer
					// lines mostly use 4, and detail cells use 0. Keep a new line's mode in step
					// with its neighbours.
					tc.FixedMode = 3;
					curTicket.Content.Add ( tc );             //打印销售单小票标题
					// The newline is appended after the element is queued; each text segment
					// ending in "\n" closes a printed line.
					tc.Content = tc.Content + "\n";
					// The first argument selects the kind of send: 1 for text here, 3 for the
					// image logos and 0 for the closing call. The third argument is "1" on every
					// call in this method.
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

				}

				// The top logo is only sent to the printer as an image. It is not added to
				// curTicket.
				tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "TOPLOGO" ] );
				// Kind 3 sends the template as an image; kind 1 sends text.
				YKCommonPrintCmd.YKPrintLabelComData ( 3 , tc ,"1" );                       //图片
				tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "TITLE" ] );
				// This writes "" back into the shared template dictionary, so later readers of
				// TITLE see "" instead of null.
				ticketMapContent [ "TITLE" ].Content = ticketMapContent [ "TITLE" ].Content ?? "";
				// Line breaks in the title template are stored as the letters "rn" and are turned
				// into CRLF here.
				tc.Content = ticketMapContent[ "TITLE"].Content.Replace("rn","\r\n");
				tc.FixedMode = 3;
				curTicket.Content.Add ( tc );   //打印小票标题
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

				tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "SHOPNAME" ] );
				// The practice suffix is added only for sales and returns made in practice mode.
				// Voids and wholesale orders show the plain store name.
				if ( (salesType == "S" || salesType == "R") && objCommon.isPOSPractice )
				{
					tc.Content = CommonLablePrint.GetCustomStoreName ( ) + "-" + "练习单据" ;
				}
				else
				{
					tc.Content = CommonLablePrint.GetCustomStoreName ( );
				}
				tc.FixedMode = 3;
				curTicket.Content.Add ( tc );       //打印小票商店名称
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");


				tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "SHOPNO" ] );
				// The SHOPNO template's {0} placeholder is filled with the literal "01", not with
				// any value from the order.
				tc.Content = string.Format ( ticketMapContent [ "SHOPNO" ].Content , "01" );
				tc.FixedMode = 3;
				curTicket.Content.Add ( tc );      //打印小票编号
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

				// The cashier code is the default. It is swapped for the name only when the
				// CASHIERNAME template is switched on.
				string cashierName = string.Format ( "{0}" , objCommon.objSalesH.CashierCode );
				tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "CASHIERNAME" ] );
				// The CASHIERNAME template's IsPrint only chooses between name and code. The line
				// itself is printed through the CASHIERNO template.
				if ( tc.IsPrint == 1 )
				{
					cashierName = string.Format ( "{0}" , objCommon.objSalesH.CashierName );
				}
				tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "CASHIERNO" ] );
				// The raw template Content is used as a composite format string here, as for most
				// lines below. A template without {0} prints its text unchanged, and a stray brace
				// in it makes string.Format throw FormatException.
				tc.Content = string.Format( ticketMapContent [ "CASHIERNO" ].Content , cashierName );
				// With the salesman column hidden, the cashier line takes the full width.
				if ( PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "SALESMANNAME" ] ).IsPrint == 0 )
				{
					// When the salesman column is shown, the CASHIERNO template keeps its own
					// width.
					tc.WidthPercent = 100;
				}
				tc.FixedMode = 3;
				curTicket.Content.Add ( tc );       //打印小票收银员编号
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");


				//餐厅号
				if ( !string.IsNullOrEmpty ( objCommon.objSalesH.mealNo ) )
				{
					// Meal number, table number, table name and person count each print only when
					// the order carries a value for them. They print in that order, all in header
					// style.
					tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "MEALNO" ] );
					tc.Content = string.Format ( ticketMapContent [ "MEALNO" ].Content , objCommon.objSalesH.mealNo ); ;
					tc.FixedMode = 3;
					curTicket.Content.Add ( tc );
					tc.Content = tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
				}

				//桌号
				if ( !string.IsNullOrEmpty ( objCommon.objSalesH.tableNo ) )
				{
					tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "TABLENO" ] );
					tc.Content = string.Format ( ticketMapContent [ "TABLENO" ].Content , objCommon.objSalesH.tableNo );
					tc.FixedMode = 3;
					curTicket.Content.Add ( tc );
					tc.Content = tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
				}

				//菜牌名称
				if ( !string.IsNullOrEmpty ( objCommon.objSalesH.tableName ) )
				{
					tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "TABLENAME" ] );
					tc.Content = string.Format ( ticketMapContent [ "TABLENAME" ].Content , objCommon.objSalesH.tableName );
					tc.FixedMode = 3;
					curTicket.Content.Add ( tc );
					tc.Content = tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
				}

				// personNum is printed through ToString, so the line is skipped when the value is
				// null or its text is empty.
				if ( objCommon.objSalesH.personNum != null && !string.IsNullOrEmpty ( objCommon.objSalesH.personNum.ToString ( ) ) )
				{
					tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "PERSONNUM" ] );
					tc.Content = string.Format ( ticketMapContent [ "PERSONNUM" ].Content , objCommon.objSalesH.personNum.ToString ( ) );
					tc.FixedMode = 3;
					curTicket.Content.Add ( tc );
					tc.Content = tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
				}

				// The salesman line prints only when there is a salesman code. As with the
				// cashier, SALESMANNAME's IsPrint chooses the name over the code, and the SALESNO
				// template formats the line.
				if ( !string.IsNullOrEmpty ( objCommon.objSalesH.SalesmanCode1 ) )
				{
					string salesmanName = string.Format ( "{0}" , objCommon.objSalesH.SalesmanCode1 );
					tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "SALESMANNAME" ] );
					if ( tc.IsPrint == 1 )
					{
						salesmanName = string.Format ( "{0}" , objCommon.objSalesH.SalesmanName1 );
					}
					tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "SALESNO" ] );
					tc.Content = string.Format ( ticketMapContent [ "SALESNO" ].Content , salesmanName );
					tc.FixedMode = 3;
					curTicket.Content.Add ( tc );       //打印小票销售员编号
					tc.Content = tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
				}

				tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "POSID" ] );
				tc.Content = string.Format ( ticketMapContent [ "POSID" ].Content , objCommon.objSalesH.POSId );
				// POSID is the only header line here that is sent with FixedMode 4.
				tc.FixedMode = 4;
				curTicket.Content.Add ( tc );      //打印小票机器id
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");


				tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "TICKETNO" ] );
				if ( SysConfig.GetInstance ().SysINIData.SalesPrintFour == "1" )
				{
					// With SalesPrintFour "1", only the last 4 characters of SalesNo print.
					// SalesNo must then be at least 4 characters long or Substring throws.
					tc.Content = string.Format ( ticketMapContent [ "TICKETNO" ].Content , objCommon.objSalesH.SalesNo.Substring ( objCommon.objSalesH.SalesNo.Length - 4 , 4 ) );          //打印小票单编号
				}
				else
				{
					tc.Content = string.Format ( ticketMapContent [ "TICKETNO" ].Content , objCommon.objSalesH.SalesNo );          //打印小票单编号
				}
				tc.FixedMode = 3;
				curTicket.Content.Add ( tc );
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

				// A return source number and a void source number can both be set. Each then
				// prints its own "原单号" line in the TICKETNO style.
				if ( !string.IsNullOrEmpty ( objCommon.objSalesH.ReturnSalesNo ) )
				{
					string OriginalsalesNo = objCommon.objSalesH.ReturnSalesNo;
					if ( !string.IsNullOrEmpty ( OriginalsalesNo ) )
					{
						// Return and void orders reuse the ticket-number style to print the source
						// order number.
						tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "TICKETNO" ] );//打印小票单编号
						tc.Content = "原单号:" + OriginalsalesNo;
						tc.FixedMode = 3;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
					}
				}
				if ( !string.IsNullOrEmpty ( objCommon.objSalesH.VoidSalesNo ) )
				{
					string OriginalsalesNo = objCommon.objSalesH.VoidSalesNo;
					if ( !string.IsNullOrEmpty ( OriginalsalesNo ) )
					{
						tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "TICKETNO" ] );//打印小票单编号
						tc.Content = "原单号:" + OriginalsalesNo;
						tc.FixedMode = 3;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
					}
				}


				tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "SERIALNO" ] );
				tc.Content = string.Format ( ticketMapContent [ "SERIALNO" ].Content , objCommon.objSalesH.SerialNum );       //打印小票流水号
				tc.FixedMode = 3;
				curTicket.Content.Add ( tc );
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

				// CREATEDTIME takes SysConfig.CurrentDateTime, not a value from the order. The
				// order's own SalesTime prints later under SALESTIME.
				tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "CREATEDTIME" ] );
				tc.Content = string.Format ( ticketMapContent [ "CREATEDTIME" ].Content , SysConfig.CurrentDateTime.ToString ( "yyyy-MM-dd HH:mm:ss" ) );        //打印小票企单时间
				tc.FixedMode = 3;
				curTicket.Content.Add ( tc );
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

				// payTransId is the PayTransId of the first payment, in list order, that has a
				// non-empty one. lstSalesPay is enumerated below without a null test, so it must
				// be non-null by this point.
				string payTransId;
				//中行远程支付会返回流水号
				if ( objCommon.lstSalesPay.Where ( p => p.PayTransId != "" && p.PayTransId != null ).ToList ( )
					!= null && objCommon.lstSalesPay.Where ( p => p.PayTransId != "" && p.PayTransId != null ).ToList ( ).Count > 0 )
					payTransId = objCommon.lstSalesPay.Where ( p => p.PayTransId != "" && p.PayTransId != null ).ToList ( )[ 0 ].PayTransId;
				else
					payTransId = "";
				// The payment serial line prints only when such an id was found.
				if ( !string.IsNullOrEmpty ( payTransId ) )
				{
					tc = PrintTpl.GetInstance ().ConvertDB2Ticket ( ticketMapContent [ "PAYSERIALNO" ] );
					tc.Content = string.Format ( ticketMapContent [ "PAYSERIALNO" ].Content , payTransId );
					tc.FixedMode = 3;
					curTicket.Content.Add ( tc );
					tc.Content = tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
				}
				#region 商品明细行
				// isSalesDiscount becomes true only in the original-price title branch. The detail
				// amount cell reads it when choosing between widths 30 and 31.
				bool isSalesDiscount = false;
				bool isPrintSrcPriceSS = false;//用于判定是否带打印原价标题
				if ( isPrintSrcPrice )
				{
					isPrintSrcPriceSS = true;
				}

				// Default column widths as percent of the line: name, price, quantity, amount (28
				// + 23 + 22 + 25 = 98). With two or more quantity decimals and units printed, the
				// quantity column is widened to 37.
				int[] valueWidth = new int [ ] { 28, 23, 22, 25 };
				// For example, QtyNumber 3 with units printed gives widths 17 + 22 + 37 + 24 =
				// 100, which leaves room for values like "1.500kg". Without units the default
				// widths stay, even at high precision.
				if ( SysConfig.GetInstance ().G_BaseParamConfig.QtyNumber >= 2 )
				{
					if ( SysConfig.GetInstance ().G_PrintSettingConfig.IsPrintUnit )
					{
						valueWidth[ 0 ] = 17;
						valueWidth[ 1 ] = 22;
						valueWidth[ 2 ] = 37;
						valueWidth[ 3 ] = 24;
					}

				}

				// When SalesPrintQtyPrice is "1", the price and quantity columns swap contents.
				// The price slot shows the quantity and is titled 数量; the quantity slot shows
				// ShopPrice and is titled 单价. The headers and the detail rows must follow the same
				// rule.
				bool isValuePrintQty = true;
				if ( SysConfig.GetInstance().SysINIData.SalesPrintQtyPrice == "1")
				{
					isValuePrintQty = false;
				}
				{


					// Two header layouts follow. This branch is the original-price layout, with an
					// extra original-price title column. The else branch is the plain layout,
					// driven by valueWidth.
					if ( isPrintSrcPriceSS )
					{
						isSalesDiscount = true;
						if ( isPrintSrcPrice )//默认同一行；打印临时原价为不同一行
						{
							// With NoShowItemName "1" the name title is left out, so the first
							// header cell is the original-price title.
							if ( SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
							{
								tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLESRCPRICE" ] );
								tc.WidthPercent = 23;
								tc.TextAlign = 2;

								// OSDstr collects the printed column text alongside the receipt.
								OSDstr += "\t" + tc.Content + "\t";

								curTicket.Content.Add ( tc );
								YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
							}
							else
							{
								// Otherwise the name title and the original-price title each take
								// 16 percent.
								tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLENAME" ] );
								tc.WidthPercent = 16;
								tc.TextAlign = 0;

								OSDstr += "\t" + tc.Content + "\t";

								curTicket.Content.Add ( tc );
								YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

								tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLESRCPRICE" ] );
								tc.WidthPercent = 16;
								if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
								{
									tc.TextAlign = 0;
								}
								else
								{
									tc.TextAlign = 2;
								}

								OSDstr += "\t" + tc.Content + "\t";

								curTicket.Content.Add ( tc );
								// The header columns are sent without "\n" so they share one
								// printed row; only the amount column ends the line.
								tc.Content = "       " + tc.Content ;
								YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
							}
						}
						else
						{
							tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLENAME" ] );
							if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
							{
								tc.WidthPercent = 25;
							}
							else
							{
								tc.WidthPercent = 20;
							}
							tc.TextAlign = 0;

							OSDstr += "\t" + tc.Content + "\t";

							curTicket.Content.Add ( tc );
							YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
						}
						// The ITEMPRICE and ITEMAMT templates are read here only for their IsPrint
						// flags. The title text comes from TITLEPRICE and TITLEAMT.
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMPRICE" ] );
						int printPrice = tc.IsPrint;
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLEPRICE" ] );
						// When the item price column is switched off, its title is blanked but
						// keeps its width, so the columns still line up.
						if ( printPrice == 0 )
						{
							tc.Content = "  ";
						}

						// Widths in the original-price layout add up as follows. With
						// NoShowItemName "1": 23 + 23 + 29 + 25 = 100. Right-aligned with names:
						// 16 + 16 + 22 + 22 + 22 = 98. Left-aligned (DetailLeftPrint "1"): 16 + 16
						// + 20 + 20 + 20 = 92.
						if ( isPrintSrcPrice && SysConfig.GetInstance ().SysINIData.NoShowItemName == "1")
						{
							tc.WidthPercent = 23;
							tc.TextAlign = 2;
						}
						else if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
						{
							tc.WidthPercent = isPrintSrcPrice ? 20 : 25;
							tc.TextAlign = 0;
						}
						else
						{
							tc.WidthPercent = isPrintSrcPrice ? 22 : 20;
							tc.TextAlign = 2;
						}

						// Only the label changes when the columns are swapped. The cell keeps the
						// width and alignment of the price column.
						if ( !isValuePrintQty )
						{
							tc.Content = "数量";
						}
						curTicket.Content.Add ( tc );
						// The leading spaces are added after the element is queued, so only the
						// printed text carries them. No "\n" is sent, which keeps the title on the
						// same row.
						tc.Content = "       " + tc.Content ;
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLEQTY" ] );
						if ( isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
						{
							tc.WidthPercent = 29;
							tc.TextAlign = 2;
						}
						else if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
						{
							tc.WidthPercent = isPrintSrcPrice ? 20 : 25;
							tc.TextAlign = 0;
						}
						else
						{
							tc.WidthPercent = isPrintSrcPrice ? 22 : 29;
							tc.TextAlign = 2;
						}


						if ( !isValuePrintQty )
						{
							tc.Content = "单价";
						}
						curTicket.Content.Add ( tc );
						tc.Content = "       " + tc.Content ;
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMAMT" ] );
						int printAmt = tc.IsPrint;
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLEAMT" ] );
						if ( printAmt == 0 )
						{
							tc.Content = "  ";
						}
						if ( isPrintSrcPrice && SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
						{
							tc.WidthPercent = 25;
							tc.TextAlign = 2;
						}
						else if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
						{
							tc.WidthPercent = isPrintSrcPrice ? 20 : 25;
							tc.TextAlign = 0;
						}
						else
						{
							tc.WidthPercent = isPrintSrcPrice ? 22 : 31;
							tc.TextAlign = 2;
						}
						curTicket.Content.Add ( tc );
						// The amount title is the only header cell that ends with "\n", so it
						// closes the title row.
						tc.Content = "       " + tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
					}
					else
					{
						// In the plain layout the name title is left out when NoShowItemName is
						// "1". Otherwise the default widths are 28 + 23 + 22 + 25 = 98, or four
						// cells of 25 = 100 with DetailLeftPrint "1".
						if ( SysConfig.GetInstance().SysINIData.NoShowItemName != "1")
						{
							tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLENAME" ] );
							tc.TextAlign = 0;
							if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
							{
								tc.WidthPercent = 25;
							}
							else
							{
								tc.WidthPercent = valueWidth[ 0 ];
							}
							curTicket.Content.Add ( tc );
							// A null title is turned into "" before sending, so the printer gets
							// an empty cell rather than null.
							tc.Content = tc.Content ?? "";
							YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
						}

						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMPRICE" ] );
						int printPrice = tc.IsPrint;
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLEPRICE" ] );
						if ( printPrice == 0 )
						{
							tc.Content = "  ";
						}
						if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
						{
							tc.WidthPercent = 25;
							tc.TextAlign = 0;
						}
						else
						{
							tc.WidthPercent = valueWidth[ 1 ];
							tc.TextAlign = 2;
						}
						if ( !isValuePrintQty )
						{
							tc.Content = "数量";
						}
						curTicket.Content.Add ( tc );//排序3
						// This layout pads its title cells with a longer run of spaces than the
						// seven used in the original-price layout.
						tc.Content = "          " + tc.Content ;
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLEQTY" ] );
						if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
						{
							tc.WidthPercent = 25;
							tc.TextAlign = 0;
						}
						else
						{
							tc.WidthPercent = valueWidth[ 2 ];
							tc.TextAlign = 2;
						}
						if ( !isValuePrintQty )
						{
							tc.Content = "单价";
						}
						curTicket.Content.Add ( tc );//排序2
						tc.Content = "          " + tc.Content ;
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMAMT" ] );
						int printAmt = tc.IsPrint;
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TITLEAMT" ] );
						if ( printAmt == 0 )
						{
							tc.Content = "  ";
						}
						if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
						{
							tc.WidthPercent = 25;
							tc.TextAlign = 0;
						}
						else
						{
							tc.WidthPercent = valueWidth[ 3 ];
							tc.TextAlign = 2;
						}
						curTicket.Content.Add ( tc );//排序0
						tc.Content = "          " + tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
					}
				}
				#endregion


				// strAmtFormat is the standard "N" numeric format with PrintAmountFormat decimals.
				// With 2 it turns 1234.5 into "1,234.50" under a culture that groups with commas,
				// so printed amounts carry group separators.
				string strAmtFormat = string.Format ( "N{0}" ,SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);
				// lstSalesDetail starts as the full list. Inside the detail block it is replaced
				// by the filtered, ordered rows, and the UU total further down sums that filtered
				// list.
				List<SalesDetailMaster> lstSalesDetail = objCommon.lstSalesDetail;
				//销售量
				if ( objCommon.lstSalesDetail != null )
				{
					// iCount numbers only the rows that pass the filter, starting at 1. Set
					// children printed under a row take no number.
					int iCount = 0;
					string itemCodeBarCode;
					#region 明细

					// This Graphics object comes from the form and is used to measure item names
					// in the sales font.
					System.Drawing.Graphics g = this.CreateGraphics ( );
					// Only lines whose relatedType is empty or "M" (compared case-insensitively)
					// print as their own rows, ordered by LineNo. Set children are printed under
					// their parent further down.
					lstSalesDetail = objCommon.lstSalesDetail.FindAll ( p =>
					//添加 || p.relatedType.Equals("M") 在只有偏移的时候明细打印
						string.IsNullOrEmpty ( p.relatedType ) || string.Compare ( p.relatedType , "M" , true ) == 0 ).OrderBy ( p => p.LineNo ).ToList ( );
					foreach ( SalesDetailMaster objDetail in lstSalesDetail )
					{
						// Each row starts from the ITEMNAME template, which supplies the font and
						// style for the name line.
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMNAME" ] );
						itemCodeBarCode = "";
						// With SalesPrintFirstSelfNum "1", the item's own number replaces ItemCode
						// wherever the code is included in the name line.
						if ( SysConfig.GetInstance().SysINIData.SalesPrintFirstSelfNum == "1")//自编码优先打印
						{
							itemCodeBarCode = objDetail.SelfNum;
						}
						else
						{
							itemCodeBarCode = objDetail.ItemCode;

						}
						if ( SysConfig.GetInstance().SysINIData.ItemNameAfterPersonName == "1" )
						{
							// The sequence number is incremented once per line, because only one
							// branch of the conditional is evaluated. For example, with postfix
							// "." and codes on, this gives "1.CODE name".
							tc.Content = SysConfig.GetInstance ( ).G_PrintSettingConfig.PrintItemCode
								? string.Format ( "{0}{3}{1} {2}{4}" , ++iCount , itemCodeBarCode , objDetail.ItemName , SysConfig.GetInstance ( ).G_PrintSettingConfig.PrintSeqPostfix , "(" +objDetail.SalespersonName + ")")
								: string.Format ( "{0}{2}{1}{3}" , ++iCount , objDetail.ItemName , SysConfig.GetInstance ( ).G_PrintSettingConfig.PrintSeqPostfix ,"(" +objDetail.SalespersonName + ")");

						}
						else
						{
							// Without the salesperson suffix and with codes off, sequence 1 and
							// postfix "." print a line like "1.Milk".
							tc.Content = SysConfig.GetInstance ( ).G_PrintSettingConfig.PrintItemCode
								? string.Format ( "{0}{3}{1} {2}" , ++iCount , itemCodeBarCode , objDetail.ItemName , SysConfig.GetInstance ( ).G_PrintSettingConfig.PrintSeqPostfix )
								: string.Format ( "{0}{2}{1}" , ++iCount , objDetail.ItemName , SysConfig.GetInstance ( ).G_PrintSettingConfig.PrintSeqPostfix );
						}
						// item_name holds the numbered name before the optional suffixes are
						// appended. It is the text measured below.
						string item_name = tc.Content;
						// Each enabled option appends its value in parentheses, in this order:
						// specification, own number, SPU code, salesperson. For example, spec
						// "500ml" and own number "S1" give "1.Milk(500ml)(S1)". Empty values add
						// nothing.
						if ( PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SPECIFICATION" ] ).IsPrint == 1 )
						{
							if ( !string.IsNullOrEmpty ( objDetail.Specificateion ) )
								tc.Content = tc.Content + "(" + objDetail.Specificateion + ")";
						}
						if ( PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SELFNUM" ] ).IsPrint == 1 ) //单品选项打印自编码
						{
							if ( !string.IsNullOrEmpty ( objDetail.SelfNum ) )
								tc.Content = tc.Content + "(" + objDetail.SelfNum + ")";
						}
						if ( PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SPUCODE" ] ).IsPrint == 1 ) //单品选项打印uu商品编号
						{
							if ( !string.IsNullOrEmpty ( objDetail.spuCode ) )
								tc.Content = tc.Content + "(" + objDetail.spuCode + ")";
						}
						// When ItemNameAfterPersonName is "1" and ITEMSALESMAN is also on, the
						// salesperson name appears twice on the line.
						var itemSalesman = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMSALESMAN" ] ); //单品选项打印营销员
						if ( itemSalesman != null && itemSalesman.IsPrint == 1 )
						{
							if ( !string.IsNullOrEmpty ( objDetail.SalespersonName ) )
								tc.Content = tc.Content + "(" + objDetail.SalespersonName + ")";
						}
						// The free-item marker is not added again if the name already contains
						// "赠".
						if ( objDetail.IsFree == "1" && !tc.Content.Contains ( "赠" ) )
						{
								tc.Content = tc.Content + "-(赠)";
						}
						tc.FixedMode = 0;// index 0 是左边加M

						// The font is built from the configured font name and the template's font
						// size, so item_name is measured in the printer font.
						Font printFont = new Font ( SysConfig.GetInstance ( ).G_PrintSettingConfig.SalesFontType , tc.FontSize );
						float strSize = g.MeasureString ( item_name , printFont ).Width;
						// The name line spans the full width and ends with "\n", so the price,
						// quantity and amount cells start a new row.
						tc.WidthPercent = 100;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						// proName is put in front of the price cell. The plain layout uses a wider
						// run of spaces, and seven are used when the original-price cell already
						// fills the start of the row.
						string proName = "           ";
						if ( isPrintSrcPrice )
						{
							proName = "       ";
							if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
							{
								// The original-price cell shows RetailPrice in the amount format.
								// It is sent without "\n", so it opens the value row.
								tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMSRCPRICE" ] );
								tc.Content = DataParse.GetDecimal ( objDetail.RetailPrice ).ToString ( strAmtFormat );
								OSDstr += "\t" + tc.Content + "\t";
								tc.WidthPercent = 23;
								tc.TextAlign = 2;
								tc.IsLineHead = 1;
								tc.FixedMode = 0;
								curTicket.Content.Add ( tc );
								YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
							}
							else
							{
								tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMSRCPRICE" ] );
								tc.Content = DataParse.GetDecimal ( objDetail.RetailPrice ).ToString ( strAmtFormat );
								OSDstr += "\t" + tc.Content + "\t";
								tc.FixedMode = 0;
								curTicket.Content.Add ( tc );
								tc.TextAlign = 2;

								YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
							}
						}
						else
						{
							// With left-aligned details and no original price, a blank 25 percent
							// cell is sent first so the price lines up under its title.
							if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
							{
								tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMNAME" ] );
								tc.Content = " ";
								tc.WidthPercent = 25;
								tc.IsLineHead = 1;
								tc.FixedMode = 0;
								tc.TextAlign = 0;
								curTicket.Content.Add ( tc );
								YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
							}
						}

						// The price cell follows. It shows "--" for weighed goods under
						// WeightPrintType "1", and otherwise a price or a blank placeholder.
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMPRICE" ] );
						// With WeightPrintType "1", weighed items print "--" instead of a price.
						if ( objDetail.FlagType == MeasureFlagType.MeasureType && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
						{
							tc.Content = "--";
						}
						else
						{
							if ( tc.IsPrint == 1 )
							{
								// POS types AP, AS and AM print SalesPrice; all others print
								// ShopPrice.
								if ( objCommon != null && objCommon.objSalesH != null )
								{
									if ( objCommon.objSalesH.POSType == "AP" || objCommon.objSalesH.POSType == "AS" || objCommon.objSalesH.POSType == "AM" )
									{
										tc.Content = DataParse.GetDecimal ( objDetail.SalesPrice ).ToString ( strAmtFormat );
									}
									else
									{
										tc.Content = DataParse.GetDecimal ( objDetail.ShopPrice ).ToString ( strAmtFormat );
									}
								}
								else
								{
									tc.Content = DataParse.GetDecimal ( objDetail.ShopPrice ).ToString ( strAmtFormat );
								}
							}
							else
							{
								// IsPrint is forced to 1 so the blank placeholder still takes up
								// its column and the amounts stay aligned.
								tc.Content = "   ";
								tc.IsPrint = 1;
							}
						}

						// When the columns are swapped, the price slot is overwritten with the
						// quantity, formatted with QtyNumber decimals plus the unit when units are
						// printed. For example, 1.5 with QtyNumber 3 and unit "kg" prints
						// "1.500kg".
						if ( !isValuePrintQty )
						{
							if ( objDetail.FlagType == MeasureFlagType.MeasureType && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
							{
								tc.Content = "--" + ( SysConfig.GetInstance ( ).G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "" );
							}
							else
							{
								tc.Content = DataParse.GetDecimal ( objDetail.SalesQty ).ToString ( "N" + SysConfig.GetInstance ( ).G_BaseParamConfig.QtyNumber )
							+ ( SysConfig.GetInstance ( ).G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "" );
							}
						}

						if ( isPrintSrcPrice )
						{
							if ( SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
							{
								tc.WidthPercent = 23;
							}
							else
							{
								tc.WidthPercent = 24;
							}
						}
						// The price cell is left-aligned with FixedMode 0 in every layout and is
						// sent without "\n".
						tc.TextAlign = 0;
						tc.FixedMode = 0;
						curTicket.Content.Add ( tc );
						tc.Content = proName + tc.Content;
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						// The quantity cell mirrors the price cell. It shows "--", with the unit
						// when units are printed, for weighed goods under WeightPrintType "1", and
						// otherwise a formatted quantity.
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMQTY" ] );

						if ( objDetail.FlagType == MeasureFlagType.MeasureType && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
						{
							tc.Content = "--" + ( SysConfig.GetInstance ( ).G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "" );
						}
						else
						{
						    if(SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
						    {
                                // With PrintWeightFormatting "0", trailing zeros are dropped. For
                                // example, 1.500 prints 1.5, and 2.000 prints 2.
                                tc.Content = string.Format("{0:0.###}", objDetail.SalesQty) + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
						    }
						    else
						    {
                                // For example, with QtyNumber 2 a quantity of 3 prints "3.00". The
                                // "N" format also adds group separators to large quantities.
                                tc.Content = DataParse.GetDecimal(objDetail.SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber)
                                    + (SysConfig.GetInstance().G_PrintSettingConfig.IsPrintUnit ? objDetail.UnitName : "");
						    }
							
						}
						// When swapped, the quantity slot shows ShopPrice for every POS type. The
						// price slot, by contrast, uses SalesPrice for AP, AS and AM.
						if ( !isValuePrintQty )
						{
							if ( objDetail.FlagType == MeasureFlagType.MeasureType && SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
							{
								tc.Content = "--";
							}
							else
							{
								tc.Content = DataParse.GetDecimal ( objDetail.ShopPrice ).ToString ( strAmtFormat );
							}
						}
						if ( isPrintSrcPrice )
						{
							if ( SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
							{
								tc.WidthPercent = 31;
							}
							else
							{
								tc.WidthPercent = 27;
							}
							tc.TextAlign = 2;
						}
						// These two assignments come after the branch above, so the quantity cell
						// ends up 25 percent wide and left-aligned in every layout.
						tc.WidthPercent = 25;
						tc.TextAlign = 0;

						tc.FixedMode = 0;
						curTicket.Content.Add ( tc );
						if ( isPrintSrcPrice )
						{
							// The padding is added after queuing, so only the printed text carries
							// it: four spaces on each side with the original price, and a wider
							// pad otherwise.
							tc.Content = "    " + tc.Content + "    ";
						}
						else
						{
							// The wide padding is applied only when the original price is not
							// printed.
							tc.Content = "         " + tc.Content + "         ";//修改 如果 数量* 单价为4位小数，出现后面4位数很难看 该功能只在排骨等行业使用；故这样区分
						}
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMAMT" ] );
						// The amount cell shows ShopAmt. When ITEMAMT is switched off it shows a
						// blank placeholder with IsPrint forced to 1. This is the cell that ends
						// the value row with "\n".
						if ( tc.IsPrint == 1 )
						{
							tc.Content = DataParse.GetDecimal ( objDetail.ShopAmt ).ToString ( strAmtFormat );
						}
						else
						{
							tc.Content = "   ";
							tc.IsPrint = 1;
						}
						// The amount width is 23 or 25 in the original-price layout and 25 when
						// left-aligned. Otherwise it is 30 or 31, depending on isSalesDiscount.
						if ( isPrintSrcPrice )
						{
							if ( SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
							{
								tc.WidthPercent = 23;
							}
							else
							{
								tc.WidthPercent = 25;
							}
							tc.TextAlign = 2;

						}
						else if ( SysConfig.GetInstance ( ).SysINIData.DetailLeftPrint == "1" )
						{
							tc.WidthPercent = 25;
							tc.TextAlign = 0;

						}
						else
						{
							if ( isSalesDiscount )
								tc.WidthPercent = 30;
							else
								tc.WidthPercent = 31;
							tc.TextAlign = 2;
						}
						tc.FixedMode = 0;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
						// At most one remark line follows each row: the offer summary from Define5
						// when it has text, otherwise Define3.
						if ( !string.IsNullOrEmpty ( objDetail.Define5 ) )
						{
							string richSalesItem = objDetail.Define5 ?? "";
							string itemRichProOfferPer = string.Empty;
							// Define5 holds ';'-separated entries, and only the text after the
							// first ':' of each entry is kept. For example, "满减:5元;会员:9折" becomes
							// "5元,9折". An entry with no colon is kept whole. If nothing is
							// collected, the raw Define5 text is printed.
							foreach ( string strPro in richSalesItem.Trim ( ).Split ( ';' ) )
							{
								if ( !string.IsNullOrEmpty ( strPro ) )
								{
									string[] DScost = strPro.Split ( ':' );
									if ( DScost.Length >= 2 )
									{
										// Each kept piece adds a leading comma, and the commas are
										// trimmed later. For example, "a:5;b" collects ",5,b" and
										// prints "5,b".
										itemRichProOfferPer = itemRichProOfferPer + "," + DScost[ 1 ];
									}
									else
										itemRichProOfferPer = itemRichProOfferPer + "," + DScost[ 0 ];
								}
							}
							// If every piece was empty, as with ";;", the raw Define5 text is
							// printed instead.
							if ( string.IsNullOrEmpty ( itemRichProOfferPer ) )
							{
								itemRichProOfferPer = richSalesItem;
							}
							else
							{
								// Trim(',') removes commas from both ends, so only the separators
								// between pieces remain.
								itemRichProOfferPer = itemRichProOfferPer.Trim ( ',' );
							}
							tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "REMARK" ] );
							var itemName = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMNAME" ] );
							// The remark line borrows the item name's font size so it matches the
							// row above.
							tc.FontSize = itemName.FontSize;
							tc.Content = "  " + itemRichProOfferPer.Trim ( ',' );
							tc.FixedMode = 0;
							tc.IsPrint = 1;
							tc.WidthPercent = 100;
							curTicket.Content.Add ( tc );
							tc.Content = tc.Content + "\n";
							YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
						}
						else if ( !string.IsNullOrEmpty ( objDetail.Define3 ) )
						{
							// Define3 is printed as stored, indented by two spaces, using the
							// REMARK template's own font.
							tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "REMARK" ] );
							tc.Content = "  " + objDetail.Define3;
							tc.WidthPercent = 100;
							tc.FixedMode = 0;
							tc.IsPrint = 1;
							curTicket.Content.Add ( tc );
							tc.Content = tc.Content + "\n";
							YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						}

						// The per-item discount line needs DISCOUNTRATE switched on and a
						// ShopPrice that differs from RetailPrice. A shop price above retail gives
						// a rate over 100, and nothing prints.
						if ( PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "DISCOUNTRATE" ] ).IsPrint == 1
							&& objDetail.ShopPrice != objDetail.RetailPrice )
						{
							// The rate is shop price over retail price, as a percent. For example,
							// 8 / 10 × 100 = 80, which prints "80%". A zero retail price gives 0,
							// so no line is printed. Only rates strictly between 0 and 100 print.
							decimal discountRate = objDetail.RetailPrice == 0 ? 0 : objDetail.ShopPrice / objDetail.RetailPrice * 100;
							if ( discountRate > 0 && discountRate < 100 )
							{
								var disAmt = objDetail.SingleTTLDiscAmt;// 满减金额分摊、单品折扣金额
								// The rate is passed through DataParse.GetDecimal with 0 decimals.
								// The discount amount, the line's SingleTTLDiscAmt, is passed with
								// 2.
								string strDiscountRate = string.Format ( " 折扣率:{0}%" + " 折扣金额:{1}" , DataParse.GetDecimal ( discountRate , 0 ),
									DataParse.GetDecimal ( disAmt , 2 ));
								tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ITEMNAME" ] );
								tc.WidthPercent = 100;
								tc.Content = strDiscountRate;
								OSDstr += tc.Content;
								tc.FixedMode = 0;
								curTicket.Content.Add ( tc );
								// This element is sent without a trailing "\n".
								tc.Content = tc.Content ;
								YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
							}
						}
						// Set children print only when the GITEM template is on. In CCGWLS trade,
						// rows whose ItemType is not "G" go to LoadDicItemByDrive instead.
						var gitemPrintTemp = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "GITEM" ] );
						if ( gitemPrintTemp != null && gitemPrintTemp.IsPrint == 1 )
						{
							if ( objDetail.ItemType == "G" )
							{

								// In UU trade the children come from the order's own detail lines,
								// so no item lookup is made.
								if ( SysConfig.GetInstance ( ).TradeType == TradeTypeEnum.TradeUU )
								{
									string templQtyAmt = string.Format ( "N{0}" , SysConfig.GetInstance ( ).G_BaseParamConfig.QtyNumber );
									// In UU trade, set children are lines with the same
									// parentSpuId, relatedType "G", and mPid equal to this line's
									// id. If none are found, the line's own LstComboSales list is
									// used.
									var comobItems = objCommon.lstSalesDetail.FindAll ( p =>
										!string.IsNullOrEmpty ( p.parentSpuId ) && p.parentSpuId.Equals ( objDetail.parentSpuId )
											&& !string.IsNullOrEmpty ( p.relatedType ) && p.relatedType.Equals ( "G" )
											&& !string.IsNullOrEmpty ( p.mPid ) && p.mPid.Equals ( objDetail.id )
									);
									// The fallback to LstComboSales applies only when no matching
									// lines were found and that list has entries.
									if ( comobItems == null || comobItems.Count <= 0 )
									{
										if ( objDetail.LstComboSales != null && objDetail.LstComboSales.Count > 0 )
										{
											if ( comobItems == null )
											{
												comobItems = new List<SalesDetailMaster> ( );
											}
											comobItems = objDetail.LstComboSales;
										}
									}
									// List.FindAll never returns null, so comobItems is either the
									// matched lines, the fallback list or an empty list. An empty
									// list prints nothing.
									foreach ( SalesDetailMaster itemCom in comobItems )
									{
										// Each child prints as two cells. "  |_name " spans the
										// first three columns, and the quantity with its unit,
										// without trailing zeros, sits in the last. For example,
										// 2.000 with unit "pcs" prints "2pcs".
										string itemNameStr = string.Format ( "  |_{0} " , itemCom.ItemName );
										string itemQtyAmtStr = string.Format ( "{0}{1}" , string.Format ( "{0:0.###}" , itemCom.SalesQty ) , itemCom.UnitName );
										tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "REMARK" ] );
										tc.Content = itemNameStr;
										OSDstr += tc.Content;
										tc.IsPrint = 1;
										tc.TextAlign = 0;
										tc.FixedMode = 0;
										// The child name spans the first three columns (28 + 23 +
										// 22 = 73 by default), and its quantity uses the last
										// column.
										tc.WidthPercent = valueWidth[ 0 ] + valueWidth[ 1 ] + valueWidth[ 2 ];
										curTicket.Content.Add ( tc );
										tc.Content = tc.Content + "\n";
										YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

										// The quantity cell uses the SALESNO template only for its
										// style. Its text is replaced.
										tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SALESNO" ] );
										tc.Content = itemQtyAmtStr;
										OSDstr += tc.Content;
										tc.IsPrint = 1;
										tc.TextAlign = 2;
										tc.FixedMode = 0;
										tc.WidthPercent = valueWidth[ 3 ] ;
										curTicket.Content.Add ( tc );
										tc.Content = tc.Content + "\n";
										YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
									}
									continue;
								}
								else if ( SysConfig.GetInstance ( ).TradeType != TradeTypeEnum.TradeUU )//没有使用UU 打印组合条目
								{

									// Outside UU trade, the item master is loaded by ItemId to
									// tell multi-package items from ordinary sets.
									ItemMaster objItem = ItemBLL.getInstance ( ).GetModel ( objDetail.ItemId );

									// Multi-package items print their children only in CCGWLS
									// trade, through LoadDicItemByDrive. In other trades nothing
									// is printed under them.
									if ( objItem != null && objItem.IsMultiPackage == 1 )
									{
										// 多包装物单品打印子条目

										if ( SysConfig.GetInstance ( ).TradeType == TradeTypeEnum.TradeCCGWLS )
											LoadDicItemByDrive ( objCommon , ticketMapContent , curTicket , tc , valueWidth , objDetail );
									}
									else
									{
										string strQtyAmt = string.Format ( "N{0}" , SysConfig.GetInstance ( ).G_BaseParamConfig.QtyNumber );
										//打印组合条目

										List<ItemCommealMaster> itemCommeals = ItemCommealBLL.GetInstance ( ).ItemCommeal ( objDetail.ItemId );
										foreach ( ItemCommealMaster itemCom in itemCommeals )
										{
											string itemNameStr = string.Format ( "  |_{0} " , itemCom.ItemName );
											// A child quantity is the quantity per set times the
											// line quantity. For example, 2 per set × 3 sets
											// prints 6.
											string itemQtyAmtStr = string.Format ( "{0}{1}" , DataParse.GetDecimal ( itemCom.ItemQty * objDetail.SalesQty ).ToString ( strQtyAmt ) , itemCom.UnitName );
											tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "REMARK" ] );
											tc.Content = itemNameStr;
											tc.IsPrint = 1;
											tc.TextAlign = 0;
											tc.FixedMode = 0;
											// The 5 taken from the name width is added to the
											// quantity width, so the row still sums to the same
											// total.
											tc.WidthPercent = valueWidth[ 0 ] + valueWidth[ 1 ] + valueWidth[ 2 ] - 5;
											curTicket.Content.Add ( tc );
											tc.Content = tc.Content + "\n";
											YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

											tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SALESNO" ] );
											tc.Content = itemQtyAmtStr;
											tc.IsPrint = 1;
											tc.TextAlign = 2;
											tc.FixedMode = 0;
											// The name cell is 73 − 5 = 68 and this cell is 25 + 5
											// = 30 by default.
											tc.WidthPercent = valueWidth[ 3 ] + 5;
											curTicket.Content.Add ( tc );
											tc.Content = tc.Content + "\n";
											YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
										}

										// In CCGWLS trade an ordinary set also passes through
										// LoadDicItemByDrive after its components. It is given the
										// same curTicket, widths and detail line.
										if ( SysConfig.GetInstance ( ).TradeType == TradeTypeEnum.TradeCCGWLS )
											LoadDicItemByDrive ( objCommon , ticketMapContent , curTicket , tc , valueWidth , objDetail );
									}
								}
							}
							else
							{
								if ( SysConfig.GetInstance ( ).TradeType == TradeTypeEnum.TradeCCGWLS )//条件为堂吃外卖打印
									LoadDicItemByDrive ( objCommon , ticketMapContent , curTicket , tc , valueWidth , objDetail );

							}
						}
					}//for
					#endregion
				}

				// The SSPLIT2 separator closes the detail section. It is sent whether or not any
				// detail lines exist.
				tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SSPLIT2" ] );
				curTicket.Content.Add ( tc );
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");


				if ( objCommon.objSalesH != null )
				{
					PrintTemplateMaster ptmpm = ticketMapContent [ "TOTALTITLE" ];
					// This rewrites the shared template entry, so later users of TOTALTITLE also
					// see "小计".
					if ( ptmpm.Content.Contains ( "合计" ) )
					{
						ptmpm.Content = ptmpm.Content.Replace ( "合计" , "小计" );
					}
					tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ptmpm );
					// The total title takes 20 percent but ends with "\n", so the quantity and
					// amount totals print on the next row.
					tc.WidthPercent = 20;
					curTicket.Content.Add ( tc );
					tc.Content = tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

					int QtyWidth = 0;
					int AmtWidth = 0;
					if ( isPrintSrcPrice )
					{
						AmtWidth = 25;
					}
					else
					{
						AmtWidth = valueWidth[ 3 ];
					}

					// The quantity width is whatever the 20% title and the amount column leave.
					// For example, 100 − 25 − 20 = 55. Fonts larger than 9 switch to 35/35.
					QtyWidth = 100 - AmtWidth - 20;
					if ( tc.FontSize > 9 )
					{
						tc.WidthPercent = 30;
						AmtWidth = 35;
						QtyWidth = 35;
					}

					// The total quantity is sent without "\n", so it shares a row with the total
					// amount.
					tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TOTALQTY" ] );
					if ( SysConfig.GetInstance().SysINIData.PrintWeightFormatting == "0")
					{
                        tc.Content = string.Format("{0:0.###}", objCommon.objSalesH.SalesQty);
					}
					else
					{
                        tc.Content = DataParse.GetDecimal(objCommon.objSalesH.SalesQty).ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
					}
					
					tc.WidthPercent = QtyWidth;
					tc.TextAlign = 2;
					tc.FixedMode = 4;
					curTicket.Content.Add ( tc );
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

					tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TOTALAMT" ] );
					// Outside UU trade, the total sums every detail line, including the ones
					// filtered out of the item rows. In UU trade it sums only the printed rows.
					tc.Content = DataParse.GetDecimal ( objCommon.lstSalesDetail.Sum ( p => DataParse.GetDecimal ( p.ShopAmt ) ) ).ToString ( strAmtFormat );
					if ( SysConfig.GetInstance ( ).TradeType == TradeTypeEnum.TradeUU )
					{
						tc.Content = DataParse.GetDecimal ( lstSalesDetail.Sum ( p => DataParse.GetDecimal ( p.ShopAmt ) ) ).ToString ( strAmtFormat );
					}
					tc.WidthPercent = AmtWidth;
					tc.TextAlign = 2;
					tc.FixedMode = 4;
					curTicket.Content.Add ( tc );
					// Leading spaces pad the printed amount. Only the printed text carries them,
					// not the element added to curTicket.
					tc.Content = "          " + tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

					// Full-markdown and total discount are combined and printed as one negative
					// figure, padded to 8 characters.
					decimal TTLDiscount = objCommon.objSalesH.FullMarkdownAmt + objCommon.objSalesH.TTLDiscAmt;
					decimal InputDisCount, ChgDisCount;
					if ( TTLDiscount != 0.00M )
					{
						string disCount = string.Empty;
						// For example, a combined discount of 12.5 with two decimals gives
						// "-12.50", padded to "  -12.50" after the label.
						disCount = string.Format ( "优惠:{0}" , ( "-" + TTLDiscount.ToString ( strAmtFormat ) ).PadLeft ( 8 , ' ' ) );
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TOTALDISCOUNT" ] );
						tc.Content = disCount;
						tc.FixedMode = 4;
						tc.TextAlign = 2;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

					}


					tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TOTALDISCOUNT" ] );
					// The amount-due line prints whenever the header exists and uses the
					// TOTALDISCOUNT style. For example, 88 with two decimals prints "应付:   88.00".
					tc.Content = "应付:" + objCommon.objSalesH.SalesAmt.ToString ( strAmtFormat ).PadLeft ( 8 , ' ' );
					tc.FixedMode = 4;
					tc.TextAlign = 2;
					curTicket.Content.Add ( tc );
					tc.Content = tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");


					InputDisCount = 0M;
					// The rounding amount prints unsigned, and it is hidden when SalesPrintLingTou
					// is "1".
					InputDisCount = Math.Abs ( objCommon.objSalesH.RoundAmt ); //手工折
					if ( InputDisCount != 0.00M )
					{
						string disCount = string.Empty;
						if ( SysConfig.GetInstance ( ).SysINIData.SalesPrintLingTou != "1" )
						{ 
						// The rounding amount uses decimal's own ToString, not strAmtFormat, so it
						// keeps its stored scale, for example "0.30".
						disCount = string.Format ( "零头处理:{0}" , InputDisCount.ToString ( ).PadLeft ( 8 , ' ' ) );
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TOTALDISCOUNT" ] );
						tc.Content = disCount;
						tc.FixedMode = 4;
						tc.TextAlign = 2;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						}
					}

					// ChgDisCount adds the order's item-level and whole-order price-change
					// discounts. It prints unformatted, unpadded and left-aligned, and a zero sum
					// prints nothing.
					ChgDisCount = objCommon.objSalesH.SingleTTLDiscAmt + objCommon.objSalesH.FullOrderTTLDiscAmt; //改价优惠
					if ( ChgDisCount != 0 )
					{
						string disCount = string.Empty;
						disCount = string.Format ( "整单优惠:{0}" , ChgDisCount );
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "TOTALDISCOUNT" ] );
						tc.Content = disCount;
						tc.FixedMode = 4;
						tc.TextAlign = 0;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

					}


					tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "ZDDISCOUNTRATE" ] );
					if ( (tc.IsPrint == 1 )
						&& objCommon.objSalesH.SalesAmt != objCommon.objSalesH.RetailAmt )
					{
						// The whole-order rate is sales amount over retail amount. For example, 90
						// / 100 × 100 prints 90%. Only rates strictly between 0 and 100 print.
						decimal ZDdiscountRate = objCommon.objSalesH.RetailAmt == 0 ? 0 : objCommon.objSalesH.SalesAmt / objCommon.objSalesH.RetailAmt * 100;
						if ( ZDdiscountRate > 0 && ZDdiscountRate < 100 )
						{
							string str_dis = string.Format ( "整单折扣率:{0}%" , DataParse.GetDecimal ( ZDdiscountRate , 0 ) );
							tc.WidthPercent = 100;
							tc.Content = str_dis;
							tc.FixedMode = 0;
							curTicket.Content.Add ( tc );
							tc.Content = tc.Content + "\n";
							YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
						}
					}
					// The total original price prints only when it is not below the amount due.
					if ( objCommon.objSalesH.RetailAmt >= objCommon.objSalesH.SalesAmt )
					{
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SRCPRICETOTALAMT" ] );
						tc.Content = "总原价:" + objCommon.objSalesH.RetailAmt.ToString ( strAmtFormat );
						tc.TextAlign = 0;
						tc.FixedMode = 4;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
					}

					// The member block runs only when the order has a member code. It prints code,
					// name, grade and phone, then the optional address, balance, points and
					// points-redemption lines.
					if ( !string.IsNullOrEmpty ( objCommon.objSalesH.CustCode ) )
					{
						string hideCustCode = objCommon.objSalesH.CustCode;
						string custName = objCommon.objSalesH.CustName;
						bool isSameName = custName == hideCustCode;
						// CustCodePrint values "1" and "2" are handed to Utils.GetHideCustCode as
						// the masking type.
						string hideType = SysConfig.GetInstance ( ).G_BaseParamConfig.CustCodePrint;
						// Only mask types "1" and "2" change the member code; any other value
						// prints it unmasked.
						if ( hideType == "1" || hideType == "2" ) // 1,3开 2，4星
						{
							hideCustCode = Utils.GetHideCustCode ( objCommon.objSalesH.CustCode , hideType );
						}
						string custNameHideType = SysConfig.GetInstance ( ).G_BaseParamConfig.CustNamePrint;
						string custVaguePrint = SysConfig.GetInstance ( ).G_BaseParamConfig.CustVaguePrint;
						// CustNamePrint "1" masks the name with GetHideCustName, and "2" passes it
						// to GetHideCustPhone. Any other value prints the name as stored.
						if ( custNameHideType == "1" )
						{
							custName = Utils.GetHideCustName ( objCommon.objSalesH.CustName );
						}
						else if ( custNameHideType == "2" )
						{
							custName = Utils.GetHideCustPhone ( objCommon.objSalesH.CustName , custVaguePrint );
						}
						// The member code line replaces the CUSTOMERNO template text with a fixed
						// label and the masked code.
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "CUSTOMERNO" ] );
						tc.Content = "会员号:" + hideCustCode;
						tc.FixedMode = 4;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");


						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "CUSTNAME" ] );
						tc.Content = "会员名:" + custName;
							tc.FixedMode = 4;
							curTicket.Content.Add ( tc );
							tc.Content = tc.Content + "\n";
							YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "CUSTGRADENAME" ] );
						tc.Content = "会员级别:" + objCommon.objSalesH.CustGradeName;
						tc.FixedMode = 4;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						string hideCustPhone = objCommon.objSalesH.CustPhone;
						// The phone always passes through GetHideCustPhone with CustVaguePrint,
						// whatever the name setting is.
						hideCustPhone = Utils.GetHideCustPhone ( objCommon.objSalesH.CustPhone , custVaguePrint );
						
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "CUSTPHONE" ] );
						tc.Content = string.Format ( ticketMapContent [ "CUSTPHONE" ].Content , hideCustPhone );
						tc.FixedMode = 4;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						if ( !string.IsNullOrEmpty ( objCommon.objSalesH.CustAddr ) )
						{
							tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "CUSTADDRESS" ] );
							tc.Content = string.Format ( ticketMapContent [ "CUSTADDRESS" ].Content , objCommon.objSalesH.CustAddr );
							// The address is also appended to OSDstr, followed by CRLF.
							OSDstr += tc.Content + "\r\n";
							tc.FixedMode = 4;
							curTicket.Content.Add ( tc );
							tc.Content = tc.Content + "\n";
							YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
						}

						// Balance lines need a member id. When RechargeInfo is set, it is printed
						// as stored in their place.
						if ( !string.IsNullOrEmpty ( objCommon.objSalesH.CustId ) )
						{
							if ( string.IsNullOrEmpty ( objCommon.objSalesH.RechargeInfo ) )
							{
								// The balance lines print only when a stored-value payment
								// (ADPayCode, compared case-insensitively) is present. csye is the
								// total paid that way.
								if ( objCommon.lstSalesPay.Where ( p => string.Compare ( p.PayCode, SysConfig.ADPayCode,true) == 0 )
									.FirstOrDefault ( ) != null )
								{
									// csye sums PayAmt over all stored-value payments. For
									// example, two such payments of 20 and 10 give 30.
									decimal csye = objCommon.lstSalesPay.Where ( p => string.Compare ( p.PayCode , SysConfig.ADPayCode , true ) == 0 ).Sum ( p => p.PayAmt );

									string strAmt = "";
									if ( objCommon.objSalesH.SalesType == "R" )
									{
										// The remark is read with ?? "", so a null remark counts
										// as not being an exchange refund.
										if ( ( objCommon.objSalesH.Remark ?? "" ).Contains ( "换货退款" ) )
										{
											// The balance before the sale is the current balance
											// plus what was spent. For example, 50 + 30 = 80. A
											// return in SalesMode (but not an exchange refund)
											// instead prints the current balance as the
											// before-balance.
											strAmt = string.Format ( "消费前余额:{0}" , ( objCommon.objSalesH.CustBalance + csye ).ToString ( strAmtFormat ) );
										}
										else if ( SalesMode)
										{
											strAmt = string.Format ( "消费前余额:{0}" , ( objCommon.objSalesH.CustBalance ).ToString ( strAmtFormat ) );
										}
										else
										{
											strAmt = string.Format ( "消费前余额:{0}" , ( objCommon.objSalesH.CustBalance+csye).ToString ( strAmtFormat ) );
										}
									}
									else
									{
										// For sales and other non-return types, the before-balance
										// is CustBalance + csye and the after-balance is
										// CustBalance.
										strAmt = string.Format ( "消费前余额:{0}" , ( objCommon.objSalesH.CustBalance + csye ).ToString ( strAmtFormat ) );
									}


									tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "CUSTBALANCE" ] );
									tc.Content = strAmt;
									tc.TextAlign = 0;
									tc.FixedMode = 4;
									curTicket.Content.Add ( tc );
									tc.Content = tc.Content + "\n";
									YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");


									// For a return marked as an exchange refund, the after-balance
									// is CustBalance, matching a before-balance of CustBalance +
									// csye.
									tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "CUSTBALANCE" ] );
									if ( objCommon.objSalesH.SalesType == "R" )
									{
										if ( ( objCommon.objSalesH.Remark ?? "" ).Contains ( "换货退款" ) )
										{
											tc.Content = string.Format ( "消费后余额:{0}" , objCommon.objSalesH.CustBalance.ToString ( strAmtFormat ) );
										}
										else if ( SalesMode)
										{
											// This mirrors the before-balance branch: in SalesMode
											// a return's after-balance is the current balance
											// minus csye, and otherwise it is the current balance.
											tc.Content = string.Format ( "消费后余额:{0}" , ( objCommon.objSalesH.CustBalance -csye).ToString ( strAmtFormat ) );
										}
										else
										{
											tc.Content = string.Format ( "消费后余额:{0}" , ( objCommon.objSalesH.CustBalance).ToString ( strAmtFormat ) );
										}
									}
									else
									{
										tc.Content = "消费后余额:" + objCommon.objSalesH.CustBalance.ToString ( strAmtFormat );
									}
									if ( SysConfig.GetInstance ( ).SysINIData.SalesPrintShowBJZJ == "1" )
									{
										// The principal and bonus split is printed only with
										// SalesPrintShowBJZJ "1" and a Define1 that contains '@'.
										if ( !string.IsNullOrEmpty ( objCommon.objSalesH.Define1 ) && objCommon.objSalesH.Define1.Contains ( "@" ) )
										{
											// Define1 is read as "principal-bonus" with '@'
											// somewhere in it. For example, "@100-20" prints
											// principal 100 and bonus 20. The first character of
											// the principal part is dropped when that part
											// contains '@'.
											string[] define1Parts = objCommon.objSalesH.Define1.Split ( '-' );
											string strBj = define1Parts [ 0 ];
											// Both the principal part and the bonus part must be
											// non-empty. Otherwise the line prints without the
											// bracketed split.
											if ( define1Parts.Length >= 2 && !string.IsNullOrEmpty ( strBj ) && !string.IsNullOrEmpty ( define1Parts [ 1 ] ) )
											{
												if ( strBj.Contains ( "@" ) )
												{
													strBj = strBj.Substring ( 1 , strBj.Length - 1 );
												}
												tc.Content += "(本金:" + strBj + "赠金:" + define1Parts [ 1 ] + ")";
											}
										}
									}
									tc.TextAlign = 0;
									tc.FixedMode = 4;
									curTicket.Content.Add ( tc );
									tc.Content = tc.Content + "\n";
									YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
								}
							}
							else if ( !string.IsNullOrEmpty ( objCommon.objSalesH.RechargeInfo ) )
							{
								tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "CUSTBALANCE" ] );
								tc.Content = string.Format ( "{0}" , objCommon.objSalesH.RechargeInfo );
								tc.TextAlign = 0;
								tc.FixedMode = 4;
								// IsPrint is forced to 1, so the recharge text is marked for
								// printing regardless of the template.
								tc.IsPrint = 1;
								curTicket.Content.Add ( tc );
								tc.Content = tc.Content + "\n";
								YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
							}
						}

						if ( !string.IsNullOrEmpty ( objCommon.objSalesH.CustId ) )
						{
							tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "POINT" ] );
							// The POINT template takes two values: the points earned and the
							// running total. For example, 12 earned on top of 100 gives 12 and
							// 112.
							tc.Content = string.Format ( ticketMapContent [ "POINT" ].Content , objCommon.objSalesH.TTLPointValue , (objCommon.objSalesH.TTLPointValue + objCommon.objSalesH.BeforeTTLPoint));
							// The running points total is masked for every login except staff code
							// "1001" when IsHiddenCustPoint is set.
							if ( !SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint) //内置管理员
							{
								tc.Content = string.Format ( ticketMapContent [ "POINT" ].Content , objCommon.objSalesH.TTLPointValue , "*****"); 
							}
							tc.FixedMode = 4;
							curTicket.Content.Add ( tc );
							tc.Content = tc.Content + "\n";
							YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
						}
						// The points-redemption line sits inside the member block, so it needs a
						// member code as well as Define2.
						if(!string.IsNullOrEmpty(objCommon.objSalesH.Define2))
                        {
							 tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["REMARK"]);
							tc.Content = string.Format(ticketMapContent["REMARK"].Content,objCommon.objSalesH.Define2);
							// Define2 is formatted into the remark template and relabelled as a
							// points-redemption line. The text must contain a ':' or pointSplit[1]
							// throws.
							string []pointSplit= tc.Content.Split(':');
							// For example, remark text "备注:5" becomes "积分抵现:5". If the formatted
							// text has a second ':', everything after it is dropped.
							tc.Content =pointSplit[0].Replace("备注","积分抵现:")+pointSplit[1];
							tc.FixedMode = 4;
							curTicket.Content.Add(tc);
							tc.Content = tc.Content + "\n";
							YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
						}
					}

					// SALESTIME prints the order's own SalesTime, unlike CREATEDTIME above.
					tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SALESTIME" ] );
					tc.Content = string.Format ( ticketMapContent [ "SALESTIME" ].Content , objCommon.objSalesH.SalesTime );
					tc.FixedMode = 4;
					curTicket.Content.Add ( tc );
					tc.Content = tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");


					// SSPLIT3 closes the totals and member section. It is sent only when the
					// header exists.
					tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SSPLIT3" ] );
					curTicket.Content.Add ( tc );
					tc.Content = tc.Content + "\n";
					YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
				}


				// The payment section prints only when the payment list exists.
				if ( objCommon.lstSalesPay != null )
				{
					bool printMobileName = false;//移动支付方式名称打印客户显示名称
					// With MobileName on, a payment's Define1, when set, replaces its pay name.
					tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "MobileName" ] );
					if ( tc.IsPrint == 1 )
					{
						printMobileName = true;
					}
					string strPayName = string.Empty;
					// Only payments with ChangeFlag 0 print as payment lines. The change is
					// printed once from the header's ChangeAmt.
					var purePay = objCommon.lstSalesPay.FindAll ( p => p.ChangeFlag == 0 ).ToList ( );
					var payChange = objCommon.lstSalesPay.FindAll ( p => p.ChangeFlag == 1 ).ToList ( );
					// The lambda reassigns the method's tc for each payment, so after the loop tc
					// holds the last payment element.
					purePay.ForEach(objPay =>
					{
						tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
						// With the PAY template switched off, no payment line prints, including
						// the RB, card and YFK extras.
						if (tc.IsPrint== 1)
						{
							// The RB, GWK, SZ and YFK pay codes are compared case-insensitively.
							if (string.Compare(objPay.PayCode, "RB", true) == 0)
							{
								decimal showAmt = 0.00M;
								if (!string.IsNullOrEmpty(objPay.Define1))
								{
									showAmt = ConvertData.GetDecimalValue(objPay.Define1);
								}

								// For RB the printed amount is what was tendered: PayAmt +
								// ChangeAmt + Define1. For example, 80 + 20 + 0 prints 100.
								tc.Content = string.Format(ticketMapContent["PAY"].Content, objPay.PayName, (objPay.PayAmt + DataParse.GetDecimal(objCommon.objSalesH.ChangeAmt) + showAmt).ToString(strAmtFormat));
							}
							else
							{
								// The pay name is chosen in this order: Define1 with MobileName
								// on, then the card name taken from a "购物卡…支" remark, then
								// PayName.
								if (printMobileName && !string.IsNullOrEmpty(objPay.Define1))
								{
									strPayName = objPay.Define1;
								}
								else if (!string.IsNullOrEmpty(objPay.Remark) && objPay.Remark.Contains("购物卡") && objPay.Remark.Contains("支"))
								{
									//截取"卡"之后到"支"之前的文字作为支付名称
									string startSubstring = "卡";
									string endSubstring = "支";
									// The pay name is the text between the first "卡" and the next
									// "支" in the remark. For example, "购物卡A卡支付" gives "A".
									int startIndex = objPay.Remark.IndexOf(startSubstring);
									string startRemover = objPay.Remark.Substring(startIndex + startSubstring.Length);
									int endIndex = startRemover.IndexOf(endSubstring);
									strPayName = startRemover.Remove(endIndex);
								}
								else
								{
									strPayName = objPay.PayName;
								}
								if (string.Compare(objPay.PayCode, "GWK", true) == 0)
								{
									decimal ttlscRemainAmt1 = DataParse.GetDecimal(objCommon.ttlscRemainAmt);
									if (ttlscRemainAmt1 == 0)
									{
										// The card balance comes from the first non-zero source:
										// the order, then the payment line, then the system
										// config.
										ttlscRemainAmt1 = DataParse.GetDecimal(objPay.ttlscRemainAmt) == 0 ? DataParse.GetDecimal(SysConfig.GetInstance().ttlscRemainAmt) : DataParse.GetDecimal(objPay.ttlscRemainAmt);
									}
									// The card balance is appended with decimal's default
									// ToString, not strAmtFormat. The CRLF puts it on its own
									// line.
									tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.PayAmt.ToString(strAmtFormat)) + "\r\n购物卡总余额:" + ttlscRemainAmt1;
								}
								else if (string.Compare(objPay.PayCode, "SZ", true) == 0)
								{
									//取总赊账余额
									string szRemainAmt = string.Empty;
									string payInfo = objCommon.objSalesH.PayInfo;
									if (payInfo.Contains("总赊账:"))
									{
										// Takes the amount between ':' and ';' after the first '总'
										// in PayInfo. For example, "总赊账:120.00;" gives "120.00".
										string[] oldSalesItemStart = payInfo.Split('总');
										// Because PayInfo contains "总赊账:", splitting on '总' yields
										// at least two parts, so index 1 exists.
										if (oldSalesItemStart != null && oldSalesItemStart.Length > 0)
										{
											string oldSalesItem = oldSalesItemStart[1];
											int IndexStart = oldSalesItem.IndexOf(":");
											// IndexEnd is the distance from ':' to ';'. For
											// example, in "赊账:120.00;" the colon is at 2 and the
											// semicolon at 9, so IndexEnd is 7 and Substring(3, 6)
											// gives "120.00".
											int IndexEnd = oldSalesItem.IndexOf(";") - IndexStart;
											if (oldSalesItem.Length > IndexEnd)
											{
												szRemainAmt = oldSalesItem.Substring(IndexStart + 1, IndexEnd - 1);
											}
										}
									}
									string total = string.Empty;
									// With SalesNoShowSZAmt "1", only the amount paid on credit
									// prints, without the running total.
									if (SysConfig.GetInstance().SysINIData.SalesNoShowSZAmt == "1")
									{
										tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.PayAmt.ToString(strAmtFormat));
									}
									else
									{
										total = "总赊账:" + szRemainAmt;
										tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.PayAmt.ToString(strAmtFormat) + "(" + total + ")");
									}
								}
								else
								{
									tc.Content = string.Format(ticketMapContent["PAY"].Content, strPayName, objPay.PayAmt.ToString(strAmtFormat));
								}
							}
							// Payment lines are sent to the printer but not added to curTicket. In
							// this section only the YFK remark line and the change line are added.
							tc.FixedMode = 4;
							tc.Content = tc.Content + "\n";
							YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

							// A LklRemark that mentions the consumption-card balance prints as its
							// own line after the payment, in the PAY style.
							if ( ( objPay.LklRemark ?? "" ).Contains ( "消费机卡余额" ) )
							{
								tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "PAY" ] );
								tc.FixedMode = 4;
								tc.Content = objPay.LklRemark + "\n";
								YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
							}
                            // For YFK payments a non-empty LklRemark prints on its own line and,
                            // unlike the payment line itself, is added to curTicket.
                            if (string.Compare(objPay.PayCode, "YFK", true) == 0 && !string.IsNullOrEmpty(objPay.LklRemark))
                            {//云闪付 卡余额，返回
                                tc = PrintTpl.GetInstance().ConvertDB2Ticket(ticketMapContent["PAY"]);
                                tc.Content =objPay.LklRemark;
                                tc.FixedMode = 4;
                                curTicket.Content.Add(tc);
                                tc.Content = tc.Content + "\n";
                                YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
                            }
						}
					});
					// Change prints only when it is positive, and it is shown as its absolute
					// value.
					if ( objCommon.objSalesH.ChangeAmt != null && objCommon.objSalesH.ChangeAmt > 0 )
					{
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "CHANGE" ] );
						// The change line uses the CHANGE template with the header's ChangeAmt,
						// not the payment rows whose ChangeFlag is 1.
						tc.Content = string.Format ( ticketMapContent [ "CHANGE" ].Content , Math.Abs ( DataParse.GetDecimal ( objCommon.objSalesH.ChangeAmt ) ).ToString ( strAmtFormat ) );
						tc.FixedMode = 4;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
					}
				}

				if ( !string.IsNullOrEmpty ( objCommon.objSalesH.Remark ) )
				{
					// Voids with these two remarks print no remark line.
					if ( !( objCommon.objSalesH.SalesType == "V" && (objCommon.objSalesH.Remark == "现金方式充回储值卡" || objCommon.objSalesH.Remark == "现金方式对账-赊账退货") ) )
					{
						// Every other remark, for any sales type, goes through the REMARK template
						// as its {0} value.
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "REMARK" ] );
						tc.Content = string.Format ( ticketMapContent [ "REMARK" ].Content , objCommon.objSalesH.Remark );
						tc.FixedMode = 4;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
					}
				}

				//配送方式
				tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SALESMANNAME2" ] );
				// The delivery line is sent for every order. With no SalesmanName2, it prints the
				// label alone.
				tc.Content = string.Format ( "配运方式:{0}" , objCommon.objSalesH.SalesmanName2 );
				tc.FixedMode = 4;
				curTicket.Content.Add ( tc );
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");


				//身份证姓名和号码，暂时使用配送销售员字段存放
				if ( !string.IsNullOrEmpty ( objCommon.objSalesH.SalesmanCode2 ) )
				{
					// SalesmanCode2 holds the ID name and number separated by commas. At least
					// three parts are needed; part 0 is the name and part 2 is the number.
					string[] k = objCommon.objSalesH.SalesmanCode2.Split ( ',' );
					// Part 1 of the split, k[1], is not printed.
					if ( k != null && k.Count ( ) > 2 )
					{
						// The name and number each fill the {0} of their own template.
						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "IDENTITYNAME" ] );
						tc.Content = string.Format ( ticketMapContent [ "IDENTITYNAME" ].Content , k[ 0 ] );
						tc.FixedMode = 4;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

						tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "IDENTITYNUMBER" ] );
						tc.Content = string.Format ( ticketMapContent [ "IDENTITYNUMBER" ].Content , k[ 2 ] );
						tc.FixedMode = 4;
						curTicket.Content.Add ( tc );
						tc.Content = tc.Content + "\n";
						YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");
					}
				}

				tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "SALESBARCODE" ] );
				// The barcode element carries SalesNo in place of the template text.
				tc.Content = objCommon.objSalesH.SalesNo;
				tc.FixedMode = 4;
				curTicket.Content.Add(tc);
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

				tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "FOOTER" ] );
				// The ?? write goes to the shared entry after tc was built, so tc.Content may
				// still be null here. The null check below covers that case.
				ticketMapContent [ "FOOTER" ].Content = ticketMapContent [ "FOOTER" ].Content ?? "";
				string strFooter = tc.Content;
				if ( strFooter != null && !string.IsNullOrEmpty ( strFooter ) )
				{
					// The footer is split on CRLF and each line is wrapped by its byte count in
					// the default code page. In vending mode (PrintBLXP "1") a line over 42 bytes
					// is cut every 21 characters; otherwise a line over 28 bytes is cut every 14
					// characters. For example, 30 double-byte characters make 60 bytes: vending
					// mode prints 21 + 9 characters, and normal mode prints 14 + 14 + 2.
					string[] strs = strFooter.Replace ( "\r\n" , "@" ).Split ( '@' );
					string str_detail = string.Empty;
					if ( SysConfig.GetInstance ( ).SysINIData.PrintBLXP == "1" )//售货机模式按每行21个字折行
					{
						// Lines longer than 294 bytes, and lines of 42 bytes or fewer, fall
						// through to the last branch and print unwrapped.
						for ( int j = 0 ; j < strs.Length ; j++ )
						{
							// In vending mode, a 50-byte line of single-byte characters is 50
							// characters long and prints as 21 + 29.
							string sss = strs[ j ];
							// The byte count depends on Encoding.Default, which varies with the
							// runtime and the system settings, so where a footer line wraps can
							// differ between machines.
							int iLength = Encoding.Default.GetByteCount ( sss );
							if ( iLength > 42 && iLength <= 84 )
							{
								string footerRow1 = sss.Substring ( 0 , 21 );
								string footerRow2 = sss.Substring ( 21 , sss.Length - 21 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
							}
							else if ( iLength > 84 && iLength <= 126 )
							{
								string footerRow1 = sss.Substring ( 0 , 21 );
								string footerRow2 = sss.Substring ( 21 , 21 );
								string footerRow3 = sss.Substring ( 42 , sss.Length - 42 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
								str_detail += footerRow3 + "\r\n";
							}
							else if ( iLength > 126 && iLength <= 168 )
							{
								string footerRow1 = sss.Substring ( 0 , 21 );
								string footerRow2 = sss.Substring ( 21 , 21 );
								string footerRow3 = sss.Substring ( 42 , 21 );
								string footerRow4 = sss.Substring ( 63 , sss.Length - 63 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
								str_detail += footerRow3 + "\r\n";
								str_detail += footerRow4 + "\r\n";

							}
							else if ( iLength > 168 && iLength <= 210 )
							{
								string footerRow1 = sss.Substring ( 0 , 21 );
								string footerRow2 = sss.Substring ( 21 , 21 );
								string footerRow3 = sss.Substring ( 42 , 21 );
								string footerRow4 = sss.Substring ( 63 , 21 );
								string footerRow5 = sss.Substring ( 84 , sss.Length - 84 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
								str_detail += footerRow3 + "\r\n";
								str_detail += footerRow4 + "\r\n";
								str_detail += footerRow5 + "\r\n";
							}
							else if ( iLength > 210 && iLength <= 252 )
							{
								string footerRow1 = sss.Substring ( 0 , 21 );
								string footerRow2 = sss.Substring ( 21 , 21 );
								string footerRow3 = sss.Substring ( 42 , 21 );
								string footerRow4 = sss.Substring ( 63 , 21 );
								string footerRow5 = sss.Substring ( 84 , 21 );
								string footerRow6 = sss.Substring ( 105 , sss.Length - 105 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
								str_detail += footerRow3 + "\r\n";
								str_detail += footerRow4 + "\r\n";
								str_detail += footerRow5 + "\r\n";
								str_detail += footerRow6 + "\r\n";
							}
							else if ( iLength > 252 && iLength <= 294 )
							{
								string footerRow1 = sss.Substring ( 0 , 21 );
								string footerRow2 = sss.Substring ( 21 , 21 );
								string footerRow3 = sss.Substring ( 42 , 21 );
								string footerRow4 = sss.Substring ( 63 , 21 );
								string footerRow5 = sss.Substring ( 84 , 21 );
								string footerRow6 = sss.Substring ( 105 , 21 );
								string footerRow7 = sss.Substring ( 126 , sss.Length - 126 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
								str_detail += footerRow3 + "\r\n";
								str_detail += footerRow4 + "\r\n";
								str_detail += footerRow5 + "\r\n";
								str_detail += footerRow6 + "\r\n";
								str_detail += footerRow7 + "\r\n";
							}
							else
							{
								// Short lines and very long lines are copied as they are, each
								// ending with CRLF.
								str_detail = str_detail + sss + "\r\n";
							}
						}
					}
					else
					{
						// Lines longer than 168 bytes, and lines of 28 bytes or fewer, fall
						// through to the last branch and print unwrapped.
						for ( int j = 0 ; j < strs.Length ; j++ )
						{
							string sss = strs[ j ];
							int iLength = Encoding.Default.GetByteCount ( sss );
							if ( iLength > 28 && iLength <= 56 )
							{
								// Normal mode cuts at 14 characters. For example, a 40-byte line
								// of single-byte characters prints as 14 + 26.
								string footerRow1 = sss.Substring ( 0 , 14 );
								string footerRow2 = sss.Substring ( 14 , sss.Length - 14 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
							}
							else if ( iLength > 56 && iLength <= 84 )
							{
								string footerRow1 = sss.Substring ( 0 , 14 );
								string footerRow2 = sss.Substring ( 14 , 14 );
								string footerRow3 = sss.Substring ( 28 , sss.Length - 28 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
								str_detail += footerRow3 + "\r\n";
							}
							else if ( iLength > 84 && iLength <= 112 )
							{
								string footerRow1 = sss.Substring ( 0 , 14 );
								string footerRow2 = sss.Substring ( 14 , 14 );
								string footerRow3 = sss.Substring ( 28 , 14 );
								string footerRow4 = sss.Substring ( 42 , sss.Length - 42 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
								str_detail += footerRow3 + "\r\n";
								str_detail += footerRow4 + "\r\n";

							}
							else if ( iLength > 112 && iLength <= 140 )
							{
								string footerRow1 = sss.Substring ( 0 , 14 );
								string footerRow2 = sss.Substring ( 14 , 14 );
								string footerRow3 = sss.Substring ( 28 , 14 );
								string footerRow4 = sss.Substring ( 42 , 14 );
								string footerRow5 = sss.Substring ( 56 , sss.Length - 56 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
								str_detail += footerRow3 + "\r\n";
								str_detail += footerRow4 + "\r\n";
								str_detail += footerRow5 + "\r\n";
							}
							else if ( iLength > 140 && iLength <= 168 )
							{
								string footerRow1 = sss.Substring ( 0 , 14 );
								string footerRow2 = sss.Substring ( 14 , 14 );
								string footerRow3 = sss.Substring ( 28 , 14 );
								string footerRow4 = sss.Substring ( 42 , 14 );
								string footerRow5 = sss.Substring ( 56 , 14 );
								string footerRow6 = sss.Substring ( 70 , sss.Length - 70 );
								str_detail += footerRow1 + "\r\n";
								str_detail += footerRow2 + "\r\n";
								str_detail += footerRow3 + "\r\n";
								str_detail += footerRow4 + "\r\n";
								str_detail += footerRow5 + "\r\n";
								str_detail += footerRow6 + "\r\n";
							}
							else
							{
								str_detail = str_detail + sss + "\r\n";
							}
						}
					}
					if ( !string.IsNullOrEmpty ( str_detail ) )
					{
						if ( str_detail.Length >= 2 )
						{
							// Drops the CRLF that closes the last wrapped line, so the footer does
							// not end with a blank line before its own "\n".
							str_detail = str_detail.Substring ( 0 , str_detail.Length - 2 );
						}
						// The wrapped text replaces the footer element's template text.
						tc.Content = str_detail;
					}
				}
				// The footer element is added and sent even when the template has no footer text.
				// A null Content then sends just "\n", because concatenating null with a string
				// gives that string.
				tc.FixedMode = 3;
				curTicket.Content.Add ( tc );
				tc.Content = tc.Content + "\n";
				YKCommonPrintCmd.YKPrintLabelComData ( 1 , tc ,"1");

				tc = PrintTpl.GetInstance ( ).ConvertDB2Ticket ( ticketMapContent [ "BOTTOMLOGO" ] );
				// The bottom logo is sent as an image with kind 3. Like the top logo, it is not
				// added to curTicket.
				YKCommonPrintCmd.YKPrintLabelComData ( 3 , tc ,"1");
				var disTicket = new List<Ticket> ( );
				// Sent last, after the bottom logo, with no element; keep it after all content.
				YKCommonPrintCmd.YKPrintLabelComData ( 0 , null , "1");
			}
		}
	}
}
