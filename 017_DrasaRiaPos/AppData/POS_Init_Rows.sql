-- Rows a fresh install needs before anyone can log in: one standalone store (no cloud system
-- code, so the login takes the local path; version standard, which the main screen gives its back
-- office) and one administrator, code 1001, password 123456 (stored as CommonAPI.MD5ToString gives
-- it), holding the rights codes 01-61 (but 36, a prohibition) that StaffDAL and the login read from CashierCommission.
INSERT INTO POS_Store (Id, StoreCode, StoreName, TradeType, StoreType, StoreVersionType, StoreSysCode, ExpiretionTime, isCheckPos, ParentId, Disabled, IsDelete, IsUpload, IsSys, createdTime)
VALUES ('1', '0001', '门店', '1', '1', 'standard', '', '', '0', '', 0, 0, 0, 1, datetime('now', 'localtime'));
INSERT INTO POS_StoreConfig (Id, StoreId, IsDelete, IsUpload, CreatedTime)
VALUES ('1', '1', 0, 0, datetime('now', 'localtime'));
INSERT INTO POS_Staff (Id, StoreId, StoreCode, StaffCode, StaffName, Password, StaffTypeNo, CashierCommission, Disabled, IsDelete, IsUpload, IsSys)
VALUES ('1', '1', '0001', '1001', '管理员', 'e10adc3949ba59abbe56e057f20f883e', 'A',
        '01,02,03,04,05,06,07,08,09,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,37,38,39,40,41,42,43,44,45,46,47,48,49,50,51,52,53,54,55,56,57,58,59,60,61', 0, 0, 0, 1);
-- The store's system brand (code 00000, IsSys 1; BrandsBLL.GetSysVendor / GetBrandBySys): the brand the item library
-- import (FrmImportItem) and the pack and add-on items give their items, which FrmAddPackingItem calls 默认品牌.
INSERT INTO POS_Brand (Id, StoreId, BrandCode, BrandName, PYCode, IsSys, IsDelete, IsUpload, CreatedTime)
VALUES ('1', '1', '00000', '默认品牌', 'MRPP', 1, 0, 0, datetime('now', 'localtime'));
-- The store's system unit (00), category (00) and vendor (00000), IsSys 1, beside the brand: the defaults FrmAddItem sets
-- (DefaultSet), FrmAddPackingItem requires (默认供应商/类别) and the upgrade's 无码商品 999999999 (SysINITBLL.InitItem) gets.
INSERT INTO POS_Unit (Id, StoreId, UnitCode, UnitName, PyCode, IsSys, IsDelete, IsUpload, CreatedTime)
VALUES ('1', '1', '00', '默认单位', 'MRDW', 1, 0, 0, datetime('now', 'localtime'));
INSERT INTO POS_Category (Id, CateCode, CateName, PId, StoreId, SortNo, IsSys, IsDelete, IsUpload, IsShowFront, CreatedTime)
VALUES ('1', '00', '默认类别', '0', '1', 0, 1, 0, 0, 1, datetime('now', 'localtime'));
INSERT INTO POS_Vendor (Id, VendorCode, VendorName, StoreId, IsSys, Disabled, PYCode, IsDelete, IsUpload, CreatedTime)
VALUES ('1', '00000', '默认供应商', '1', 1, 0, 'MRGYS', 0, 0, datetime('now', 'localtime'));
-- Cash, the one payment a fresh store offers (its symbol is the till's currency symbol); other
-- methods are added in the payment list.
INSERT INTO POS_Payment (id, StoreId, PayCode, PayName, IsSys, Disabled, AllowChange, AllowOverPay, SortNo, IsDelete, IsUpload, AllowReturn, IsHidden, AllowPoint, allowRecharge, businessIncome, OnlinePay, paySymbol, CreatedTime)
VALUES ('1', '1', 'RB', '现金', 1, '0', 1, 1, 1, 0, 0, '1', 0, 1, '1', '1', '0', '¥', datetime('now', 'localtime'));
-- The back office (FrmSys): top entries under the management rights codes 51-58 and named as
-- BaseForm.Authorize names them; each side entry opens the part's screen of that class, named by
-- its caption (FrmSys creates it without arguments, so FrmParamUI, which takes its tabs, is not one).
-- 商品资料 is the item list (POS_Item) the More menu's 商品管理 opens for this retail store (FrmDiscriptionList);
-- 规格商品资料 the style list (POS_ItemSpu, FrmSpecificationItemList) with its editor.
INSERT INTO POS_MenuItem (id, MenuCode, MenuName, MainMenuCode, SortNo, MenuClass, MenuAssembly, Disabled, IsDelete, IsUpload, createdTime)
SELECT column1, column2, column3, column4, column5, column6, column7, 0, 0, 0, datetime('now', 'localtime') FROM (VALUES
    ('53', '53', '商品管理', '0', 1, '', ''),
    ('52', '52', '库存管理', '0', 2, '', ''),
    ('58', '58', '采购管理', '0', 3, '', ''),
    ('54', '54', '促销管理', '0', 4, '', ''),
    ('56', '56', '会员管理', '0', 5, '', ''),
    ('51', '51', '报表查询', '0', 6, '', ''),
    ('55', '55', '员工管理', '0', 7, '', ''),
    ('57', '57', '系统设置', '0', 8, '', ''),
    ('5301', '5301', '商品资料', '53', 1, 'DrasaRia.ItemManageUI.FrmDiscriptionList', 'DrasaRia.ItemManageUI'),
    ('5302', '5302', '支付方式列表', '53', 2, 'DrasaRia.ItemManageUI.FrmPaymentList', 'DrasaRia.ItemManageUI'),
    ('5303', '5303', '调价单', '53', 3, 'DrasaRia.ItemManageUI.FrmAdjustList', 'DrasaRia.ItemManageUI'),
    ('5304', '5304', '条码秤', '53', 4, 'DrasaRia.ItemManageUI.FrmBarCodeList', 'DrasaRia.ItemManageUI'),
    ('5305', '5305', '商品导入', '53', 5, 'DrasaRia.ItemManageUI.FrmImportedItemList', 'DrasaRia.ItemManageUI'),
    ('5306', '5306', '单位资料', '53', 6, 'DrasaRia.ItemManageUI.FrmUnitList', 'DrasaRia.ItemManageUI'),
    ('5307', '5307', '商品尺码', '53', 7, 'DrasaRia.ItemManageUI.FrmSizeGroup', 'DrasaRia.ItemManageUI'),
    ('5308', '5308', '商品库信息列表', '53', 8, 'DrasaRia.ItemManageUI.FrmImportItem', 'DrasaRia.ItemManageUI'),
    ('5309', '5309', '规格商品资料', '53', 9, 'DrasaRia.ItemManageUI.FrmSpecificationItemList', 'DrasaRia.ItemManageUI'),
    ('5201', '5201', '商品出入库', '52', 1, 'DrasaRia.StockManageUI.FrmSTKOutInHList', 'DrasaRia.StockManageUI'),
    ('5202', '5202', '盘点单', '52', 2, 'DrasaRia.StockManageUI.FrmSTKTakeList', 'DrasaRia.StockManageUI'),
    ('5801', '5801', '在线订货', '58', 1, 'DrasaRia.GoodTraffic.FrmGoodsTraffic', 'DrasaRia.GoodTraffic'),
    ('5802', '5802', '货流通知', '58', 2, 'DrasaRia.GoodTraffic.FrmGoodsDispose', 'DrasaRia.GoodTraffic'),
    ('5803', '5803', '商品采购', '58', 3, 'DrasaRia.StockManageUI.FrmPurchaseList', 'DrasaRia.StockManageUI'),
    ('5401', '5401', '促销计划', '54', 1, 'DrasaRia.ItemManageUI.FrmPromList', 'DrasaRia.ItemManageUI'),
    ('5601', '5601', '会员列表', '56', 1, 'DrasaRia.CustManageUI.FrmCustList', 'DrasaRia.CustManageUI'),
    ('5602', '5602', '会员积分配置', '56', 2, 'DrasaRia.CustManageUI.FrmPointConfig', 'DrasaRia.CustManageUI'),
    ('5603', '5603', '会员兑换商品规则', '56', 3, 'DrasaRia.CustManageUI.FrmCustExRule', 'DrasaRia.CustManageUI'),
    ('5101', '5101', '销售列表', '51', 1, 'DrasaRia.ReportUI.FrmSaleHList', 'DrasaRia.ReportUI'),
    ('5102', '5102', '销售明细表', '51', 2, 'DrasaRia.ReportUI.FrmSaleDetailList', 'DrasaRia.ReportUI'),
    ('5103', '5103', '销售单支付表', '51', 3, 'DrasaRia.ReportUI.FrmSalePayList', 'DrasaRia.ReportUI'),
    ('5104', '5104', '商品销售统计', '51', 4, 'DrasaRia.ReportUI.FrmItemSaleList', 'DrasaRia.ReportUI'),
    ('5105', '5105', '销售毛利统计', '51', 5, 'DrasaRia.ReportUI.FrmProfitCount', 'DrasaRia.ReportUI'),
    ('5106', '5106', '会员统计列表', '51', 6, 'DrasaRia.ReportUI.FrmCustCountList', 'DrasaRia.ReportUI'),
    ('5107', '5107', '进销存报表', '51', 7, 'DrasaRia.ReportUI.FrmPurchaseSalesDeposit', 'DrasaRia.ReportUI'),
    ('5501', '5501', '员工管理', '55', 1, 'DrasaRia.SysManageUI.FrmStaffList', 'DrasaRia.SysManageUI'),
    ('5701', '5701', '数据清除', '57', 1, 'DrasaRia.SysManageUI.FrmDataClear', 'DrasaRia.SysManageUI'),
    ('5702', '5702', '厨打设置', '57', 2, 'DrasaRia.SysManageUI.FrmCookPrint', 'DrasaRia.SysManageUI'),
    ('5703', '5703', '关于', '57', 3, 'DrasaRia.SysManageUI.FrmAbout', 'DrasaRia.SysManageUI'));
-- The default print templates the print code reads by type (PTemplateManager): S0 sales ticket, H0
-- handover, C0 recharge, B0 cash in/out and times card; one row per ContentName the print code looks
-- up, its Content the format string it fills ({0}, {1}: the values the code passes).
INSERT INTO POS_PrintTemplate (Id, StoreId, DocType, ItemNo, LineNo, ContentType, ContentName, ContentRemark, SrcContent, FixedMode, IsLineHead, IsEditContent, Content,
    IsEditFontSize, FontSize, IsEditTextAlign, TextAlign, IsEditWidth, WidthPercent, HeightPercent, IsEditWrap, IsWrap, IsEditPrint, IsPrint, IsEditXY, IsDelete, IsUpload, IsBold, LastUpdateTime)
SELECT column1 || '_' || column3, '1', column1, column2, 0, 0, column3, column4, column5, 1, 1, 1, column5,
    1, column6, 1, column7, 0, 100, 0, 0, 0, 1, column8, 0, 0, 0, 0, datetime('now', 'localtime') FROM (VALUES
    ('S0', 10, 'TICKETNAME', '票据名称', '', 12, 1, 1),
    ('S0', 20, 'TOPLOGO', '顶部LOGO', '', 9, 1, 0),
    ('S0', 30, 'TITLE', '标题', '', 12, 1, 1),
    ('S0', 40, 'SHOPNAME', '店铺名称', '', 12, 1, 1),
    ('S0', 50, 'MEALNO', '取餐号', '取餐号:{0}', 9, 0, 1),
    ('S0', 60, 'SHOPNO', '门店号', '门店号:{0}', 9, 0, 0),
    ('S0', 70, 'CASHIERNAME', '收银员名称', '', 9, 0, 1),
    ('S0', 80, 'CASHIERNO', '收银员', '收银员:{0}', 9, 0, 1),
    ('S0', 90, 'SALESNO', '导购员', '导购员:{0}', 9, 0, 1),
    ('S0', 100, 'POSID', '机号', '机号:{0}', 9, 0, 1),
    ('S0', 110, 'TABLENO', '桌号', '桌号:{0}', 9, 0, 1),
    ('S0', 120, 'TABLENAME', '桌台', '桌台:{0}', 9, 0, 1),
    ('S0', 130, 'TICKETNO', '单号', '单号:{0}', 9, 0, 1),
    ('S0', 140, 'SERIALNO', '流水号', '流水号:{0}', 9, 0, 0),
    ('S0', 150, 'CREATEDTIME', '打印时间', '打印时间:{0}', 9, 0, 0),
    ('S0', 160, 'SALESTIME', '销售时间', '时间:{0}', 9, 0, 1),
    ('S0', 170, 'TITLENAME', '品名标题', '品名', 9, 0, 1),
    ('S0', 180, 'TITLESRCPRICE', '原价标题', '原价', 9, 0, 1),
    ('S0', 190, 'TITLEPRICE', '单价标题', '单价', 9, 0, 1),
    ('S0', 200, 'TITLEQTY', '数量标题', '数量', 9, 0, 1),
    ('S0', 210, 'TITLEAMT', '金额标题', '金额', 9, 0, 1),
    ('S0', 220, 'ITEMNAME', '品名', '', 9, 0, 1),
    ('S0', 230, 'ITEMSRCPRICE', '原价', '', 9, 0, 1),
    ('S0', 240, 'ITEMPRICE', '单价', '', 9, 0, 1),
    ('S0', 250, 'ITEMQTY', '数量', '', 9, 0, 1),
    ('S0', 260, 'ITEMAMT', '金额', '', 9, 0, 1),
    ('S0', 270, 'ITEMSALESMAN', '商品导购员', '', 9, 0, 0),
    ('S0', 280, 'SPECIFICATION', '规格', '', 9, 0, 0),
    ('S0', 290, 'DISCOUNTRATE', '折扣率', '', 9, 0, 0),
    ('S0', 300, 'GITEM', '赠品', '', 9, 0, 1),
    ('S0', 310, 'SPUCODE', '款号', '', 9, 0, 0),
    ('S0', 320, 'SSPLIT1', '分隔线1', '', 9, 0, 1),
    ('S0', 330, 'SSPLIT2', '分隔线2', '', 9, 0, 1),
    ('S0', 340, 'SSPLIT3', '分隔线3', '', 9, 0, 1),
    ('S0', 350, 'TOTALTITLE', '合计标题', '合计:', 9, 0, 1),
    ('S0', 360, 'TOTALQTY', '总数量', '', 9, 0, 1),
    ('S0', 370, 'TOTALAMT', '总金额', '', 9, 0, 1),
    ('S0', 380, 'TOTALDISCOUNT', '总优惠', '', 9, 0, 1),
    ('S0', 390, 'ZDDISCOUNTRATE', '整单折扣率', '', 9, 0, 0),
    ('S0', 400, 'SRCPRICETOTALAMT', '总原价', '', 9, 0, 0),
    ('S0', 410, 'PAY', '支付', '{0}:{1}', 9, 0, 1),
    ('S0', 420, 'PAYSERIALNO', '支付单号', '支付单号:{0}', 9, 0, 0),
    ('S0', 430, 'CHANGE', '找零', '找零:{0}', 9, 0, 1),
    ('S0', 440, 'CUSTOMERNO', '会员卡号', '会员卡号:{0}', 9, 0, 1),
    ('S0', 450, 'CUSTNAME', '会员姓名', '会员:{0}', 9, 0, 1),
    ('S0', 460, 'CUSTPHONE', '会员手机', '手机:{0}', 9, 0, 1),
    ('S0', 470, 'CUSTBALANCE', '会员余额', '余额:{0}', 9, 0, 1),
    ('S0', 480, 'CUSTGRADENAME', '会员等级', '会员等级:{0}', 9, 0, 0),
    ('S0', 490, 'CUSTADDRESS', '会员地址', '地址:{0}', 9, 0, 0),
    ('S0', 500, 'POINT', '积分', '本次积分:{0} 累计积分:{1}', 9, 0, 1),
    ('S0', 510, 'REMARK', '备注', '备注:{0}', 9, 0, 1),
    ('S0', 520, 'FOOTER', '页脚', '谢谢惠顾,欢迎再次光临!', 9, 1, 1),
    ('S0', 530, 'BOTTOMLOGO', '底部LOGO', '', 9, 1, 0),
    ('S0', 540, 'SALESBARCODE', '单号条码', '', 9, 1, 0),
    ('S0', 550, 'SALESQRCODE', '单号二维码', '', 9, 1, 0),
    ('S0', 560, 'SALESMANNAME', '导购员名称', '', 9, 0, 1),
    ('S0', 570, 'SALESMANNAME2', '导购员2', '', 9, 0, 0),
    ('S0', 580, 'SELFNUM', '自编码', '', 9, 0, 0),
    ('S0', 590, 'MobileName', '手机名称', '', 9, 0, 0),
    ('S0', 600, 'IDENTITYNAME', '证件姓名', '姓名:{0}', 9, 0, 0),
    ('S0', 610, 'IDENTITYNUMBER', '证件号码', '证件号:{0}', 9, 0, 0),
    ('S0', 620, 'PERSONNUM', '人数', '人数:{0}', 9, 0, 0),
    ('H0', 10, 'TICKETNAME', '票据名称', '交班单', 12, 1, 1),
    ('H0', 20, 'MACNO', '机号', '机号:{0}', 9, 0, 1),
    ('H0', 30, 'CASHIER', '收银员', '收银员:{0}({1})', 9, 0, 1),
    ('H0', 40, 'STARTTIME', '开始时间', '开始时间:{0}', 9, 0, 1),
    ('H0', 50, 'ENDTIME', '结束时间', '结束时间:{0}', 9, 0, 1),
    ('H0', 60, 'HSPLIT1', '分隔线1', '', 9, 0, 1),
    ('H0', 70, 'SALEAMTTITLE', '销售金额标题', '销售金额:', 9, 0, 1),
    ('H0', 80, 'SALEAMT', '销售金额', '', 9, 0, 1),
    ('H0', 90, 'RETAMTTITLE', '退货金额标题', '退货金额:', 9, 0, 1),
    ('H0', 100, 'RETAMT', '退货金额', '', 9, 0, 1),
    ('H0', 110, 'CANCELAMTTITLE', '取消金额标题', '取消金额:', 9, 0, 1),
    ('H0', 120, 'CANCELAMT', '取消金额', '', 9, 0, 1),
    ('H0', 130, 'FREEAMTTITLE', '赠送金额标题', '赠送金额:', 9, 0, 1),
    ('H0', 140, 'FREEAMT', '赠送金额', '', 9, 0, 1),
    ('H0', 150, 'RECHAGEAMTTITLE', '充值金额标题', '充值金额:', 9, 0, 1),
    ('H0', 160, 'RECHAGEAMT', '充值金额', '', 9, 0, 1),
    ('H0', 170, 'TIMESCARDTITLE', '次卡金额标题', '次卡金额:', 9, 0, 1),
    ('H0', 180, 'TIMESCARDAMT', '次卡金额', '', 9, 0, 1),
    ('H0', 190, 'PETTYTITLE', '备用金标题', '备用金:', 9, 0, 1),
    ('H0', 200, 'PETTY', '备用金', '', 9, 0, 1),
    ('H0', 210, 'TOTALAMTTITLE', '营业额标题', '营业额:', 9, 0, 1),
    ('H0', 220, 'TOTALAMT', '营业额', '', 9, 0, 1),
    ('H0', 230, 'HSPLIT2', '分隔线2', '', 9, 0, 1),
    ('H0', 240, 'PAYNAME', '支付方式', '', 9, 0, 1),
    ('H0', 250, 'PAYAMT', '支付金额', '', 9, 0, 1),
    ('H0', 260, 'HSPLIT3', '分隔线3', '', 9, 0, 1),
    ('H0', 270, 'HSPLIT3REMARK', '分隔说明3', '', 9, 0, 1),
    ('H0', 280, 'HSPLIT4', '分隔线4', '', 9, 0, 1),
    ('H0', 290, 'HSPLIT4REMARK', '分隔说明4', '', 9, 0, 1),
    ('C0', 10, 'TICKETNAME', '票据名称', '充值单', 12, 1, 1),
    ('C0', 20, 'SHOPNAME', '店铺名称', '', 9, 1, 1),
    ('C0', 30, 'TICKETNO', '单号', '单号:{0}', 9, 0, 1),
    ('C0', 40, 'MACNO', '机号', '机号:{0}', 9, 0, 1),
    ('C0', 50, 'CASHIER', '收银员', '收银员:{0}', 9, 0, 1),
    ('C0', 60, 'TIME', '时间', '时间:{0}', 9, 0, 1),
    ('C0', 70, 'CARD', '卡号', '卡号:{0}', 9, 0, 1),
    ('C0', 80, 'NAME', '会员姓名', '会员:{0}', 9, 0, 1),
    ('C0', 90, 'LASTBALANCE', '充值前余额', '充值前余额:{0}', 9, 0, 1),
    ('C0', 100, 'CHARGE', '充值金额', '充值金额:{0}({1})', 9, 0, 1),
    ('C0', 110, 'PRESENT', '赠送金额', '赠送金额:{0}', 9, 0, 1),
    ('C0', 120, 'CURBALANCE', '当前余额', '当前余额:{0}', 9, 0, 1),
    ('C0', 130, 'SALESMANID', '导购员编号', '', 9, 0, 0),
    ('C0', 140, 'SALESMANNAME', '导购员名称', '', 9, 0, 0),
    ('C0', 150, 'CSPLIT', '分隔线', '', 9, 0, 1),
    ('B0', 10, 'TICKETNAME', '票据名称', '收支单', 12, 1, 1),
    ('B0', 20, 'SHOPNAME', '店铺名称', '', 9, 1, 1),
    ('B0', 30, 'TICKETNO', '单号', '单号:{0}', 9, 0, 1),
    ('B0', 40, 'MACNO', '机号', '机号:{0}', 9, 0, 1),
    ('B0', 50, 'CASHIER', '收银员', '收银员:{0}({1})', 9, 0, 1),
    ('B0', 60, 'TIME', '时间', '时间:{0}', 9, 0, 1),
    ('B0', 70, 'CARD', '卡号', '卡号:{0}', 9, 0, 1),
    ('B0', 80, 'CARDTYPE', '类别', '类别:{0}', 9, 0, 1),
    ('B0', 90, 'NAME', '金额', '金额:{0}', 9, 0, 1),
    ('B0', 100, 'BUYAMT', '次数', '次数:{0}', 9, 0, 1),
    ('B0', 110, 'TOTALTIMES', '备注', '备注:{0}', 9, 0, 1),
    ('B0', 120, 'CSPLIT', '分隔线', '', 9, 0, 1));
-- M100, the amount label that a return by receipt and the pay screen's 打印应付款二维码 print (CommonLablePrint.doPrintAmt
-- reads these four rows by name; the page size 40 x 30 mm is the label size it falls back to). Each field prints at its
-- own X/Y, one under the other as the L0/T0 rows: shop name, the amount's QR code (content type 4), time and amount.
INSERT INTO POS_PrintTemplate (Id, StoreId, DocType, ItemNo, LineNo, ContentType, ContentName, ContentRemark, SrcContent, FixedMode, IsLineHead, IsEditContent, Content,
    IsEditFontSize, FontSize, IsEditTextAlign, TextAlign, IsEditWidth, WidthPercent, HeightPercent, IsEditWrap, IsWrap, IsEditPrint, IsPrint, IsEditXY, X, Y, IsDelete, IsUpload, IsBold, PageWidth, PageHeight, LastUpdateTime)
SELECT 'M100_' || column2, '1', 'M100', column1, 0, column6, column2, column3, '', 4, 0, 1, '',
    1, column4, 1, 1, 0, column7, column8, 0, 0, 1, column5, 1, column9, column10, 0, 0, 0, 40, 30, datetime('now', 'localtime') FROM (VALUES
    (10, 'SHOPNAME', '店铺名称', 9, 1, 0, 151, 16, 0, 0),
    (20, 'QRCODE', '二维码', 9, 1, 4, 44, 44, 56, 20),
    (30, 'PRODUCTTIME', '日期', 8, 1, 0, 151, 16, 0, 68),
    (40, 'TOTAL', '总金额', 12, 1, 0, 151, 24, 0, 84));
-- L0 (40 x 30 mm item label) and T0 (shelf tag, page size 0: it prints at the LabelSetting size TagLabelWidth/TagLabelHeight,
-- 75 x 40 mm from the upgrade, which 标签设计 saves there and in POS.INI TagLabelWidth1/TagLabelHeight1), the label templates the label print screen (标签打印)
-- reads by name (CommonPrintItem.innerComboTagData looks up every ContentName below); shop name, item name,
-- price and barcode print, at Y 0, 16, 32 and 48 (X 0, hundredths of an inch: the X/Y the label print places each
-- field by), the other items are there for the label design page to switch on.
INSERT INTO POS_PrintTemplate (Id, StoreId, DocType, ItemNo, LineNo, ContentType, ContentName, ContentRemark, SrcContent, FixedMode, IsLineHead, IsEditContent, Content,
    IsEditFontSize, FontSize, IsEditTextAlign, TextAlign, IsEditWidth, WidthPercent, HeightPercent, IsEditWrap, IsWrap, IsEditPrint, IsPrint, IsEditXY, X, Y, IsDelete, IsUpload, IsBold, PageWidth, PageHeight, LastUpdateTime)
SELECT dt || '_' || column2, '1', dt, column1, 0, column4, column2, column3, '', 4, 0, 1, '',
    1, 9, 1, 0, 1, 151, column7, 0, 0, 1, column5, 1, 0, column6, 0, 0, 0, pw, ph, datetime('now', 'localtime')
FROM (SELECT 'L0' AS dt, 40 AS pw, 30 AS ph UNION ALL SELECT 'T0', 0, 0), (VALUES
    (10, 'TOPLOGO', '顶部LOGO', 2, 0, 0, 16), (20, 'SHOPNAME', '店铺名称', 0, 1, 0, 16), (30, 'COMMODITYNAME', '品名', 0, 1, 16, 16),
    (40, 'COMMODITYNAMECONTAIN', '品名(含规格)', 0, 0, 0, 16), (50, 'PRICE', '零售价', 0, 1, 32, 16), (60, 'VIPPRICE', '会员价', 0, 0, 0, 16),
    (70, 'VIPPRICE2', '会员价2', 0, 0, 0, 16), (80, 'VIPPRICE3', '会员价3', 0, 0, 0, 16), (90, 'VIPPRICE4', '会员价4', 0, 0, 0, 16),
    (100, 'WHOLEPRICE1', '批发价', 0, 0, 0, 16), (110, 'SPECIAL', '规格', 0, 0, 0, 16), (120, 'UNIT', '单位', 0, 0, 0, 16),
    (130, 'PRODUCTADDR', '产地', 0, 0, 0, 16), (140, 'GRADE', '等级', 0, 0, 0, 16), (150, 'GOODSNO', '货号', 0, 0, 0, 16),
    (160, 'SPUCODE', '款号', 0, 0, 0, 16), (170, 'COMPONENT', '成分', 0, 0, 0, 16), (180, 'CLOTHINGCOLOR', '颜色', 0, 0, 0, 16),
    (190, 'CLOTHINGSIZE', '尺码', 0, 0, 0, 16), (200, 'QTY', '数量', 0, 0, 0, 16), (210, 'BRANDNAME', '品牌', 0, 0, 0, 16),
    (220, 'VENDORNAME', '供应商', 0, 0, 0, 16), (230, 'VENDORCODE', '供应商编码', 0, 0, 0, 16), (240, 'PRODUCTIONDATE', '生产日期', 0, 0, 0, 16),
    (250, 'EXPIREDDATE', '保质期', 0, 0, 0, 16), (260, 'CREATEDTIME', '打印时间', 0, 0, 0, 16), (270, 'PLUSMATERIAL', '配料', 0, 0, 0, 16),
    (280, 'BARCODE', '条码', 3, 1, 48, 30), (290, 'BARCODETEXT', '条码文字', 0, 0, 0, 16), (300, 'QRCODE', '二维码', 4, 0, 0, 40),
    (310, 'BOTTOMLOGO', '底部LOGO', 2, 0, 0, 16), (320, 'USERDEFINED1', '自定义1', 0, 0, 0, 16), (330, 'USERDEFINED2', '自定义2', 0, 0, 0, 16),
    (340, 'USERDEFINED3', '自定义3', 0, 0, 0, 16), (350, 'USERDEFINED4', '自定义4', 0, 0, 0, 16), (360, 'USERDEFINED5', '自定义5', 0, 0, 0, 16),
    (370, 'LineNo', '行号', 0, 0, 0, 16), (380, 'SelfNumItemCode', '自编码', 0, 0, 0, 16), (390, 'DisPrice', '促销价', 0, 0, 0, 16),
    (400, 'PromStartDate', '促销开始', 0, 0, 0, 16), (410, 'PromEndDate', '促销结束', 0, 0, 0, 16), (420, 'SysTime', '系统时间', 0, 0, 0, 16),
    (430, 'ItemQR', '商品二维码', 4, 0, 0, 40), (440, 'BZQRemak', '保质期说明', 0, 0, 0, 16), (450, 'KwRemark', '口味说明', 0, 0, 0, 16));

-- The item library (商品库) that 商品库信息列表 (FrmImportItem, ItemdbDAL.GetItemDBList) lists and imports into
-- POS_Item; nothing in the program writes it and data clearing keeps it, so it ships with the database. A few
-- everyday items with in-store barcodes (prefix 20), prices and pinyin codes, without images.
INSERT INTO POS_ItemDB (ItemCode, ItemName, PYCode, UnitName, PurchasePrice, RetailPrice) VALUES
    ('2000000000015', '矿泉水550ml', 'KQS550ML', '瓶', 1.00, 2.00),
    ('2000000000022', '纯牛奶250ml', 'CNN250ML', '盒', 2.00, 3.50),
    ('2000000000039', '方便面', 'FBM', '袋', 2.50, 4.00),
    ('2000000000046', '苏打饼干', 'SDBG', '包', 4.00, 6.50);
