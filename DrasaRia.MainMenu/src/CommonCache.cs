/*
 * Reloads the point-of-sale's in-memory caches, which live on the SysConfig, CommonParam and
 * APICommonData singletons, from the business-layer classes. RefreshParamCache is the entry point.
 * It branches on trade type, POS type and INI switches to choose which item, SPU, combo, table,
 * promotion, store, parameter, payment and template data to load. Along the way it calls
 * UpdateTPrice, RefreshItemImageCache, ElecPriceTag and RefreshLocalPay, and reaches the instance
 * methods DownYunPrintImage and GetNewAddItemPermmgr through the lazily created CommonCache
 * instance. Step order matters because later steps read values that earlier steps store, and up to
 * two worker threads may still be running when the refresh returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.Common;
using DrasaRia.SysManageUI;
using System.IO;
using System.Threading;
using DrasaRia.TLog;
using DrasaRia.API;
using Newtonsoft.Json;
using DrasaRia.CommonTool;
using DrasaRia.CustManage;
using DrasaRia.Device.Printer;
using DrasaRia.ResultModel;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 收银机销售标签Item实体
    /// </summary>
    public class SalesLabelItem
    {
        public string id { get; set; }
        public string ProductionDate { get; set; }
        /// <summary>
        /// Nullable, so a label entry can carry no validity-days value at all.
        /// </summary>
        public decimal? ValidityDays { get; set; }
        public string Component { get; set; }
        public string Grade { get; set; }
        public string PlusMaterial { get; set; }
    }
    public class CommonCache
    {
        /// <summary>
        /// Shared instance handed out by GetInstance; it is created on the first request and reused
        /// by every later call.
        /// </summary>
        private static CommonCache Instace = null;
        public static CommonCache GetInstance()
        {
            if (Instace == null)
            {
                Instace = new CommonCache();
            }
            return Instace;
        }

        /// <summary>
        /// Starts true, and GetNewAddItemPermmgr resets it to true at the end of each refresh
        /// before possibly lowering it.
        /// </summary>
        public bool IsNewAddItemPermmgr { get; set; } = true;
        
        /// <summary>
        /// 刷新管理微服务配置缓存
        /// </summary>
        public static void RefreshParamCache(string currentStaffCode)
        {
            // For this trade type UpdateBatchImageName runs before any item list is read, so the
            // lists loaded below are queried after it.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.hh)
            {
                ItemBLL.getInstance().UpdateBatchImageName();
            }

            //刷新商品缓存
            if ((SysConfig.POSType == "M"
                && SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1"
                && SysConfig.GetInstance().TradeType != TradeTypeEnum.hh)
                || SysConfig.GetInstance().SysINIData.OpenSearchDataPerformance == "1"
                || SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" || SysConfig.GetInstance().TradeType == TradeTypeEnum.cs
                || SysConfig.PosType == PosTypes.Appointment)
            {
                // The full item list is loaded, with HideCateIds passed as the argument, when any
                // one of the conditions above holds. Keyboard search on an "M" POS outside trade
                // type hh, the search-performance switch, the intel switch, trade type cs or an
                // Appointment POS type each qualify on its own.
                SysConfig.GetInstance().G_LstItemCache = ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds);

                if (SysConfig.POSType == "B")
                {
                    // The barcode subset keeps weighed items with MeasureFlag "Z" or "S" and an
                    // item code exactly five characters long. For example, "10023" with flag "Z"
                    // is kept, while "100234" is dropped. UpdateTPrice updates entries of this
                    // list, so it must be built first.
                    SysConfig.GetInstance().lstBarcodeItem = SysConfig.GetInstance().G_LstItemCache.Where(p => (p.MeasureFlag == "Z" || p.MeasureFlag == "S") && p.ItemCode.Length == 5).ToList();

                    UpdateTPrice();

                    // Only the first barcode item is checked for an empty category code, and a hit
                    // is just written to the business log.
                    if (SysConfig.GetInstance().lstBarcodeItem != null && SysConfig.GetInstance().lstBarcodeItem.Count > 0 && string.IsNullOrEmpty(SysConfig.GetInstance().lstBarcodeItem[0].CateCode))
                    {
                        TLog.Log.SaveLogByBusiness("缓存数据1处商品数据分类为空！");

                    }
                }
                // Multi-code entries are refreshed only inside this branch, so they stay as they
                // were whenever the item cache is not reloaded.
                SysConfig.GetInstance().G_LstMultiItemCache = ItemMultiCodeBLL.GetInstance().GetAllItemMultiCode();

                if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
                {
                    RefreshItemImageCache();
                }
            }
            // The table item list loads only for trade type xx, and only when CommonParam reports
            // the trade service as local.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.xx && CommonParam.GetInstance().TradeSVIsLocal)
            {
                SysConfig.GetInstance().lstTableItem = TableBLL.GetInstance().GetAllTableItemList();
            }
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.AutoMode) && SysConfig.GetInstance().SysINIData.AutoMode.Equals("2"))
            {
                // With AutoMode "2", whatever non-empty list G_LstItemCache holds at this point is
                // reused, which saves a second query. Only a null or empty cache triggers a fresh
                // GetAllList call.
                SysConfig.GetInstance().ItemAllList = (SysConfig.GetInstance().G_LstItemCache != null && SysConfig.GetInstance().G_LstItemCache.Count > 0) ? SysConfig.GetInstance().G_LstItemCache : ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds);
            }
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.hh)
            {
                // The SPU list, combo data and GuQing list are loaded only for trade type hh.
                SysConfig.GetInstance().G_LstSpuItemCache = ItemBLL.getInstance().GetAllSpuList();
                if (SysConfig.GetInstance().G_LstSpuItemCache != null && SysConfig.GetInstance().G_LstSpuItemCache.Count > 0)
                {
                    //过滤商品缓存默认spucode为999999999
                    SysConfig.GetInstance().G_LstSpuItemCache.RemoveAll(p => p.SpuCode.Equals("999999999"));
                }

                ///spu
                if (SysConfig.GetInstance().G_LstSpuItemCache != null && SysConfig.GetInstance().G_LstSpuItemCache.Count > 0)
                {
                    // The subset keeps SPU entries whose IsStock is not 1. When the SPU list is
                    // null or empty this line is skipped and the previous subset stays in place.
                    SysConfig.GetInstance().G_LstSpuItemCacheGuQing = SysConfig.GetInstance().G_LstSpuItemCache.Where(p => p.IsStock != 1).ToList();
                }

                // Entries whose ItemCode equals the same literal used to filter SpuCode above are
                // removed from this list as well.
                SysConfig.GetInstance().G_SpulstItems = CommonSales.GetItemsBySpuId("");
                if (SysConfig.GetInstance().G_SpulstItems != null && SysConfig.GetInstance().G_SpulstItems.Count > 0)
                {
                    //过滤商品缓存默认spucode为999999999
                    SysConfig.GetInstance().G_SpulstItems.RemoveAll(p => p.ItemCode.Equals("999999999"));

                }

                // Combo groups, combos and the GuQing list are reassigned together, so all three
                // reflect the same refresh.
                SysConfig.GetInstance().G_ComboGroup = ItemBLL.getInstance().GetItemComboGroupList();
                SysConfig.GetInstance().G_Combo = ItemBLL.getInstance().GetItemComboList();
                SysConfig.GetInstance().G_LstItemGuQing = ItemGuQingBLL.GetInstance().GetModelGuQingList(null, null);
            }

            //加载商品附加组
            if (SysConfig.GetInstance().G_StoreInfo.TradeType == "kc")
            {
                // This check reads G_StoreInfo before it is reloaded a few lines below, so the
                // decision uses the store record cached by an earlier refresh.
                SysConfig.GetInstance().ItemLstAdditionGroup = ItemBLL.getInstance().GetLstAdditionGroup("");
                SysConfig.GetInstance().ItemLstAddition = ItemBLL.getInstance().GetLstAddition("");
            }
            //加载小票商品数据
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.xx)
            {
                // Trade type xx gets its own full item list in XxMainItemList, which is
                // independent of G_LstItemCache.
                SysConfig.GetInstance().XxMainItemList = ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds);
            }

            //启用和非结束的特价活动
            SysConfig.GetInstance().PromHList = PromotionBLL.GetInstance().GetTodayAfterEFPromList();

            //加载门店运营参数的缓存
            SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            // One parameter master built from the INI data supplies most of the settings copied
            // below, so it must be loaded before them.
            CommonParamMaster pm = CommonParamBLL.GetInstance().GetModel(SysConfig.GetInstance().SysINIData);
            SysConfig.GetInstance().G_BaseParamConfig = pm.baseParamConfig;
            // True only when LinkagesConfig exists and custRechargeIsPBank equals "1" ignoring
            // case. A value of "0", another string or null gives false.
            APICommonData.GetInstance().isCustRechargeIsPBank = pm.LinkagesConfig != null ? string.Compare(pm.LinkagesConfig.custRechargeIsPBank, "1", true) == 0 : false;
            SysConfig.GetInstance().G_hardwareConfig = pm.hardwareConfig; //硬件设备参数
            // A null printer config leaves the previously cached print settings unchanged, instead
            // of clearing them.
            if (pm.printerConfig != null)
            {
                SysConfig.GetInstance().G_PrintSettingConfig = pm.printerConfig;//打印参数
            }

            ////显示模板对应的字段内容都需要独立变为可选项（显示标签的模板-不同机器不同，显示标签的模板+显示小票的模板）

            string strLabelTemplate = SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable; //标签模板
            // A non-empty INI tag template replaces the current one, and an empty value keeps the
            // current one. Any value outside T0, T1, T2 and T99 is then forced to T0; for example,
            // "T5" becomes "T0".
            string strTagTemplate = SysConfig.GetInstance().SysINIData.PrintDefaultTemplateTag;    //吊牌模板
            // 吊牌，默认 T0
            SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate = string.IsNullOrEmpty(strTagTemplate) ? SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate : strTagTemplate;
            if (SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate != "T0"
                && SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate != "T1"
                && SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate != "T2"
                && SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate != "T99")
            {
                SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate = "T0";
            }
            // 标签，默认 L0
            SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate = string.IsNullOrEmpty(strLabelTemplate) ? SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate : strLabelTemplate;
            // The label template follows the same pattern with L0 as the fallback. For example,
            // "L99_2" is kept, while "L1" becomes "L0".
            if (SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L0"
                && SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L99"
                && SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L99_1"
                && SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L99_2"
                && SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L99_3"
                 && SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate != "L99_4")
            {
                SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate = "L0";
            }
            // 加载各种模板
            PTemplateManager.GetInstance().InitTemplate(new string[] { "S0", "H0", "C0", "E0",
        SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate, SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate ,
        "B0",
        string.IsNullOrEmpty(SysConfig.GetInstance().G_LabelConfig.CurSelectPreLabel) ? (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel) ? "L100" : SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel): SysConfig.GetInstance().G_LabelConfig.CurSelectPreLabel,
        "M0", "M100"
            });

            // The login staff record is reloaded from the code passed in by the caller, after the
            // templates have been initialised.
            SysConfig.GetInstance().G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode(currentStaffCode);

            // Only non-"B" POS types load member, payment, printing, deposit and linkage settings.
            // A "B" POS skips all of them but still gets the store, template and local-pay steps.
            if (SysConfig.POSType != "B")
            {
                CommonParam.GetInstance().LstCommeal = ItemBLL.getInstance().GetLstCommeal("");
                SysConfig.GetInstance().G_CustPointConfig = pm.custPointConfig;//会员参数
                CommonParam.GetInstance().G_CustomerSetting = pm.CustomerSetting;
                SysConfig.GetInstance().G_AdvanceSetting = pm.AdvanceSettings;
                SysConfig.GetInstance().G_CustCodeSelfNumConfig = pm.custCodeSelfNumConfig;//会员自编号码规则
                SysConfig.GetInstance().G_CustCatePointRules = SysConfig.GetInstance().GetCustCatePointRules(); //分类积分规则
                // The three verification switches compare case-insensitively against "1", so a
                // missing value turns the check off.
                SysConfig.GetInstance().custCheckPay = string.Compare(pm.custCheckPay, "1", true) == 0; //验证码验证开启
                SysConfig.GetInstance().custChkOpenIdPay = string.Compare(pm.custChkOpenIdPay, "1", true) == 0;//当天token消费验证开启
                SysConfig.GetInstance().custChkABXFJPay = string.Compare(pm.custChkABXFJPay, "1", true) == 0; //按比例消费验证开启
                SysConfig.GetInstance().doRPriceRate = pm.doRPriceRate;
                SysConfig.GetInstance().openPurStsUnit = pm.openPurStsUnit;//是否开启采购计量单位1开启，0未开启
                SysConfig.GetInstance().openStockPurVendor = pm.openStockPurVendor;//是否开启调拨单的供应商1开启，0未开启

                // The receipt printers and front-desk print templates are reloaded here. The store
                // account is then read by G_StoreInfo.Id, which was refreshed above.
                SysConfig.GetInstance().StorePrinterList = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().GetModelListByAll();//加载销售小票模版
                SysConfig.GetInstance().FrontPrintsettingList = PrintTemplateBLL.GetInstance().GetStoreFrontPrintList();//加载前台打印模版
                SysConfig.GetInstance().G_StoreAccount = StoreAccountBLL.GetInstance().GetModelById(SysConfig.GetInstance().G_StoreInfo.Id);
                SysConfig.GetInstance().custForegift = pm.custForegift;//开启会员寄存
                SysConfig.GetInstance().CustOpenSalesCash = pm.CustOpenSalesCash;//开启代金券
                SysConfig.GetInstance().bkDefaultPrice = pm.bkDefaultPrice;//会员修改价格
                SysConfig.GetInstance().openYFKCust = pm.bYFKCust;//开启预付费
                SysConfig.GetInstance().YJItem = pm.yJItems;//压金商品
                SysConfig.GetInstance().DBItem = pm.dBItems;//担保商品
                SysConfig.GetInstance().BaseDBOnOff = pm.baseDBOnOff;//是否开启担保开关
                SysConfig.GetInstance().BaseShareNo = pm.baseShareNo;//是否开启冷餐流水单
                SysConfig.GetInstance().BaseShareNoParam = pm.baseShareNoParam;//冷餐流水单的参数
                SysConfig.GetInstance().BaseMealNoCheckRule = pm.baseMealNoCheckRule;//是否开启检查餐位规则
                SysConfig.GetInstance().iSRepOrder = pm.iSRepOrder;//（1:门店 2:总店 3:省公司 4:总公司 ）366订单追踪，只有前台生产，堂食，外卖有订单编号，先做总部不需要补单的加载 业务总部
                SysConfig.GetInstance().SendDownMealNo = pm.baseSendDownMealNo; //开启服务员开启下单时“自动取餐位号”
                // Store extension data is refreshed after the store record and the parameter
                // fields above are in place.
                SysConfig.GetInstance().RefreshStoreDicItem(); //门店扩展数据缓存
                // A null screen-ad config keeps the previous one, whereas LinkagesConfig on the
                // next line is assigned even when it is null.
                if (pm.screenAdsTunOffConfig != null)
                {
                    SysConfig.GetInstance().G_ScreenAdsTunOffConfig = pm.screenAdsTunOffConfig; //副屏广告配置
                }
                SysConfig.GetInstance().G_LinkagesConfig = pm.LinkagesConfig; // 联动设置



                //加载购物时可以选择的支付方式
                SysConfig.GetInstance().G_LstPayment = PaymentBLL.GetInstance().GetModelListEnable(new string[] { "IsHidden=0" });//获取开启状态的支付方式集合
                // Head-office authority is loaded after the payment list and the store record are
                // in place.
                SysConfig.GetInstance().GetAuthorityOfHeadOffice();

                //充值设置的充值比例
                SysConfig.GetInstance().CustRecRate = pm.CustRecRate;
                APICommonData.GetInstance().isCustRechargeIsPBank = pm.LinkagesConfig != null ? string.Compare(pm.LinkagesConfig.custRechargeIsPBank, "1", true) == 0 : false;

                // Only stores with a ParentId start getZongPay. It runs on a new thread that is
                // not marked as a background thread and is not waited on, so the refresh continues
                // at once.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                {
                    Thread thread = new Thread(new ThreadStart(PayConfiguration.getZongPay));
                    thread.Start();
                }
                // The JSON round trip converts each payment into a new CommonParamPaymentMaster,
                // matching properties by name.
                string jsonData = JsonConvert.SerializeObject(SysConfig.GetInstance().G_LstPayment);
                CommonParam.GetInstance().CommonPayList = JsonConvert.DeserializeObject<List<CommonParamPaymentMaster>>(jsonData);

                // Electronic price-tag export runs only when the INI switch equals "1".
                if (SysConfig.GetInstance().SysINIData.ElecPriceTag == "1")
                {
                    ElecPriceTag();
                }
                
                //加载收银端云打印开关
                CommonCache.GetInstance().DownYunPrintImage();
            }                
            //加载本地支付
            RefreshLocalPay();
            //商品变更自动下发条码秤
            AutoDownScale.GetInstance().AutoDownLoad();
            // Runs last because it reads the store record reloaded above.
            CommonCache.GetInstance().GetNewAddItemPermmgr();
        }

        /// <summary>
        /// Copies promotion price tiers onto the cached barcode items and then refreshes T prices.
        /// The rows come from the promotion table for the current store id.
        /// </summary>
        private static void UpdateTPrice()
        {
            //加载档位
            DataTable dt = PromItemBLL.GetInstance().GetPromItemByMeasureTagList(SysConfig.GetInstance().G_StoreInfo.Id);
            // A null table gives zero iterations because the null check sits in the loop
            // condition.
            for (int i = 0; dt != null && i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                if (row["ItemCode"] != DBNull.Value)
                {

                    string strItemCode = row["ItemCode"].ToString();
                    // Item codes match ignoring case, so the row code "ab123" updates the item
                    // "AB123". Only the first matching item is updated, and a later row for the
                    // same code overwrites the values from an earlier one.
                    ItemMaster fm = SysConfig.GetInstance().lstBarcodeItem.FirstOrDefault(p => string.Compare(p.ItemCode, strItemCode, true) == 0);
                    if (fm != null)
                    {
                        if (row["ItemValue"] != DBNull.Value)
                        {
                            string ItemValue = row["ItemValue"].ToString();
                            // A DBNull ItemValue skips this assignment and leaves the item's
                            // existing PromDiscPrice in place.
                            fm.PromDiscPrice = ConvertData.GetDecimalValue(ItemValue);
                        }
                        if (row["PromStartDate"] != DBNull.Value)
                        {
                            string PromStartDate = row["PromStartDate"].ToString();
                            if (!string.IsNullOrEmpty(PromStartDate))
                            {
                                // Only the date part is kept, in yyyy-MM-dd form; the end date
                                // below is handled the same way.
                                fm.PromStartDate = ConvertData.GetDateTime(PromStartDate).Value.ToString("yyyy-MM-dd");
                            }
                        }
                        if (row["PromEndDate"] != DBNull.Value)
                        {
                            string PromEndDate = row["PromEndDate"].ToString();
                            if (!string.IsNullOrEmpty(PromEndDate))
                            {
                                fm.PromEndDate = ConvertData.GetDateTime(PromEndDate).Value.ToString("yyyy-MM-dd");
                            }
                        }
                    }
                }
            }

            // Called even when no rows matched, so the T prices are always recalculated from the
            // current promotion data.
            CommonUitls.RefreshAiTPriceByProm();//刷新T价
        }
        /// <summary>
        /// 刷新收银商品图片缓存
        /// </summary>
        public static void RefreshItemImageCache()
        {
            // Every failure in this method is caught and logged, so a refresh never stops here.
            try
            {
                //UpdateBatchImageName
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.hh)
                {
                    ItemBLL.getInstance().UpdateBatchImageName();
                }

                // This list is queried separately from G_LstItemCache, and the image-name changes
                // below affect only these in-memory objects.
                List<ItemMaster> itemMenuList = ItemBLL.getInstance().GetModelList(null, null);
                if (itemMenuList == null || itemMenuList.Count <= 0)
                {
                    return;
                }

                foreach (ItemMaster item in itemMenuList)
                {
                    // An empty ImageName is taken from the text after the last '/' of ImagePath;
                    // for example, "img/a/123.png" gives "123.png". A path whose only slash is the
                    // first character, such as "/x.png", has LastIndexOf 0 and is copied whole.
                    if (!string.IsNullOrEmpty(item.ImagePath) && string.IsNullOrEmpty(item.ImageName))
                    {
                        if (item.ImagePath.Contains('/') && item.ImagePath.LastIndexOf('/') > 0)
                        {
                            item.ImageName = item.ImagePath.Substring(item.ImagePath.LastIndexOf('/') + 1);
                        }
                        else
                        {
                            item.ImageName = item.ImagePath;
                        }
                    }
                }
                // Items still lacking an image name cannot match any file and are dropped from the
                // list.
                List<ItemMaster> itemFilterList = itemMenuList.FindAll(p => !string.IsNullOrEmpty(p.ImageName));
                if (itemFilterList == null || itemFilterList.Count <= 0)
                {
                    return;
                }
                itemMenuList = itemFilterList;


                // The image list is created once and only appended to here, so images cached by
                // earlier refreshes persist.
                if (SysConfig.GetInstance().ItemImageList == null)
                {
                    SysConfig.GetInstance().ItemImageList = new List<ItemImage>();
                }
                string itemImagesPath = Utils.GetItemImagePath();
                // When the folder is missing, nothing is loaded and ImageLoadComplete keeps its
                // previous value.
                if (Directory.Exists(itemImagesPath))
                {
                    string[] itemImages = Directory.GetFiles(itemImagesPath);
                    if (itemImages == null)
                    {
                        return;
                    }

                    // Extensions are compared after ToLower, so ".PNG" and ".png" both qualify.
                    itemImages = itemImages.Where(s => s.ToLower().EndsWith(".jpg")
                        || s.ToLower().EndsWith(".bmp")
                        || s.ToLower().EndsWith(".jpeg")
                        || s.ToLower().EndsWith(".gif")
                        || s.ToLower().EndsWith(".png"))
                        .ToArray();

                    // No image files counts as finished loading.
                    if (itemImages == null || itemImages.Length == 0)
                    {
                        SysConfig.GetInstance().ImageLoadComplete = true;
                        return;
                    }

                    // The flag stays false while files are read and returns to true after the
                    // loop.
                    SysConfig.GetInstance().ImageLoadComplete = false;
                    foreach (string image in itemImages)
                    {
                        if (File.Exists(image))
                        {
                            try
                            {
                                string strImageName = string.Empty;
                                string strItemCode = string.Empty;
                                // The folder path and all backslashes are removed to get the bare
                                // file name. For example, a folder "C:\img" and a file
                                // "C:\img\123.png" give "123.png".
                                strImageName = image.Replace(itemImagesPath, "").Replace("\\", "");
                                //判断缓存中是否存在该图片信息
                                if (SysConfig.GetInstance().ItemImageList.Count > 0)
                                {
                                    // A file name already stored as an ItemId is skipped, which
                                    // keeps repeated refreshes from adding duplicates.
                                    var imagelist = SysConfig.GetInstance().ItemImageList.Where(p => p.ItemId == strImageName).ToList();
                                    if (imagelist != null && imagelist.Count > 0)
                                    {
                                        continue;
                                    }
                                }
                                if (itemMenuList != null && itemMenuList.Count > 0)
                                {
                                    // The file name must equal an item's ImageName exactly,
                                    // including case, and only the first such item is used.
                                    var item = itemMenuList.FirstOrDefault(p => p.ImageName == strImageName);
                                    if (item != null)
                                        strItemCode = item.ItemCode ?? "";
                                }
                                // Files that match no item are not cached.
                                if (!string.IsNullOrEmpty(strItemCode))
                                {
                                    SysConfig.GetInstance().ItemImageList.Add(new ItemImage()
                                    {
                                        ItemId = strImageName,
                                        ItemCode = strItemCode,
                                        Imgbyte = CommonImage.ImgageToByte(image)
                                    });
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one file is logged and the loop moves on to the
                                // next file.
                                TLog.Log.SaveLogByError(string.Format("运行后图片加载image is error:{0},{1}", image, ex.Message));
                            }
                        }

                    }
                    SysConfig.GetInstance().ImageLoadComplete = true;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("运行下载数据更新商品缓存图片列表:" + ex.Message);
            }
        }
        /// <summary>
        /// 电子标价签功能
        /// </summary>
        public static void ElecPriceTag()
        {

            List<ItemMaster> itemMenuList = new List<ItemMaster>();
            // A non-null cache is used even when it is empty. Only a null cache causes a fresh
            // query, which runs without the hidden-category argument.
            if (SysConfig.GetInstance().G_LstItemCache == null)
            {
                itemMenuList = ItemBLL.getInstance().GetAllList();
            }
            else
            {
                itemMenuList = SysConfig.GetInstance().G_LstItemCache;
            }

            if (itemMenuList == null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();

            foreach (ItemMaster item in itemMenuList)
            {
                // One comma-separated line per item: name, code, unit, specification, retail price
                // and VIP price 1, then two empty fields, then measure flag and place of origin,
                // plus a trailing comma.
                sb.AppendLine(string.Format("{0},{1},{2},{3},{4},{5},,,{6},{7},", item.ItemName, item.ItemCode, item.UnitName, item.Specification, item.RetailPrice, item.VipPrice1, item.MeasureFlag, item.PlaceOrigin));
            }

            if (sb != null)
            {
                // Trim removes the final line break. An empty item list writes an empty string to
                // the electronic price-tag log.
                Log.SaveLogByElecPriceTag(sb.ToString().Trim());
            }
        }

        /// <summary>
        /// Overrides the default pay codes with values from the LocalPay INI setting. This happens
        /// only when a payment list is cached and the setting starts with "1".
        /// </summary>
        public static void RefreshLocalPay()
        {
            if (SysConfig.GetInstance().G_LstPayment != null && SysConfig.GetInstance().G_LstPayment.Count > 0)
            {
                string strLocalPay = SysConfig.GetInstance().SysINIData.LocalPay;
                if (!string.IsNullOrEmpty(strLocalPay) && strLocalPay.StartsWith("1") && strLocalPay.Contains(":"))
                {
                    // For example, "1:01:02" splits into three parts, giving DefaultPayCode "01"
                    // and DefaultYdPayCode "02". "1:01" has only two parts and changes nothing,
                    // and parts after the third are ignored.
                    string[] tmp = strLocalPay.Split(':');
                    if (tmp != null && tmp.Count() > 2)
                    {
                        SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode = tmp[1];
                        SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode = tmp[2];
                    }
                }
            }


        }

        /// <summary>
        /// The result is recomputed from scratch on each call, so it never depends on the value
        /// left by an earlier refresh.
        /// </summary>
        public void GetNewAddItemPermmgr()
        {
            IsNewAddItemPermmgr = true;
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                // Only stores flagged includeMainStore consult the substore permission list with
                // the code "2510". All other stores keep true.
                IsNewAddItemPermmgr = JsonFile<bool>.IsSubstorePermmgr("2510", SysConfig.GetInstance().SubstorePermmgrList);
            }
        }

        //收银端 云打印下载图片
        public void DownYunPrintImage()
        {
            //判断云版还是微像版
            if (!SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                // Logos are downloaded only when the store record has yunVersionData set.
                return;
            }
            // The flags are computed on the calling thread before the worker starts, and a null
            // logo value counts as absent.
            bool flagTLogo = !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.SalesTicketLogo ?? "");
            bool flagBLogo = !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.SalesTicketFooterLogo ?? "");
            if (flagTLogo || flagBLogo)
            {
                // Both logos are downloaded on one worker thread, so the refresh does not wait for
                // them.
                Thread thread = new Thread(() =>
                {
                    if (flagTLogo)
                    {
                        string TFile = ImageUploading.DownYunPrintImage(SysConfig.GetInstance().G_BaseParamConfig.SalesTicketLogo, "TOPLOGO");
                        if (!string.IsNullOrEmpty(TFile) && File.Exists(TFile))
                        {
                            try
                            {
                                // A copy named with the "SHOW" suffix is made. Any old copy is
                                // deleted first because File.Copy without overwrite fails when the
                                // target exists.
                                string newFile = TFile + "SHOW";
                                if (File.Exists(newFile))
                                {
                                    File.Delete(newFile);
                                }
                                File.Copy(TFile, newFile);
                            }
                            catch { }
                            // Copy errors are swallowed, so the flag is set as long as the
                            // downloaded file exists, even if the copy failed.
                            CommonParam.GetInstance().TicketLogo = true;
                        }
                    }
                    if (flagBLogo)
                    {
                        string BFile = ImageUploading.DownYunPrintImage(SysConfig.GetInstance().G_BaseParamConfig.SalesTicketFooterLogo, "BOTTOMLOGO");
                        if (!string.IsNullOrEmpty(BFile) && File.Exists(BFile))
                        {
                            try
                            {
                                string newFile = BFile + "SHOW";
                                if (File.Exists(newFile))
                                {
                                    File.Delete(newFile);
                                }
                                File.Copy(BFile, newFile);
                            }
                            catch { }
                            // Mirrors the top-logo step: the footer flag is set once the
                            // downloaded file exists, whatever happened to the copy.
                            CommonParam.GetInstance().TicketFooterLogo = true;
                        }

                    }

                })
                {
                    // As a background thread, it does not keep the process alive if the
                    // application exits while it is still downloading.
                    IsBackground = true
                };
                thread.Start();
            }
        }
    }
}
