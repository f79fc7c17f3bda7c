-- Rows a fresh install needs before anyone can log in: one standalone store (no cloud system
-- code, so the login takes the local path) and one administrator, code 1001, password 123456
-- (stored as CommonAPI.MD5ToString gives it).
INSERT INTO POS_Store (Id, StoreCode, StoreName, TradeType, StoreType, StoreVersionType, StoreSysCode, ExpiretionTime, isCheckPos, ParentId, Disabled, IsDelete, IsUpload, IsSys, createdTime)
VALUES ('1', '0001', '门店', '1', '1', 'standalone', '', '', '0', '', 0, 0, 0, 1, datetime('now', 'localtime'));
INSERT INTO POS_StoreConfig (Id, StoreId, IsDelete, IsUpload, CreatedTime)
VALUES ('1', '1', 0, 0, datetime('now', 'localtime'));
INSERT INTO POS_Staff (Id, StoreId, StoreCode, StaffCode, StaffName, Password, StaffTypeNo, Disabled, IsDelete, IsUpload, IsSys)
VALUES ('1', '1', '0001', '1001', '管理员', 'e10adc3949ba59abbe56e057f20f883e', 'A', 0, 0, 0, 1);
