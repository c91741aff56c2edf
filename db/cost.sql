-- Operation-cost area: operation costs on the 2015 and the current tables,
-- collected costs, HK and other costs and the cost in-bill.
-- Each save goes through P_<table>_ADD / _Update / _Delete with exactly the parameters its
-- DAL sends; order and charge rows are keyed by their IDENTITY ID, main rows by BillCode.

-- 2015 tables: main row (OperationCostDAL).

CREATE PROCEDURE P_OperateCostMain2015_ADD
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
INSERT INTO T_OperateCostMain_2015 (BillCode, Type, HappenSiteCode, HappenSite, HappenTime,
    InOrOutStock, StockName, CiqType, PriceAccount, PriceCurrency, Rate, PriceAccountRMB, Remark,
    Recorder, RecordDate, Modifier, ModifyDate, Auditor, AuditingDate, IsAuditing,
    Operation_Company_Code, Sys_Company_Code)
VALUES (@BillCode, @Type, @HappenSiteCode, @HappenSite, @HappenTime, @InOrOutStock, @StockName,
    @CiqType, @PriceAccount, @PriceCurrency, @Rate, @PriceAccountRMB, @Remark, @Recorder,
    @RecordDate, @Modifier, @ModifyDate, @Auditor, @AuditingDate, @IsAuditing,
    @Operation_Company_Code, @Sys_Company_Code)
GO

CREATE PROCEDURE P_OperateCostMain2015_Update
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
UPDATE T_OperateCostMain_2015 SET Type = @Type, HappenSiteCode = @HappenSiteCode,
    HappenSite = @HappenSite, HappenTime = @HappenTime, InOrOutStock = @InOrOutStock,
    StockName = @StockName, CiqType = @CiqType, PriceAccount = @PriceAccount,
    PriceCurrency = @PriceCurrency, Rate = @Rate, PriceAccountRMB = @PriceAccountRMB,
    Remark = @Remark, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Auditor = @Auditor, AuditingDate = @AuditingDate,
    IsAuditing = @IsAuditing, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code
WHERE BillCode = @BillCode
GO

CREATE PROCEDURE P_OperateCostMain2015_Delete
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostMain_2015 WHERE BillCode = @BillCode
GO

-- Order rows (OperateCostOrder).

CREATE PROCEDURE P_OperateCostOrder2015_ADD
    @BillCode varchar(200), @DispatchingCode varchar(200), @AttemperVehicleCode varchar(200),
    @OrderCode varchar(200), @BusinessCode varchar(200), @ChildCode int,
    @DispatchingType varchar(200), @InOutArea varchar(200)
AS
INSERT INTO T_OperateCostOrder_2015 (BillCode, DispatchingCode, AttemperVehicleCode, OrderCode,
    BusinessCode, ChildCode, DispatchingType, InOutArea)
VALUES (@BillCode, @DispatchingCode, @AttemperVehicleCode, @OrderCode, @BusinessCode, @ChildCode,
    @DispatchingType, @InOutArea)
GO

CREATE PROCEDURE P_OperateCostOrder2015_Update
    @BillCode varchar(200), @ID int, @DispatchingCode varchar(200),
    @AttemperVehicleCode varchar(200), @OrderCode varchar(200), @BusinessCode varchar(200),
    @ChildCode int, @DispatchingType varchar(200), @InOutArea varchar(200)
AS
UPDATE T_OperateCostOrder_2015 SET BillCode = @BillCode, DispatchingCode = @DispatchingCode,
    AttemperVehicleCode = @AttemperVehicleCode, OrderCode = @OrderCode,
    BusinessCode = @BusinessCode, ChildCode = @ChildCode, DispatchingType = @DispatchingType,
    InOutArea = @InOutArea
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostOrder2015_Delete
    @ID int
AS
DELETE FROM T_OperateCostOrder_2015 WHERE ID = @ID
GO

-- Charge rows (OperateCostChargeDAL).

CREATE PROCEDURE P_OperateCostCharge2015_ADD
    @BillCode varchar(200), @ItmClass varchar(200), @RecItemCode varchar(200),
    @RecItmName varchar(200), @CostItemCode varchar(200), @CostItmName varchar(200),
    @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200), @Count decimal(18,4),
    @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime, @DocumentsNO varchar(200),
    @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200), @Remk varchar(200),
    @NeedReceive varchar(200)
AS
INSERT INTO T_OperateCostCharge_2015 (BillCode, ItmClass, RecItemCode, RecItmName, CostItemCode,
    CostItmName, ItmLink, ItmCode, ItmName, Count, Unit, InStockDate, OutStockDate, DocumentsNO,
    Price, SuppCode, SuppName, Remk, NeedReceive)
VALUES (@BillCode, @ItmClass, @RecItemCode, @RecItmName, @CostItemCode, @CostItmName, @ItmLink,
    @ItmCode, @ItmName, @Count, @Unit, @InStockDate, @OutStockDate, @DocumentsNO, @Price, @SuppCode,
    @SuppName, @Remk, @NeedReceive)
GO

CREATE PROCEDURE P_OperateCostCharge2015_Update
    @BillCode varchar(200), @ID int, @ItmClass varchar(200), @RecItemCode varchar(200),
    @RecItmName varchar(200), @CostItemCode varchar(200), @CostItmName varchar(200),
    @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200), @Count decimal(18,4),
    @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime, @DocumentsNO varchar(200),
    @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200), @Remk varchar(200),
    @NeedReceive varchar(200)
AS
UPDATE T_OperateCostCharge_2015 SET BillCode = @BillCode, ItmClass = @ItmClass,
    RecItemCode = @RecItemCode, RecItmName = @RecItmName, CostItemCode = @CostItemCode,
    CostItmName = @CostItmName, ItmLink = @ItmLink, ItmCode = @ItmCode, ItmName = @ItmName,
    Count = @Count, Unit = @Unit, InStockDate = @InStockDate, OutStockDate = @OutStockDate,
    DocumentsNO = @DocumentsNO, Price = @Price, SuppCode = @SuppCode, SuppName = @SuppName,
    Remk = @Remk, NeedReceive = @NeedReceive
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostCharge2015_Delete
    @ID int
AS
DELETE FROM T_OperateCostCharge_2015 WHERE ID = @ID
GO

-- Current tables: main row (OperationCostNewDAL).

CREATE PROCEDURE P_OperateCostMain_ADD
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
INSERT INTO T_OperateCostMain (BillCode, Type, HappenSiteCode, HappenSite, HappenTime, InOrOutStock,
    StockName, CiqType, PriceAccount, PriceCurrency, Rate, PriceAccountRMB, Remark, Recorder,
    RecordDate, Modifier, ModifyDate, Auditor, AuditingDate, IsAuditing, Operation_Company_Code,
    Sys_Company_Code)
VALUES (@BillCode, @Type, @HappenSiteCode, @HappenSite, @HappenTime, @InOrOutStock, @StockName,
    @CiqType, @PriceAccount, @PriceCurrency, @Rate, @PriceAccountRMB, @Remark, @Recorder,
    @RecordDate, @Modifier, @ModifyDate, @Auditor, @AuditingDate, @IsAuditing,
    @Operation_Company_Code, @Sys_Company_Code)
GO

CREATE PROCEDURE P_OperateCostMain_Update
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
UPDATE T_OperateCostMain SET Type = @Type, HappenSiteCode = @HappenSiteCode,
    HappenSite = @HappenSite, HappenTime = @HappenTime, InOrOutStock = @InOrOutStock,
    StockName = @StockName, CiqType = @CiqType, PriceAccount = @PriceAccount,
    PriceCurrency = @PriceCurrency, Rate = @Rate, PriceAccountRMB = @PriceAccountRMB,
    Remark = @Remark, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Auditor = @Auditor, AuditingDate = @AuditingDate,
    IsAuditing = @IsAuditing, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code
WHERE BillCode = @BillCode
GO

CREATE PROCEDURE P_OperateCostMain_Delete
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostMain WHERE BillCode = @BillCode
GO

-- Order rows (OperateCostOrderNew).

CREATE PROCEDURE P_OperateCostOrder_ADD
    @BillCode varchar(200), @DispatchingCode varchar(200), @AttemperVehicleCode varchar(200),
    @OrderCode varchar(200), @BusinessCode varchar(200), @ChildCode int,
    @DispatchingType varchar(200), @InOutArea varchar(200)
AS
INSERT INTO T_OperateCostOrder (BillCode, DispatchingCode, AttemperVehicleCode, OrderCode,
    BusinessCode, ChildCode, DispatchingType, InOutArea)
VALUES (@BillCode, @DispatchingCode, @AttemperVehicleCode, @OrderCode, @BusinessCode, @ChildCode,
    @DispatchingType, @InOutArea)
GO

CREATE PROCEDURE P_OperateCostOrder_Update
    @BillCode varchar(200), @ID int, @DispatchingCode varchar(200),
    @AttemperVehicleCode varchar(200), @OrderCode varchar(200), @BusinessCode varchar(200),
    @ChildCode int, @DispatchingType varchar(200), @InOutArea varchar(200)
AS
UPDATE T_OperateCostOrder SET BillCode = @BillCode, DispatchingCode = @DispatchingCode,
    AttemperVehicleCode = @AttemperVehicleCode, OrderCode = @OrderCode,
    BusinessCode = @BusinessCode, ChildCode = @ChildCode, DispatchingType = @DispatchingType,
    InOutArea = @InOutArea
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostOrder_Delete
    @ID int
AS
DELETE FROM T_OperateCostOrder WHERE ID = @ID
GO

-- Charge rows (OperateCostChargeDALNew).

CREATE PROCEDURE P_OperateCostCharge_ADD
    @BillCode varchar(200), @ItmClass varchar(200), @RecItemCode varchar(200),
    @RecItmName varchar(200), @CostItemCode varchar(200), @CostItmName varchar(200),
    @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200), @Count decimal(18,4),
    @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime, @DocumentsNO varchar(200),
    @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200), @Remk varchar(200)
AS
INSERT INTO T_OperateCostCharge (BillCode, ItmClass, RecItemCode, RecItmName, CostItemCode,
    CostItmName, ItmLink, ItmCode, ItmName, Count, Unit, InStockDate, OutStockDate, DocumentsNO,
    Price, SuppCode, SuppName, Remk)
VALUES (@BillCode, @ItmClass, @RecItemCode, @RecItmName, @CostItemCode, @CostItmName, @ItmLink,
    @ItmCode, @ItmName, @Count, @Unit, @InStockDate, @OutStockDate, @DocumentsNO, @Price, @SuppCode,
    @SuppName, @Remk)
GO

CREATE PROCEDURE P_OperateCostCharge_Update
    @BillCode varchar(200), @ID int, @ItmClass varchar(200), @RecItemCode varchar(200),
    @RecItmName varchar(200), @CostItemCode varchar(200), @CostItmName varchar(200),
    @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200), @Count decimal(18,4),
    @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime, @DocumentsNO varchar(200),
    @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200), @Remk varchar(200)
AS
UPDATE T_OperateCostCharge SET BillCode = @BillCode, ItmClass = @ItmClass,
    RecItemCode = @RecItemCode, RecItmName = @RecItmName, CostItemCode = @CostItemCode,
    CostItmName = @CostItmName, ItmLink = @ItmLink, ItmCode = @ItmCode, ItmName = @ItmName,
    Count = @Count, Unit = @Unit, InStockDate = @InStockDate, OutStockDate = @OutStockDate,
    DocumentsNO = @DocumentsNO, Price = @Price, SuppCode = @SuppCode, SuppName = @SuppName,
    Remk = @Remk
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostCharge_Delete
    @ID int
AS
DELETE FROM T_OperateCostCharge WHERE ID = @ID
GO

-- Collected costs on the current tables: main row (OperationCostCollectDAL).

CREATE PROCEDURE P_OperateCostMainCollect_ADD
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
INSERT INTO T_OperateCostMainCollect (BillCode, Type, HappenSiteCode, HappenSite, HappenTime,
    InOrOutStock, StockName, CiqType, PriceAccount, PriceCurrency, Rate, PriceAccountRMB, Remark,
    Recorder, RecordDate, Modifier, ModifyDate, Auditor, AuditingDate, IsAuditing,
    Operation_Company_Code, Sys_Company_Code)
VALUES (@BillCode, @Type, @HappenSiteCode, @HappenSite, @HappenTime, @InOrOutStock, @StockName,
    @CiqType, @PriceAccount, @PriceCurrency, @Rate, @PriceAccountRMB, @Remark, @Recorder,
    @RecordDate, @Modifier, @ModifyDate, @Auditor, @AuditingDate, @IsAuditing,
    @Operation_Company_Code, @Sys_Company_Code)
GO

CREATE PROCEDURE P_OperateCostMainCollect_Update
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
UPDATE T_OperateCostMainCollect SET Type = @Type, HappenSiteCode = @HappenSiteCode,
    HappenSite = @HappenSite, HappenTime = @HappenTime, InOrOutStock = @InOrOutStock,
    StockName = @StockName, CiqType = @CiqType, PriceAccount = @PriceAccount,
    PriceCurrency = @PriceCurrency, Rate = @Rate, PriceAccountRMB = @PriceAccountRMB,
    Remark = @Remark, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Auditor = @Auditor, AuditingDate = @AuditingDate,
    IsAuditing = @IsAuditing, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code
WHERE BillCode = @BillCode
GO

CREATE PROCEDURE P_OperateCostMainCollect_Delete
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostMainCollect WHERE BillCode = @BillCode
GO

-- Order rows (OperateCostOrderCollect).

CREATE PROCEDURE P_OperateCostOrderCollect_ADD
    @BillCode varchar(200), @DispatchingCode varchar(200), @AttemperVehicleCode varchar(200),
    @OrderCode varchar(200), @BusinessCode varchar(200), @ChildCode int,
    @DispatchingType varchar(200), @InOutArea varchar(200)
AS
INSERT INTO T_OperateCostOrderCollect (BillCode, DispatchingCode, AttemperVehicleCode, OrderCode,
    BusinessCode, ChildCode, DispatchingType, InOutArea)
VALUES (@BillCode, @DispatchingCode, @AttemperVehicleCode, @OrderCode, @BusinessCode, @ChildCode,
    @DispatchingType, @InOutArea)
GO

CREATE PROCEDURE P_OperateCostOrderCollect_Update
    @BillCode varchar(200), @ID int, @DispatchingCode varchar(200),
    @AttemperVehicleCode varchar(200), @OrderCode varchar(200), @BusinessCode varchar(200),
    @ChildCode int, @DispatchingType varchar(200), @InOutArea varchar(200)
AS
UPDATE T_OperateCostOrderCollect SET BillCode = @BillCode, DispatchingCode = @DispatchingCode,
    AttemperVehicleCode = @AttemperVehicleCode, OrderCode = @OrderCode,
    BusinessCode = @BusinessCode, ChildCode = @ChildCode, DispatchingType = @DispatchingType,
    InOutArea = @InOutArea
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostOrderCollect_Delete
    @ID int
AS
DELETE FROM T_OperateCostOrderCollect WHERE ID = @ID
GO

-- Charge rows (OperateCostChargeCollectDAL).

CREATE PROCEDURE P_OperateCostChargeCollect_ADD
    @BillCode varchar(200), @ItmClass varchar(200), @RecItemCode varchar(200),
    @RecItmName varchar(200), @CostItemCode varchar(200), @CostItmName varchar(200),
    @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200), @Count decimal(18,4),
    @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime, @DocumentsNO varchar(200),
    @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200), @Remk varchar(200)
AS
INSERT INTO T_OperateCostChargeCollect (BillCode, ItmClass, RecItemCode, RecItmName, CostItemCode,
    CostItmName, ItmLink, ItmCode, ItmName, Count, Unit, InStockDate, OutStockDate, DocumentsNO,
    Price, SuppCode, SuppName, Remk)
VALUES (@BillCode, @ItmClass, @RecItemCode, @RecItmName, @CostItemCode, @CostItmName, @ItmLink,
    @ItmCode, @ItmName, @Count, @Unit, @InStockDate, @OutStockDate, @DocumentsNO, @Price, @SuppCode,
    @SuppName, @Remk)
GO

CREATE PROCEDURE P_OperateCostChargeCollect_Update
    @BillCode varchar(200), @ID int, @ItmClass varchar(200), @RecItemCode varchar(200),
    @RecItmName varchar(200), @CostItemCode varchar(200), @CostItmName varchar(200),
    @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200), @Count decimal(18,4),
    @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime, @DocumentsNO varchar(200),
    @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200), @Remk varchar(200)
AS
UPDATE T_OperateCostChargeCollect SET BillCode = @BillCode, ItmClass = @ItmClass,
    RecItemCode = @RecItemCode, RecItmName = @RecItmName, CostItemCode = @CostItemCode,
    CostItmName = @CostItmName, ItmLink = @ItmLink, ItmCode = @ItmCode, ItmName = @ItmName,
    Count = @Count, Unit = @Unit, InStockDate = @InStockDate, OutStockDate = @OutStockDate,
    DocumentsNO = @DocumentsNO, Price = @Price, SuppCode = @SuppCode, SuppName = @SuppName,
    Remk = @Remk
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostChargeCollect_Delete
    @ID int
AS
DELETE FROM T_OperateCostChargeCollect WHERE ID = @ID
GO

-- Collected costs on the 2015 tables: main row (OperationCostCollectNewDAL).

CREATE PROCEDURE P_OperateCostMainCollect2015_ADD
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
INSERT INTO T_OperateCostMainCollect_2015 (BillCode, Type, HappenSiteCode, HappenSite, HappenTime,
    InOrOutStock, StockName, CiqType, PriceAccount, PriceCurrency, Rate, PriceAccountRMB, Remark,
    Recorder, RecordDate, Modifier, ModifyDate, Auditor, AuditingDate, IsAuditing,
    Operation_Company_Code, Sys_Company_Code)
VALUES (@BillCode, @Type, @HappenSiteCode, @HappenSite, @HappenTime, @InOrOutStock, @StockName,
    @CiqType, @PriceAccount, @PriceCurrency, @Rate, @PriceAccountRMB, @Remark, @Recorder,
    @RecordDate, @Modifier, @ModifyDate, @Auditor, @AuditingDate, @IsAuditing,
    @Operation_Company_Code, @Sys_Company_Code)
GO

CREATE PROCEDURE P_OperateCostMainCollect2015_Update
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
UPDATE T_OperateCostMainCollect_2015 SET Type = @Type, HappenSiteCode = @HappenSiteCode,
    HappenSite = @HappenSite, HappenTime = @HappenTime, InOrOutStock = @InOrOutStock,
    StockName = @StockName, CiqType = @CiqType, PriceAccount = @PriceAccount,
    PriceCurrency = @PriceCurrency, Rate = @Rate, PriceAccountRMB = @PriceAccountRMB,
    Remark = @Remark, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Auditor = @Auditor, AuditingDate = @AuditingDate,
    IsAuditing = @IsAuditing, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code
WHERE BillCode = @BillCode
GO

CREATE PROCEDURE P_OperateCostMainCollect2015_Delete
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostMainCollect_2015 WHERE BillCode = @BillCode
GO

-- Order rows (OperateCostOrderCollectNew).

CREATE PROCEDURE P_OperateCostOrderCollect2015_ADD
    @BillCode varchar(200), @DispatchingCode varchar(200), @AttemperVehicleCode varchar(200),
    @OrderCode varchar(200), @BusinessCode varchar(200), @ChildCode int,
    @DispatchingType varchar(200), @InOutArea varchar(200)
AS
INSERT INTO T_OperateCostOrderCollect_2015 (BillCode, DispatchingCode, AttemperVehicleCode,
    OrderCode, BusinessCode, ChildCode, DispatchingType, InOutArea)
VALUES (@BillCode, @DispatchingCode, @AttemperVehicleCode, @OrderCode, @BusinessCode, @ChildCode,
    @DispatchingType, @InOutArea)
GO

CREATE PROCEDURE P_OperateCostOrderCollect2015_Update
    @BillCode varchar(200), @ID int, @DispatchingCode varchar(200),
    @AttemperVehicleCode varchar(200), @OrderCode varchar(200), @BusinessCode varchar(200),
    @ChildCode int, @DispatchingType varchar(200), @InOutArea varchar(200)
AS
UPDATE T_OperateCostOrderCollect_2015 SET BillCode = @BillCode, DispatchingCode = @DispatchingCode,
    AttemperVehicleCode = @AttemperVehicleCode, OrderCode = @OrderCode,
    BusinessCode = @BusinessCode, ChildCode = @ChildCode, DispatchingType = @DispatchingType,
    InOutArea = @InOutArea
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostOrderCollect2015_Delete
    @ID int
AS
DELETE FROM T_OperateCostOrderCollect_2015 WHERE ID = @ID
GO

-- Charge rows (OperateCostChargeCollectNewDAL).

CREATE PROCEDURE P_OperateCostChargeCollect2015_ADD
    @BillCode varchar(200), @ItmClass varchar(200), @RecItemCode varchar(200),
    @RecItmName varchar(200), @CostItemCode varchar(200), @CostItmName varchar(200),
    @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200), @Count decimal(18,4),
    @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime, @DocumentsNO varchar(200),
    @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200), @Remk varchar(200),
    @NeedReceive varchar(200)
AS
INSERT INTO T_OperateCostChargeCollect_2015 (BillCode, ItmClass, RecItemCode, RecItmName,
    CostItemCode, CostItmName, ItmLink, ItmCode, ItmName, Count, Unit, InStockDate, OutStockDate,
    DocumentsNO, Price, SuppCode, SuppName, Remk, NeedReceive)
VALUES (@BillCode, @ItmClass, @RecItemCode, @RecItmName, @CostItemCode, @CostItmName, @ItmLink,
    @ItmCode, @ItmName, @Count, @Unit, @InStockDate, @OutStockDate, @DocumentsNO, @Price, @SuppCode,
    @SuppName, @Remk, @NeedReceive)
GO

CREATE PROCEDURE P_OperateCostChargeCollect2015_Update
    @BillCode varchar(200), @ID int, @ItmClass varchar(200), @RecItemCode varchar(200),
    @RecItmName varchar(200), @CostItemCode varchar(200), @CostItmName varchar(200),
    @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200), @Count decimal(18,4),
    @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime, @DocumentsNO varchar(200),
    @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200), @Remk varchar(200),
    @NeedReceive varchar(200)
AS
UPDATE T_OperateCostChargeCollect_2015 SET BillCode = @BillCode, ItmClass = @ItmClass,
    RecItemCode = @RecItemCode, RecItmName = @RecItmName, CostItemCode = @CostItemCode,
    CostItmName = @CostItmName, ItmLink = @ItmLink, ItmCode = @ItmCode, ItmName = @ItmName,
    Count = @Count, Unit = @Unit, InStockDate = @InStockDate, OutStockDate = @OutStockDate,
    DocumentsNO = @DocumentsNO, Price = @Price, SuppCode = @SuppCode, SuppName = @SuppName,
    Remk = @Remk, NeedReceive = @NeedReceive
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostChargeCollect2015_Delete
    @ID int
AS
DELETE FROM T_OperateCostChargeCollect_2015 WHERE ID = @ID
GO

-- HK costs: main row (OperationCostHKDAL).

CREATE PROCEDURE P_OperateCostMainHK_ADD
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
INSERT INTO T_OperateCostMain_HK (BillCode, Type, HappenSiteCode, HappenSite, HappenTime,
    InOrOutStock, StockName, CiqType, PriceAccount, PriceCurrency, Rate, PriceAccountRMB, Remark,
    Recorder, RecordDate, Modifier, ModifyDate, Auditor, AuditingDate, IsAuditing,
    Operation_Company_Code, Sys_Company_Code)
VALUES (@BillCode, @Type, @HappenSiteCode, @HappenSite, @HappenTime, @InOrOutStock, @StockName,
    @CiqType, @PriceAccount, @PriceCurrency, @Rate, @PriceAccountRMB, @Remark, @Recorder,
    @RecordDate, @Modifier, @ModifyDate, @Auditor, @AuditingDate, @IsAuditing,
    @Operation_Company_Code, @Sys_Company_Code)
GO

CREATE PROCEDURE P_OperateCostMainHK_Update
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
UPDATE T_OperateCostMain_HK SET Type = @Type, HappenSiteCode = @HappenSiteCode,
    HappenSite = @HappenSite, HappenTime = @HappenTime, InOrOutStock = @InOrOutStock,
    StockName = @StockName, CiqType = @CiqType, PriceAccount = @PriceAccount,
    PriceCurrency = @PriceCurrency, Rate = @Rate, PriceAccountRMB = @PriceAccountRMB,
    Remark = @Remark, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Auditor = @Auditor, AuditingDate = @AuditingDate,
    IsAuditing = @IsAuditing, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code
WHERE BillCode = @BillCode
GO

CREATE PROCEDURE P_OperateCostMainHK_Delete
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostMain_HK WHERE BillCode = @BillCode
GO

-- HK charge rows (OperateCostChargeHKDAL).

CREATE PROCEDURE P_OperateCostCharge_HK_ADD
    @BillCode varchar(200), @BillNO varchar(200), @DispatchingCode varchar(200),
    @AttemperVehicleCode varchar(200), @OrderCode varchar(200), @BusinessCode varchar(200),
    @ChildCode int, @DispatchingType varchar(200), @InOutArea varchar(200), @ItmClass varchar(200),
    @RecItemCode varchar(200), @RecItmName varchar(200), @CostItemCode varchar(200),
    @CostItmName varchar(200), @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200),
    @Count decimal(18,4), @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime,
    @DocumentsNO varchar(200), @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200),
    @Remk varchar(200)
AS
INSERT INTO T_OperateCostCharge_HK (BillCode, BillNO, DispatchingCode, AttemperVehicleCode,
    OrderCode, BusinessCode, ChildCode, DispatchingType, InOutArea, ItmClass, RecItemCode,
    RecItmName, CostItemCode, CostItmName, ItmLink, ItmCode, ItmName, Count, Unit, InStockDate,
    OutStockDate, DocumentsNO, Price, SuppCode, SuppName, Remk)
VALUES (@BillCode, @BillNO, @DispatchingCode, @AttemperVehicleCode, @OrderCode, @BusinessCode,
    @ChildCode, @DispatchingType, @InOutArea, @ItmClass, @RecItemCode, @RecItmName, @CostItemCode,
    @CostItmName, @ItmLink, @ItmCode, @ItmName, @Count, @Unit, @InStockDate, @OutStockDate,
    @DocumentsNO, @Price, @SuppCode, @SuppName, @Remk)
GO

CREATE PROCEDURE P_OperateCostCharge_HK_Update
    @BillCode varchar(200), @ID int, @BillNO varchar(200), @DispatchingCode varchar(200),
    @AttemperVehicleCode varchar(200), @OrderCode varchar(200), @BusinessCode varchar(200),
    @ChildCode int, @DispatchingType varchar(200), @InOutArea varchar(200), @ItmClass varchar(200),
    @RecItemCode varchar(200), @RecItmName varchar(200), @CostItemCode varchar(200),
    @CostItmName varchar(200), @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200),
    @Count decimal(18,4), @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime,
    @DocumentsNO varchar(200), @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200),
    @Remk varchar(200)
AS
UPDATE T_OperateCostCharge_HK SET BillCode = @BillCode, BillNO = @BillNO,
    DispatchingCode = @DispatchingCode, AttemperVehicleCode = @AttemperVehicleCode,
    OrderCode = @OrderCode, BusinessCode = @BusinessCode, ChildCode = @ChildCode,
    DispatchingType = @DispatchingType, InOutArea = @InOutArea, ItmClass = @ItmClass,
    RecItemCode = @RecItemCode, RecItmName = @RecItmName, CostItemCode = @CostItemCode,
    CostItmName = @CostItmName, ItmLink = @ItmLink, ItmCode = @ItmCode, ItmName = @ItmName,
    Count = @Count, Unit = @Unit, InStockDate = @InStockDate, OutStockDate = @OutStockDate,
    DocumentsNO = @DocumentsNO, Price = @Price, SuppCode = @SuppCode, SuppName = @SuppName,
    Remk = @Remk
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostCharge_HK_Delete
    @ID int
AS
DELETE FROM T_OperateCostCharge_HK WHERE ID = @ID
GO

-- Other costs: main row (OperationCostOtherDAL).

CREATE PROCEDURE P_OperateCostMainOther_ADD
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
INSERT INTO T_OperateCostMain_Other (BillCode, Type, HappenSiteCode, HappenSite, HappenTime,
    InOrOutStock, StockName, CiqType, PriceAccount, PriceCurrency, Rate, PriceAccountRMB, Remark,
    Recorder, RecordDate, Modifier, ModifyDate, Auditor, AuditingDate, IsAuditing,
    Operation_Company_Code, Sys_Company_Code)
VALUES (@BillCode, @Type, @HappenSiteCode, @HappenSite, @HappenTime, @InOrOutStock, @StockName,
    @CiqType, @PriceAccount, @PriceCurrency, @Rate, @PriceAccountRMB, @Remark, @Recorder,
    @RecordDate, @Modifier, @ModifyDate, @Auditor, @AuditingDate, @IsAuditing,
    @Operation_Company_Code, @Sys_Company_Code)
GO

CREATE PROCEDURE P_OperateCostMainOther_Update
    @BillCode varchar(200), @Type varchar(200), @HappenSiteCode varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @InOrOutStock varchar(200),
    @StockName varchar(200), @CiqType varchar(200), @PriceAccount decimal(18,4),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200)
AS
UPDATE T_OperateCostMain_Other SET Type = @Type, HappenSiteCode = @HappenSiteCode,
    HappenSite = @HappenSite, HappenTime = @HappenTime, InOrOutStock = @InOrOutStock,
    StockName = @StockName, CiqType = @CiqType, PriceAccount = @PriceAccount,
    PriceCurrency = @PriceCurrency, Rate = @Rate, PriceAccountRMB = @PriceAccountRMB,
    Remark = @Remark, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Auditor = @Auditor, AuditingDate = @AuditingDate,
    IsAuditing = @IsAuditing, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code
WHERE BillCode = @BillCode
GO

CREATE PROCEDURE P_OperateCostMainOther_Delete
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostMain_Other WHERE BillCode = @BillCode
GO

-- Other order rows (OperateCostOrderOther).

CREATE PROCEDURE P_OperateCostOrderOther_ADD
    @BillCode varchar(200), @DispatchingCode varchar(200), @AttemperVehicleCode varchar(200),
    @OrderCode varchar(200), @BusinessCode varchar(200), @ChildCode int,
    @DispatchingType varchar(200), @InOutArea varchar(200)
AS
INSERT INTO T_OperateCostOrder_Other (BillCode, DispatchingCode, AttemperVehicleCode, OrderCode,
    BusinessCode, ChildCode, DispatchingType, InOutArea)
VALUES (@BillCode, @DispatchingCode, @AttemperVehicleCode, @OrderCode, @BusinessCode, @ChildCode,
    @DispatchingType, @InOutArea)
GO

CREATE PROCEDURE P_OperateCostOrderOther_Update
    @BillCode varchar(200), @ID int, @DispatchingCode varchar(200),
    @AttemperVehicleCode varchar(200), @OrderCode varchar(200), @BusinessCode varchar(200),
    @ChildCode int, @DispatchingType varchar(200), @InOutArea varchar(200)
AS
UPDATE T_OperateCostOrder_Other SET BillCode = @BillCode, DispatchingCode = @DispatchingCode,
    AttemperVehicleCode = @AttemperVehicleCode, OrderCode = @OrderCode,
    BusinessCode = @BusinessCode, ChildCode = @ChildCode, DispatchingType = @DispatchingType,
    InOutArea = @InOutArea
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostOrderOther_Delete
    @ID int
AS
DELETE FROM T_OperateCostOrder_Other WHERE ID = @ID
GO

-- Other charge rows (OperateCostChargeOtherDAL).

CREATE PROCEDURE P_OperateCostChargeOther_ADD
    @BillCode varchar(200), @ItmClass varchar(200), @RecItemCode varchar(200),
    @RecItmName varchar(200), @CostItemCode varchar(200), @CostItmName varchar(200),
    @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200), @Count decimal(18,4),
    @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime, @DocumentsNO varchar(200),
    @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200), @Remk varchar(200),
    @NeedReceive varchar(200)
AS
INSERT INTO T_OperateCostCharge_Other (BillCode, ItmClass, RecItemCode, RecItmName, CostItemCode,
    CostItmName, ItmLink, ItmCode, ItmName, Count, Unit, InStockDate, OutStockDate, DocumentsNO,
    Price, SuppCode, SuppName, Remk, NeedReceive)
VALUES (@BillCode, @ItmClass, @RecItemCode, @RecItmName, @CostItemCode, @CostItmName, @ItmLink,
    @ItmCode, @ItmName, @Count, @Unit, @InStockDate, @OutStockDate, @DocumentsNO, @Price, @SuppCode,
    @SuppName, @Remk, @NeedReceive)
GO

CREATE PROCEDURE P_OperateCostChargeOther_Update
    @BillCode varchar(200), @ID int, @ItmClass varchar(200), @RecItemCode varchar(200),
    @RecItmName varchar(200), @CostItemCode varchar(200), @CostItmName varchar(200),
    @ItmLink varchar(200), @ItmCode varchar(200), @ItmName varchar(200), @Count decimal(18,4),
    @Unit varchar(200), @InStockDate datetime, @OutStockDate datetime, @DocumentsNO varchar(200),
    @Price decimal(18,4), @SuppCode varchar(200), @SuppName varchar(200), @Remk varchar(200),
    @NeedReceive varchar(200)
AS
UPDATE T_OperateCostCharge_Other SET BillCode = @BillCode, ItmClass = @ItmClass,
    RecItemCode = @RecItemCode, RecItmName = @RecItmName, CostItemCode = @CostItemCode,
    CostItmName = @CostItmName, ItmLink = @ItmLink, ItmCode = @ItmCode, ItmName = @ItmName,
    Count = @Count, Unit = @Unit, InStockDate = @InStockDate, OutStockDate = @OutStockDate,
    DocumentsNO = @DocumentsNO, Price = @Price, SuppCode = @SuppCode, SuppName = @SuppName,
    Remk = @Remk, NeedReceive = @NeedReceive
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostChargeOther_Delete
    @ID int
AS
DELETE FROM T_OperateCostCharge_Other WHERE ID = @ID
GO

-- Cost in-bill: main row (T_OperateCostInBillMainDAL).

CREATE PROCEDURE P_OperateCostInBillMain_ADD
    @BillCode varchar(200), @SuppCode varchar(200), @SuppName varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @CancelAfterVerificationCode varchar(200),
    @ExpenseAccount varchar(200), @InOrOutStock varchar(200), @StockName varchar(200),
    @PriceAccount decimal(18,4), @PriceCiq decimal(18,4), @PriceCiqReason varchar(200),
    @PriceStation decimal(18,4), @PriceStationReason nvarchar(200), @PricePerson decimal(18,4),
    @PricePersonReason varchar(200), @PriceOther decimal(18,4), @PriceOtherReason varchar(200),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing nvarchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceAccountRMB decimal(18,4),
    @Type varchar(200), @HappenSiteCode varchar(200), @TradeModel varchar(200),
    @CiqModel varchar(200), @CiqType varchar(200)
AS
INSERT INTO T_OperateCostInBillMain (BillCode, SuppCode, SuppName, HappenSite, HappenTime,
    CancelAfterVerificationCode, ExpenseAccount, InOrOutStock, StockName, PriceAccount, PriceCiq,
    PriceCiqReason, PriceStation, PriceStationReason, PricePerson, PricePersonReason, PriceOther,
    PriceOtherReason, Remark, Recorder, RecordDate, Modifier, ModifyDate, Auditor, AuditingDate,
    IsAuditing, Operation_Company_Code, Sys_Company_Code, PriceCurrency, Rate, PriceAccountRMB,
    Type, HappenSiteCode, TradeModel, CiqModel, CiqType)
VALUES (@BillCode, @SuppCode, @SuppName, @HappenSite, @HappenTime, @CancelAfterVerificationCode,
    @ExpenseAccount, @InOrOutStock, @StockName, @PriceAccount, @PriceCiq, @PriceCiqReason,
    @PriceStation, @PriceStationReason, @PricePerson, @PricePersonReason, @PriceOther,
    @PriceOtherReason, @Remark, @Recorder, @RecordDate, @Modifier, @ModifyDate, @Auditor,
    @AuditingDate, @IsAuditing, @Operation_Company_Code, @Sys_Company_Code, @PriceCurrency, @Rate,
    @PriceAccountRMB, @Type, @HappenSiteCode, @TradeModel, @CiqModel, @CiqType)
GO

CREATE PROCEDURE P_OperateCostInBillMain_Update
    @BillCode varchar(200), @SuppCode varchar(200), @SuppName varchar(200),
    @HappenSite varchar(200), @HappenTime datetime, @CancelAfterVerificationCode varchar(200),
    @ExpenseAccount varchar(200), @InOrOutStock varchar(200), @StockName varchar(200),
    @PriceAccount decimal(18,4), @PriceCiq decimal(18,4), @PriceCiqReason varchar(200),
    @PriceStation decimal(18,4), @PriceStationReason nvarchar(200), @PricePerson decimal(18,4),
    @PricePersonReason varchar(200), @PriceOther decimal(18,4), @PriceOtherReason varchar(200),
    @Remark varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing nvarchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @HappenSiteCode varchar(200), @PriceCurrency varchar(200), @Rate decimal(18,4),
    @PriceAccountRMB decimal(18,4), @Type varchar(200), @TradeModel varchar(200),
    @CiqModel varchar(200), @CiqType varchar(200)
AS
UPDATE T_OperateCostInBillMain SET SuppCode = @SuppCode, SuppName = @SuppName,
    HappenSite = @HappenSite, HappenTime = @HappenTime,
    CancelAfterVerificationCode = @CancelAfterVerificationCode, ExpenseAccount = @ExpenseAccount,
    InOrOutStock = @InOrOutStock, StockName = @StockName, PriceAccount = @PriceAccount,
    PriceCiq = @PriceCiq, PriceCiqReason = @PriceCiqReason, PriceStation = @PriceStation,
    PriceStationReason = @PriceStationReason, PricePerson = @PricePerson,
    PricePersonReason = @PricePersonReason, PriceOther = @PriceOther,
    PriceOtherReason = @PriceOtherReason, Remark = @Remark, Recorder = @Recorder,
    RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate, Auditor = @Auditor,
    AuditingDate = @AuditingDate, IsAuditing = @IsAuditing,
    Operation_Company_Code = @Operation_Company_Code, Sys_Company_Code = @Sys_Company_Code,
    HappenSiteCode = @HappenSiteCode, PriceCurrency = @PriceCurrency, Rate = @Rate,
    PriceAccountRMB = @PriceAccountRMB, Type = @Type, TradeModel = @TradeModel,
    CiqModel = @CiqModel, CiqType = @CiqType
WHERE BillCode = @BillCode
GO

CREATE PROCEDURE P_OperateCostInBillMain_Delete
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostInBillMain WHERE BillCode = @BillCode
GO

-- Order rows (T_OperateCostInBillOrderDAL).

CREATE PROCEDURE P_OperateCostInBillOrder_ADD
    @BillCode nvarchar(200), @ChildCode nvarchar(200), @DispatchingCode varchar(200),
    @OrderCode varchar(200), @BusinessCode varchar(200), @ShipperCode varchar(200),
    @ShipperName varchar(200), @ConsigneeCode varchar(200), @ConsigneeName varchar(200),
    @BalanceCustCode varchar(200), @BalanceCustName varchar(200), @Volume decimal(18,4),
    @GrossWeight decimal(18,4), @Plate decimal(18,4), @IsMainCostOrder varchar(200),
    @AttemperVehicleCode varchar(200)
AS
INSERT INTO T_OperateCostInBillOrder (BillCode, ChildCode, DispatchingCode, OrderCode, BusinessCode,
    ShipperCode, ShipperName, ConsigneeCode, ConsigneeName, BalanceCustCode, BalanceCustName,
    Volume, GrossWeight, Plate, IsMainCostOrder, AttemperVehicleCode)
VALUES (@BillCode, @ChildCode, @DispatchingCode, @OrderCode, @BusinessCode, @ShipperCode,
    @ShipperName, @ConsigneeCode, @ConsigneeName, @BalanceCustCode, @BalanceCustName, @Volume,
    @GrossWeight, @Plate, @IsMainCostOrder, @AttemperVehicleCode)
GO

CREATE PROCEDURE P_OperateCostInBillOrder_Update
    @BillCode nvarchar(200), @ChildCode nvarchar(200), @ID int, @DispatchingCode varchar(200),
    @OrderCode varchar(200), @BusinessCode varchar(200), @ShipperCode varchar(200),
    @ShipperName varchar(200), @ConsigneeCode varchar(200), @ConsigneeName varchar(200),
    @BalanceCustCode varchar(200), @BalanceCustName varchar(200), @Volume decimal(18,4),
    @GrossWeight decimal(18,4), @Plate decimal(18,4), @IsMainCostOrder varchar(200),
    @AttemperVehicleCode varchar(200)
AS
UPDATE T_OperateCostInBillOrder SET BillCode = @BillCode, ChildCode = @ChildCode,
    DispatchingCode = @DispatchingCode, OrderCode = @OrderCode, BusinessCode = @BusinessCode,
    ShipperCode = @ShipperCode, ShipperName = @ShipperName, ConsigneeCode = @ConsigneeCode,
    ConsigneeName = @ConsigneeName, BalanceCustCode = @BalanceCustCode,
    BalanceCustName = @BalanceCustName, Volume = @Volume, GrossWeight = @GrossWeight,
    Plate = @Plate, IsMainCostOrder = @IsMainCostOrder, AttemperVehicleCode = @AttemperVehicleCode
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostInBillOrder_Delete
    @ID int
AS
DELETE FROM T_OperateCostInBillOrder WHERE ID = @ID
GO

-- Expense rows (T_OperateCostInBillExpensesDAL); its delete takes the bill code.

CREATE PROCEDURE P_OperateCostInBillExpenses_ADD
    @BillCode varchar(200), @SubjectCode varchar(200), @CostPriceName varchar(200),
    @Unit varchar(200), @Count decimal(18,4), @DayS decimal(18,4), @DocumentsNO varchar(200),
    @ShortTranshipLine varchar(200), @Remk varchar(200), @Price decimal(18,4),
    @PriceCurrency varchar(200), @PriceRMB decimal(18,4), @Rate decimal(18,4)
AS
INSERT INTO T_OperateCostInBillExpenses (BillCode, SubjectCode, CostPriceName, Unit, Count, DayS,
    DocumentsNO, ShortTranshipLine, Remk, Price, PriceCurrency, PriceRMB, Rate)
VALUES (@BillCode, @SubjectCode, @CostPriceName, @Unit, @Count, @DayS, @DocumentsNO,
    @ShortTranshipLine, @Remk, @Price, @PriceCurrency, @PriceRMB, @Rate)
GO

CREATE PROCEDURE P_OperateCostInBillExpenses_Update
    @BillCode varchar(200), @ID int, @SubjectCode varchar(200), @CostPriceName varchar(200),
    @Unit varchar(200), @Count decimal(18,4), @DayS decimal(18,4), @DocumentsNO varchar(200),
    @ShortTranshipLine varchar(200), @Remk varchar(200), @Price decimal(18,4),
    @PriceCurrency varchar(200), @PriceRMB decimal(18,4), @Rate decimal(18,4)
AS
UPDATE T_OperateCostInBillExpenses SET BillCode = @BillCode, SubjectCode = @SubjectCode,
    CostPriceName = @CostPriceName, Unit = @Unit, Count = @Count, DayS = @DayS,
    DocumentsNO = @DocumentsNO, ShortTranshipLine = @ShortTranshipLine, Remk = @Remk,
    Price = @Price, PriceCurrency = @PriceCurrency, PriceRMB = @PriceRMB, Rate = @Rate
WHERE ID = @ID
GO

CREATE PROCEDURE P_OperateCostInBillExpenses_Delete
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostInBillExpenses WHERE BillCode = @BillCode
GO

-- Payable and receivable recalculation, run by each BLL after its save in the same transaction.
-- Payable: per supplier, the sum of Count * Price over the bill's charge rows. Receivable: per
-- receivable item, the same sum over the receivable rows, stamped with the bill's site and date;
-- @Optstr 'UPDATE' recalculates, any other value only clears. The 2015 and current procedures of
-- one family fill the same info tables.

-- Totals of a 2015 bill (OperationCostBLL).
-- Receivable rows: those marked NeedReceive = 'Y'.
CREATE PROCEDURE P_OperateCostPayAbleInfo_Calc
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostPayAbleInfo WHERE BillCode = @BillCode
INSERT INTO T_OperateCostPayAbleInfo (BillCode, SuppCode, SuppName, PayAbleAmount)
SELECT BillCode, SuppCode, SuppName, SUM(ISNULL(Count, 0) * ISNULL(Price, 0)) FROM T_OperateCostCharge_2015
WHERE BillCode = @BillCode GROUP BY BillCode, SuppCode, SuppName
GO

CREATE PROCEDURE P_OperateCostRecAbleInfo_Calc
    @Billcode varchar(200), @HappenSiteCode varchar(200), @HappenTime datetime, @Optstr varchar(20)
AS
DELETE FROM T_OperateCostRecAbleInfo WHERE BillCode = @Billcode
IF @Optstr = 'UPDATE'
    INSERT INTO T_OperateCostRecAbleInfo (BillCode, RecItemCode, RecItmName, HappenSiteCode, HappenTime, RecAbleAmount)
    SELECT BillCode, RecItemCode, RecItmName, @HappenSiteCode, @HappenTime,
        SUM(ISNULL(Count, 0) * ISNULL(Price, 0)) FROM T_OperateCostCharge_2015
    WHERE BillCode = @Billcode AND NeedReceive = 'Y' GROUP BY BillCode, RecItemCode, RecItmName
GO

-- Totals of a bill on the current tables (OperationCostNewBLL), same info tables.
-- Receivable rows: those that name a receivable item (this table has no NeedReceive).
CREATE PROCEDURE P_SumOperateCostPayAbleInfo_New
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostPayAbleInfo WHERE BillCode = @BillCode
INSERT INTO T_OperateCostPayAbleInfo (BillCode, SuppCode, SuppName, PayAbleAmount)
SELECT BillCode, SuppCode, SuppName, SUM(ISNULL(Count, 0) * ISNULL(Price, 0)) FROM T_OperateCostCharge
WHERE BillCode = @BillCode GROUP BY BillCode, SuppCode, SuppName
GO

CREATE PROCEDURE P_SumOperateCostRecAbleInfo_New
    @Billcode varchar(200), @HappenSiteCode varchar(200), @HappenTime datetime, @Optstr varchar(20)
AS
DELETE FROM T_OperateCostRecAbleInfo WHERE BillCode = @Billcode
IF @Optstr = 'UPDATE'
    INSERT INTO T_OperateCostRecAbleInfo (BillCode, RecItemCode, RecItmName, HappenSiteCode, HappenTime, RecAbleAmount)
    SELECT BillCode, RecItemCode, RecItmName, @HappenSiteCode, @HappenTime,
        SUM(ISNULL(Count, 0) * ISNULL(Price, 0)) FROM T_OperateCostCharge
    WHERE BillCode = @Billcode AND ISNULL(RecItemCode, '') <> '' GROUP BY BillCode, RecItemCode, RecItmName
GO

-- Totals of a collected bill on the current tables (OperationCostCollectBLL).
-- Receivable rows: those that name a receivable item (this table has no NeedReceive).
CREATE PROCEDURE P_SumOperateCostPayAbleInfoCollect
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostCollectPayAbleInfo WHERE BillCode = @BillCode
INSERT INTO T_OperateCostCollectPayAbleInfo (BillCode, SuppCode, SuppName, PayAbleAmount)
SELECT BillCode, SuppCode, SuppName, SUM(ISNULL(Count, 0) * ISNULL(Price, 0)) FROM T_OperateCostChargeCollect
WHERE BillCode = @BillCode GROUP BY BillCode, SuppCode, SuppName
GO

CREATE PROCEDURE P_SumOperateCostRecAbleInfoCollect
    @Billcode varchar(200), @HappenSiteCode varchar(200), @HappenTime datetime, @Optstr varchar(20)
AS
DELETE FROM T_OperateCostCollectRecAbleInfo WHERE BillCode = @Billcode
IF @Optstr = 'UPDATE'
    INSERT INTO T_OperateCostCollectRecAbleInfo (BillCode, RecItemCode, RecItmName, HappenSiteCode, HappenTime, RecAbleAmount)
    SELECT BillCode, RecItemCode, RecItmName, @HappenSiteCode, @HappenTime,
        SUM(ISNULL(Count, 0) * ISNULL(Price, 0)) FROM T_OperateCostChargeCollect
    WHERE BillCode = @Billcode AND ISNULL(RecItemCode, '') <> '' GROUP BY BillCode, RecItemCode, RecItmName
GO

-- Totals of a collected bill on the 2015 tables (OperationCostCollectNewBLL).
-- Receivable rows: those marked NeedReceive = 'Y'.
CREATE PROCEDURE P_OperateCostCollectPayAbleInfo_Calc
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostCollectPayAbleInfo WHERE BillCode = @BillCode
INSERT INTO T_OperateCostCollectPayAbleInfo (BillCode, SuppCode, SuppName, PayAbleAmount)
SELECT BillCode, SuppCode, SuppName, SUM(ISNULL(Count, 0) * ISNULL(Price, 0)) FROM T_OperateCostChargeCollect_2015
WHERE BillCode = @BillCode GROUP BY BillCode, SuppCode, SuppName
GO

CREATE PROCEDURE P_OperateCostCollectRecAbleInfo_Calc
    @Billcode varchar(200), @HappenSiteCode varchar(200), @HappenTime datetime, @Optstr varchar(20)
AS
DELETE FROM T_OperateCostCollectRecAbleInfo WHERE BillCode = @Billcode
IF @Optstr = 'UPDATE'
    INSERT INTO T_OperateCostCollectRecAbleInfo (BillCode, RecItemCode, RecItmName, HappenSiteCode, HappenTime, RecAbleAmount)
    SELECT BillCode, RecItemCode, RecItmName, @HappenSiteCode, @HappenTime,
        SUM(ISNULL(Count, 0) * ISNULL(Price, 0)) FROM T_OperateCostChargeCollect_2015
    WHERE BillCode = @Billcode AND NeedReceive = 'Y' GROUP BY BillCode, RecItemCode, RecItmName
GO

-- Totals of an other-cost bill (OperationCostOtherBLL).
-- Receivable rows: those marked NeedReceive = 'Y'.
CREATE PROCEDURE P_OperateCostOtherPayAbleInfo_Calc
    @BillCode varchar(200)
AS
DELETE FROM T_OperateCostOtherPayAbleInfo WHERE BillCode = @BillCode
INSERT INTO T_OperateCostOtherPayAbleInfo (BillCode, SuppCode, SuppName, PayAbleAmount)
SELECT BillCode, SuppCode, SuppName, SUM(ISNULL(Count, 0) * ISNULL(Price, 0)) FROM T_OperateCostCharge_Other
WHERE BillCode = @BillCode GROUP BY BillCode, SuppCode, SuppName
GO

CREATE PROCEDURE P_OperateCostOtherRecAbleInfo_Calc
    @Billcode varchar(200), @HappenSiteCode varchar(200), @HappenTime datetime, @Optstr varchar(20)
AS
DELETE FROM T_OperateCostOtherRecAbleInfo WHERE BillCode = @Billcode
IF @Optstr = 'UPDATE'
    INSERT INTO T_OperateCostOtherRecAbleInfo (BillCode, RecItemCode, RecItmName, HappenSiteCode, HappenTime, RecAbleAmount)
    SELECT BillCode, RecItemCode, RecItmName, @HappenSiteCode, @HappenTime,
        SUM(ISNULL(Count, 0) * ISNULL(Price, 0)) FROM T_OperateCostCharge_Other
    WHERE BillCode = @Billcode AND NeedReceive = 'Y' GROUP BY BillCode, RecItemCode, RecItmName
GO
