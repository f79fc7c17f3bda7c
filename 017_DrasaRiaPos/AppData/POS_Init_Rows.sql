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
-- Cash, the one payment a fresh store offers (its symbol is the till's currency symbol); other
-- methods are added in the payment list.
INSERT INTO POS_Payment (id, StoreId, PayCode, PayName, IsSys, Disabled, AllowChange, AllowOverPay, SortNo, IsDelete, IsUpload, AllowReturn, IsHidden, AllowPoint, allowRecharge, businessIncome, OnlinePay, paySymbol, CreatedTime)
VALUES ('1', '1', 'RB', '现金', 1, '0', 1, 1, 1, 0, 0, '1', 0, 1, '1', '1', '0', '¥', datetime('now', 'localtime'));
-- The back office (FrmSys): top entries under the management rights codes 51-58 and named as
-- BaseForm.Authorize names them; each side entry opens the part's screen of that class, named by
-- its caption.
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
    ('5301', '5301', '商品资料', '53', 1, 'DrasaRia.ItemManageUI.FrmSpecificationItemList', 'DrasaRia.ItemManageUI'),
    ('5302', '5302', '支付方式列表', '53', 2, 'DrasaRia.ItemManageUI.FrmPaymentList', 'DrasaRia.ItemManageUI'),
    ('5303', '5303', '调价单', '53', 3, 'DrasaRia.ItemManageUI.FrmAdjustList', 'DrasaRia.ItemManageUI'),
    ('5304', '5304', '条码秤', '53', 4, 'DrasaRia.ItemManageUI.FrmBarCodeList', 'DrasaRia.ItemManageUI'),
    ('5305', '5305', '商品导入', '53', 5, 'DrasaRia.ItemManageUI.FrmImportedItemList', 'DrasaRia.ItemManageUI'),
    ('5201', '5201', '商品出入库', '52', 1, 'DrasaRia.StockManageUI.FrmSTKOutInHList', 'DrasaRia.StockManageUI'),
    ('5202', '5202', '盘点单', '52', 2, 'DrasaRia.StockManageUI.FrmSTKTakeList', 'DrasaRia.StockManageUI'),
    ('5801', '5801', '在线订货', '58', 1, 'DrasaRia.GoodTraffic.FrmGoodsTraffic', 'DrasaRia.GoodTraffic'),
    ('5802', '5802', '货流通知', '58', 2, 'DrasaRia.GoodTraffic.FrmGoodsDispose', 'DrasaRia.GoodTraffic'),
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
    ('5701', '5701', '参数设置', '57', 1, 'DrasaRia.SysManageUI.FrmParamUI', 'DrasaRia.SysManageUI'),
    ('5702', '5702', '数据清除', '57', 2, 'DrasaRia.SysManageUI.FrmDataClear', 'DrasaRia.SysManageUI'),
    ('5703', '5703', '厨打设置', '57', 3, 'DrasaRia.SysManageUI.FrmCookPrint', 'DrasaRia.SysManageUI'),
    ('5704', '5704', '关于', '57', 4, 'DrasaRia.SysManageUI.FrmAbout', 'DrasaRia.SysManageUI'));
