-- Data of a new stand-in data file: one cloud store (id 1, as a fresh till's store), its account,
-- staff, terminal, categories, units, items, payments and pay configuration. Change it with sqlite3.
CREATE TABLE IF NOT EXISTS cloud_user (mobile TEXT PRIMARY KEY, password TEXT, storeId TEXT, disabled TEXT DEFAULT '0');
CREATE TABLE IF NOT EXISTS cloud_smscode (id TEXT PRIMARY KEY, mobile TEXT, code TEXT, createdTime TEXT);
INSERT INTO cloud_user (mobile, password, storeId) VALUES ('13800000001', '123456', '1');
INSERT INTO POS_Store (Id, StoreCode, StoreName, TradeType, StoreType, StoreVersionType, StoreSysCode, ExpiretionTime, isCheckPos, ParentId, Disabled, IsDelete, IsUpload, IsSys, createdTime, SysUpdateTime)
VALUES ('1', '0001', '云端门店', '1', '1', 'standard', 'S0001', date('now', '+1 year'), '0', '', 0, 0, 1, 1, datetime('now', 'localtime'), datetime('now', 'localtime'));
INSERT INTO POS_Staff (Id, StoreId, StoreCode, StaffCode, StaffName, Password, StaffTypeNo, CashierCommission, Disabled, IsDelete, IsUpload, IsSys, SysUpdateTime)
VALUES ('1', '1', '0001', '1001', '管理员', 'e10adc3949ba59abbe56e057f20f883e', 'A', '01,02,03,04,05,06,07,08,09,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30,31,32,33,34,35,37,38,39,40,41,42,43,44,45,46,47,48,49,50,51,52,53,54,55,56,57,58,59,60,61', 0, 0, 1, 1, datetime('now', 'localtime')),
       ('2', '1', '0001', '1002', '云收银员', 'e10adc3949ba59abbe56e057f20f883e', 'B', '01,02,03', 0, 0, 1, 0, datetime('now', 'localtime'));
INSERT INTO POS_Unit (Id, StoreId, UnitCode, UnitName, IsSys, IsDelete, IsUpload, CreatedTime, SysUpdateTime)
VALUES ('U1', '1', '01', '个', 0, 0, 1, datetime('now', 'localtime'), datetime('now', 'localtime'));
INSERT INTO POS_Category (Id, CateCode, CateName, PId, StoreId, SortNo, IsSys, IsDelete, IsUpload, IsShowFront, CreatedTime, SysUpdateTime)
VALUES ('C1', '01', '云饮料', '0', '1', 1, 0, 0, 1, 1, datetime('now', 'localtime'), datetime('now', 'localtime'));
INSERT INTO POS_Item (id, StoreId, ItemCode, ItemName, BarCode, CategoryId, UnitId, RetailPrice, PurchasePrice, VipPrice1, MinPrice, Status, ItemType, MeasureFlag, IsDiscount, IsStock, IsPoint, IsDelete, IsUpload, IsSys, SortNo, PYCode, CreatedTime, SysUpdateTime)
VALUES ('I1', '1', '690000000001', '云可乐', '690000000001', 'C1', 'U1', 3.50, 2.00, 3.50, 0, '0', 'N', 'P', '1', 1, '1', 0, 1, 0, 1, 'YKL', datetime('now', 'localtime'), datetime('now', 'localtime')),
       ('I2', '1', '690000000002', '云矿泉水', '690000000002', 'C1', 'U1', 2.00, 1.00, 2.00, 0, '0', 'N', 'P', '1', 1, '1', 0, 1, 0, 2, 'YKQS', datetime('now', 'localtime'), datetime('now', 'localtime')),
       ('I3', '1', '690000000003', '云礼盒', '690000000003', 'C1', 'U1', 10.00, 6.00, 10.00, 0, '0', 'N', 'P', '1', 1, '1', 0, 1, 0, 3, 'YLH', datetime('now', 'localtime'), datetime('now', 'localtime'));
-- Cash under the id of a fresh till's own cash (POS_Init_Rows.sql), so a till made this store holds one cash payment.
INSERT INTO POS_Payment (id, StoreId, PayCode, PayName, IsSys, Disabled, AllowChange, AllowOverPay, SortNo, IsDelete, IsUpload, AllowReturn, IsHidden, AllowPoint, allowRecharge, businessIncome, OnlinePay, paySymbol, CreatedTime, SysUpdateTime)
VALUES ('1', '1', 'RB', '现金', 1, '0', 1, 1, 1, 0, 1, '1', 0, 1, '1', '1', '0', '¥', datetime('now', 'localtime'), datetime('now', 'localtime'));
INSERT INTO POS_POSClient (id, StoreId, POSId, POSName, isActive, IsDelete, IsUpload, CreatedTime, SysUpdateTime)
VALUES ('1', '1', '001', '收银机001', 1, 0, 1, datetime('now', 'localtime'), datetime('now', 'localtime'));
-- Coupons the cloud hands out (the till keeps none of its own; /api/posCouponh/page reads them).
CREATE TABLE IF NOT EXISTS pos_couponh (id TEXT PRIMARY KEY, StoreId TEXT, couponName TEXT, couponType TEXT, faceValue NUMERIC, salesPrice NUMERIC, beginDate TEXT, endDate TEXT, isExpired TEXT DEFAULT '0', SysUpdateTime TEXT);
-- 礼券销售: coupon CP1 (face 10, sold for 8) issued as numbers Q0001-Q0005, which the till sells one by one; the sales.
-- 核券 redeems a sold number once (isUsed): CP1 is of type 2 (单品抵用), paying for one of its items (cloud_coupon_item), 云礼盒 at 10.
CREATE TABLE IF NOT EXISTS cloud_coupondetail (id TEXT PRIMARY KEY, storeId TEXT, couponId TEXT, couponNo TEXT, isSold TEXT DEFAULT '0', custId TEXT, purchaseId TEXT, soldTime TEXT, isUsed TEXT DEFAULT '0', usedSalesId TEXT, usedTime TEXT);
CREATE TABLE IF NOT EXISTS cloud_coupon_purchase (id TEXT PRIMARY KEY, storeId TEXT, payCode TEXT, payAmt NUMERIC, body TEXT, createdTime TEXT);
CREATE TABLE IF NOT EXISTS cloud_coupon_item (couponId TEXT, itemCode TEXT, itemName TEXT, itemQty TEXT);
INSERT INTO pos_couponh (id, StoreId, couponName, couponType, faceValue, salesPrice, beginDate, endDate, isExpired) VALUES ('CP1', '1', '10元礼券', '2', 10, 8, date('now'), date('now', '+1 year'), '0');
INSERT INTO cloud_coupon_item (couponId, itemCode, itemName, itemQty) VALUES ('CP1', '690000000003', '云礼盒', '1');
-- The coupon payment (YHJ) that a redeemed coupon pays with; the store's campaigns for platform vouchers (抖音, 美团, 快手): none.
INSERT INTO POS_Payment (id, StoreId, PayCode, PayName, IsSys, Disabled, AllowChange, AllowOverPay, SortNo, IsDelete, IsUpload, AllowReturn, IsHidden, AllowPoint, allowRecharge, businessIncome, OnlinePay, paySymbol, CreatedTime, SysUpdateTime)
VALUES ('P4', '1', 'YHJ', '优惠券', 1, '0', 0, 0, 4, 0, 1, '1', 0, 0, '0', '0', '0', '¥', datetime('now', 'localtime'), datetime('now', 'localtime'));
CREATE TABLE IF NOT EXISTS pos_netcouponh (id TEXT PRIMARY KEY, storeId TEXT, couponType TEXT, activeName TEXT, couponName TEXT, couponValue TEXT, startDate TEXT, endDate TEXT, useConditionsJson TEXT, couponItemType TEXT, deductType TEXT, usedType TEXT, isExcludePromItems TEXT);
INSERT INTO cloud_coupondetail (id, storeId, couponId, couponNo) VALUES ('CD1', '1', 'CP1', 'Q0001'), ('CD2', '1', 'CP1', 'Q0002'), ('CD3', '1', 'CP1', 'Q0003'), ('CD4', '1', 'CP1', 'Q0004'), ('CD5', '1', 'CP1', 'Q0005');
-- Days the store has settled (day end).
CREATE TABLE IF NOT EXISTS cloud_dayend (storeId TEXT, fromDate TEXT, toDate TEXT, totalAmt NUMERIC, createdTime TEXT, createdById TEXT, createdByName TEXT);
-- Items a pay channel's promotion applies to (/api/posPayactivity/getItemList).
CREATE TABLE IF NOT EXISTS pos_payactivity_item (id TEXT PRIMARY KEY, StoreId TEXT, ItemCode TEXT, payChannel TEXT, PayCode TEXT, SysUpdateTime TEXT);
-- The store's scan-pay payment and its gateway configuration. The terminal and key are the placeholder
-- values the program itself names; the gateway's address is left empty, so the stand-in serves it.
INSERT INTO POS_Payment (id, StoreId, PayCode, PayName, IsSys, Disabled, AllowChange, AllowOverPay, SortNo, IsDelete, IsUpload, AllowReturn, IsHidden, AllowPoint, allowRecharge, businessIncome, OnlinePay, paySymbol, CreatedTime, SysUpdateTime)
VALUES ('P2', '1', 'SQB', '扫码支付', 0, '0', 0, 0, 2, 0, 1, '1', 0, 1, '1', '1', '1', '¥', datetime('now', 'localtime'), datetime('now', 'localtime'));
INSERT INTO wp_store_payconfig (id, storeId, status, payType, drasariaServiceNo, appid, mchId, remark3, remark4, isUploadItem, IsDelete, createdTime, sysUpdateTime)
VALUES ('PC1', '1', '1', 'SQB', '', '', '', 'YOUR_TERMINAL_SN', 'YOUR_TERMINAL_KEY', '0', 0, datetime('now', 'localtime'), datetime('now', 'localtime'));
-- The store's 代金券 (paid by the voucher platforms' codes), as 常用支付 adds it: an online payment, no return by its route.
INSERT INTO POS_Payment (id, StoreId, PayCode, PayName, IsSys, Disabled, AllowChange, AllowOverPay, SortNo, IsDelete, IsUpload, AllowReturn, IsHidden, AllowPoint, allowRecharge, businessIncome, OnlinePay, paySymbol, CreatedTime, SysUpdateTime)
VALUES ('P5', '1', 'DJQ', '代金券', 0, '0', 0, 0, 5, 0, 1, '0', 0, 1, '0', '1', '1', '¥', datetime('now', 'localtime'), datetime('now', 'localtime'));
-- The voucher platforms' codes (/waimai/{douyin,meituan,meituanl,kuaishou}/...): amount in yuan, state 0 live / 1 used,
-- with the order a use named and the platform's verify id.
CREATE TABLE IF NOT EXISTS cloud_voucher (code TEXT, platform TEXT, title TEXT, amount NUMERIC, state TEXT DEFAULT '0', orderId TEXT, verifyId TEXT, usedTime TEXT, PRIMARY KEY (platform, code));
INSERT INTO cloud_voucher (code, platform, title, amount) VALUES
('100000000001', 'douyin', '抖音20元代金券', 20), ('100000000002', 'douyin', '抖音20元代金券', 20), ('100000000003', 'douyin', '抖音10元代金券', 10),
('200000000001', 'meituan', '美团20元代金券', 20), ('200000000002', 'meituan', '美团10元代金券', 10),
('300000000001', 'meituanl', '美团零售20元代金券', 20), ('300000000002', 'meituanl', '美团零售10元代金券', 10),
('400000000001', 'kuaishou', '快手20元代金券', 20), ('400000000002', 'kuaishou', '快手10元代金券', 10);
-- Orders the pay gateway holds (pay, query, refund).
CREATE TABLE IF NOT EXISTS cloud_pay_order (sn TEXT PRIMARY KEY, storeId TEXT, terminalSn TEXT, clientSn TEXT, totalAmount INTEGER, refundAmount INTEGER, dynamicId TEXT, status TEXT, createdTime TEXT);
-- Stock flows (purchase receipts, transfers) and their lines; the stock they move is POS_Stock with POS_StockLedger.
CREATE TABLE IF NOT EXISTS cloud_stockflowh (id TEXT PRIMARY KEY, orderNo TEXT, orderType TEXT, optType TEXT, transStatus TEXT, inStoreId TEXT, outStoreId TEXT, inStoreName TEXT, outStoreName TEXT, ttlQty TEXT, ttlAmt TEXT, prepayAmt TEXT, remark TEXT, createByCode TEXT, createdByTime TEXT, outByTime TEXT, inByTime TEXT, vendorName TEXT);
CREATE TABLE IF NOT EXISTS cloud_stockflowdetail (id TEXT PRIMARY KEY, stockFlowId TEXT, itemId TEXT, itemCode TEXT, itemName TEXT, unitName TEXT, salesPrice TEXT, transPrice TEXT, transQty NUMERIC, freeQty NUMERIC, realTransQty NUMERIC, totalAmt TEXT, remark TEXT, sortNo INTEGER);
-- Stock takes (盘点): plans and their sheets, each as the till sent it (body; a sheet with its lines).
CREATE TABLE IF NOT EXISTS cloud_stkplan (id TEXT PRIMARY KEY, storeId TEXT, stkNo TEXT, stkStatus TEXT, body TEXT);
CREATE TABLE IF NOT EXISTS cloud_stksheet (id TEXT PRIMARY KEY, storeId TEXT, stkId TEXT, stkSheetNo TEXT, createdTime TEXT, body TEXT);
-- The chain the store may join: head store H1 and a second branch (store 1 becomes a branch with
-- UPDATE POS_Store SET ParentId='H1' WHERE Id='1'), and the store's loss reasons (报损原因).
INSERT INTO POS_Store (Id, StoreCode, StoreName, TradeType, StoreType, StoreVersionType, StoreSysCode, ExpiretionTime, isCheckPos, ParentId, Disabled, IsDelete, IsUpload, IsSys, createdTime, SysUpdateTime)
VALUES ('H1', '0000', '云端总店', '1', '0', 'standard', 'S0000', date('now', '+1 year'), '0', '', 0, 0, 1, 1, datetime('now', 'localtime'), datetime('now', 'localtime')),
       ('2', '0002', '云端分店二', '1', '1', 'standard', 'S0002', date('now', '+1 year'), '0', 'H1', 0, 0, 1, 1, datetime('now', 'localtime'), datetime('now', 'localtime'));
INSERT INTO POS_StockAdjType (Id, StoreId, AdjTypeCode, AdjTypeName, Disabled, IsDelete, IsUpload, CreatedTime, SysUpdateTime)
VALUES ('AT1', '1', '01', '过期', 0, 0, 1, datetime('now', 'localtime'), datetime('now', 'localtime')),
       ('AT2', '1', '02', '破损', 0, 0, 1, datetime('now', 'localtime'), datetime('now', 'localtime'));
-- The store's vendor (进货 asks for one).
INSERT INTO POS_Vendor (Id, VendorCode, VendorName, StoreId, IsSys, Disabled, PYCode, IsDelete, IsUpload, CreatedTime, SysUpdateTime)
VALUES ('V1', '001', '云端供应商', '1', 0, 0, 'YDGYS', 0, 1, datetime('now', 'localtime'), datetime('now', 'localtime'));
-- A store's cloud parameters handed out at login: openEbizPurOrder=1 makes 订货 order through the trade platform (云进销存).
CREATE TABLE IF NOT EXISTS cloud_store_param (storeId TEXT, paramKey TEXT, paramValue TEXT);
-- Members with stored value (/api/posCustfee/getlist, /api/posCustfee/recharge) and their ledger; member 8001, password 123456 (MD5), balance 100;
-- member 8002 (same password, balance 0), which 余额转入 fills. custTel to custImagePath: the details 新增会员 and 编辑 send, kept as sent.
CREATE TABLE IF NOT EXISTS cloud_customer (id TEXT PRIMARY KEY, storeId TEXT, custCode TEXT, custName TEXT, custMobile TEXT, password TEXT, status TEXT, ttlRecharge NUMERIC, discountType TEXT, discountRate NUMERIC, custLableId TEXT,
  custTel TEXT, email TEXT, addr TEXT, remark TEXT, custDefine1 TEXT, custDefine2 TEXT, sex TEXT, allowRecharge TEXT, isWhole TEXT, gradeId TEXT, birthDay TEXT, memberStartDate TEXT, memberEndDate TEXT, custImagePath TEXT);
CREATE TABLE IF NOT EXISTS cloud_recharge_ledger (id TEXT PRIMARY KEY, storeId TEXT, custId TEXT, salesId TEXT, rechargeType TEXT, rechargeAmt NUMERIC, balance NUMERIC, rechargeNo TEXT, createdTime TEXT);
INSERT INTO cloud_customer (id, storeId, custCode, custName, custMobile, password, status, ttlRecharge, discountType, discountRate)
VALUES ('CU1', '1', '8001', '储值会员', '13900000001', 'e10adc3949ba59abbe56e057f20f883e', 'Y', 100, '0', 100),
       ('CU2', '1', '8002', '转入会员', '13900000002', 'e10adc3949ba59abbe56e057f20f883e', 'Y', 0, '0', 100);
-- The stored-value payment (AD) that a balance pay records.
INSERT INTO POS_Payment (id, StoreId, PayCode, PayName, IsSys, Disabled, AllowChange, AllowOverPay, SortNo, IsDelete, IsUpload, AllowReturn, IsHidden, AllowPoint, allowRecharge, businessIncome, OnlinePay, paySymbol, CreatedTime, SysUpdateTime)
VALUES ('P3', '1', 'AD', '储值卡', 1, '0', 0, 0, 3, 0, 1, '1', 0, 1, '0', '1', '0', '¥', datetime('now', 'localtime'), datetime('now', 'localtime'));
-- Members' points (积分): isPoint 1 earns points, ttlPoints the balance that uploaded point ledger rows and 积分冲减 change.
ALTER TABLE cloud_customer ADD COLUMN isPoint INTEGER DEFAULT 1;
ALTER TABLE cloud_customer ADD COLUMN ttlPoints NUMERIC DEFAULT 0;
-- Orders standing on the life-service tables (FrmXxMain): the order as the till sent it, open or paid.
CREATE TABLE IF NOT EXISTS cloud_table_order (id TEXT PRIMARY KEY, storeId TEXT, tableId TEXT, salesNo TEXT, salesAmt NUMERIC, status TEXT, body TEXT, createdTime TEXT);
-- Reservations and advance orders (FrmAppointment, FrmAdVanceOrder): the order as the till sent it, with its lines.
CREATE TABLE IF NOT EXISTS cloud_advance_order (id TEXT PRIMARY KEY, storeId TEXT, advanceNo TEXT, custName TEXT, custPhone TEXT, transDate TEXT, startTime TEXT, useStatus INTEGER, orderStatus INTEGER, isDelete TEXT, body TEXT);
-- The store's recharge activities (充值活动, /api/posCustreactstore/get/{gradeId}): none seeded; a row gives 充值 an activity to pick.
CREATE TABLE IF NOT EXISTS pos_custreactstore (id TEXT PRIMARY KEY, storeId TEXT, rechangeName TEXT, custGradeId TEXT, rechageItem TEXT, rechageValue NUMERIC, freeItem TEXT, freeValue NUMERIC, freeItem2 TEXT, freeValue2 NUMERIC, rechargeNum INTEGER, actStartDate TEXT, actEndDate TEXT);
-- Takeaway (外卖) orders, as the takeaway platforms would bring them (countWaimaiHandoverh, 网店接单): none here. status is the
-- till's order state (1 待接单, 2 待配送, 3 待收银, 8 已完成, 9 已作废), refundStatus 'applied' a customer's cancel request,
-- createTime in milliseconds, orderJson the order with its lines (waimaiDetailList) as the till reads it.
CREATE TABLE IF NOT EXISTS cloud_waimai_order (id TEXT PRIMARY KEY, storeId TEXT, handoverId TEXT, salesAmt NUMERIC, status TEXT, waimaiType TEXT, refundStatus TEXT, createTime INTEGER, orderJson TEXT);
-- The sorting windows' picking of the orders (POS_PurchaseH lines): what was picked of a line, and its status.
CREATE TABLE IF NOT EXISTS cloud_sorting (detailId TEXT PRIMARY KEY, salesId TEXT, outQty NUMERIC, dhQty NUMERIC, outStatus TEXT, updateTime TEXT);
