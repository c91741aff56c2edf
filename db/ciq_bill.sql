-- CIQ bill area: customs goods relation and filed goods, inbound pick-up bill with its
-- list, details, service info, delivery notice and states, collate-bind declaration
-- and the customs goods bound quantity. Keys (KeyID) come from the caller;
-- RowID is an identity; bill and delivery numbers come from p_getSysDocNO (system.sql).

-- CIQ goods code <-> order goods relation (DALDataBaseOrderGoodsAndCIQGoodsRelation).
-- V_baseCIQ_GoodsRelation is in warehouse.sql.
CREATE PROCEDURE P_baseCIQ_GoodsRelation_ADD
    @CIQGoodsNumber varchar(200), @BooksNumeber varchar(200), @Cust_Code varchar(200),
    @GoodsRowID decimal(18,0), @FirstConvertQuotiety decimal(18,4),
    @SecondConvertQuotiety decimal(18,4), @DeclareUnit varchar(200)
AS
INSERT INTO T_baseCIQ_GoodsRelation (CIQGoodsNumber, BooksNumeber, Cust_Code, GoodsRowID, FirstConvertQuotiety,
    SecondConvertQuotiety, DeclareUnit)
VALUES (@CIQGoodsNumber, @BooksNumeber, @Cust_Code, @GoodsRowID, @FirstConvertQuotiety,
    @SecondConvertQuotiety, @DeclareUnit)
GO

CREATE PROCEDURE P_baseCIQ_GoodsRelation_Update
    @RowID decimal(18,0), @CIQGoodsNumber varchar(200), @BooksNumeber varchar(200),
    @Cust_Code varchar(200), @GoodsRowID decimal(18,0), @FirstConvertQuotiety decimal(18,4),
    @SecondConvertQuotiety decimal(18,4), @DeclareUnit varchar(200)
AS
UPDATE T_baseCIQ_GoodsRelation SET CIQGoodsNumber = @CIQGoodsNumber, BooksNumeber = @BooksNumeber, Cust_Code = @Cust_Code,
    GoodsRowID = @GoodsRowID, FirstConvertQuotiety = @FirstConvertQuotiety,
    SecondConvertQuotiety = @SecondConvertQuotiety, DeclareUnit = @DeclareUnit
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_baseCIQ_GoodsRelation_Delete
    @RowID decimal(18,0)
AS
DELETE FROM T_baseCIQ_GoodsRelation WHERE RowID = @RowID
GO

-- Filed CIQ goods (DALWarehouseBooksInfo through DCIQGoodsInfo); the view is read into the
-- typed table T_baseCIQ_GoodsInfo, so it keeps the table's columns and types.
CREATE VIEW V_baseCIQ_GoodsInfo AS
SELECT * FROM T_baseCIQ_GoodsInfo
GO

CREATE PROCEDURE P_baseCIQ_GoodsInfo_ADD
    @CIQGoodsCode varchar(50), @CIQGoodsNumber varchar(200), @CIQGoodsName nvarchar(200),
    @CIQGoodsSpecs nvarchar(200), @CIQFirstUnit varchar(200), @CIQSecondUnit varchar(200),
    @CIQGoodsPrice decimal(18,4), @CIQCurrencyType varchar(200), @State int,
    @Opration_Company_Code varchar(200), @Sys_Company_Code varchar(200), @Recorder varchar(200),
    @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime, @BooksNumeber varchar(200),
    @MeasurementUnit varchar(200), @SendState varchar(200), @CustomsWarehouseCode varchar(200)
AS
INSERT INTO T_baseCIQ_GoodsInfo (CIQGoodsCode, CIQGoodsNumber, CIQGoodsName, CIQGoodsSpecs, CIQFirstUnit, CIQSecondUnit,
    CIQGoodsPrice, CIQCurrencyType, State, Opration_Company_Code, Sys_Company_Code, Recorder,
    RecordDate, Modifier, ModifyDate, BooksNumeber, MeasurementUnit, SendState,
    CustomsWarehouseCode)
VALUES (@CIQGoodsCode, @CIQGoodsNumber, @CIQGoodsName, @CIQGoodsSpecs, @CIQFirstUnit, @CIQSecondUnit,
    @CIQGoodsPrice, @CIQCurrencyType, @State, @Opration_Company_Code, @Sys_Company_Code, @Recorder,
    @RecordDate, @Modifier, @ModifyDate, @BooksNumeber, @MeasurementUnit, @SendState,
    @CustomsWarehouseCode)
GO

CREATE PROCEDURE P_baseCIQ_GoodsInfo_Update
    @RowID decimal(18,0), @CIQGoodsCode varchar(50), @CIQGoodsNumber varchar(200),
    @CIQGoodsName nvarchar(200), @CIQGoodsSpecs nvarchar(200), @CIQFirstUnit varchar(200),
    @CIQSecondUnit varchar(200), @CIQGoodsPrice decimal(18,4), @CIQCurrencyType varchar(200),
    @State int, @Opration_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime,
    @BooksNumeber varchar(200), @MeasurementUnit varchar(200), @SendState varchar(200),
    @CustomsWarehouseCode varchar(200)
AS
UPDATE T_baseCIQ_GoodsInfo SET CIQGoodsCode = @CIQGoodsCode, CIQGoodsNumber = @CIQGoodsNumber, CIQGoodsName = @CIQGoodsName,
    CIQGoodsSpecs = @CIQGoodsSpecs, CIQFirstUnit = @CIQFirstUnit, CIQSecondUnit = @CIQSecondUnit,
    CIQGoodsPrice = @CIQGoodsPrice, CIQCurrencyType = @CIQCurrencyType, State = @State,
    Opration_Company_Code = @Opration_Company_Code, Sys_Company_Code = @Sys_Company_Code,
    Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate,
    BooksNumeber = @BooksNumeber, MeasurementUnit = @MeasurementUnit, SendState = @SendState,
    CustomsWarehouseCode = @CustomsWarehouseCode
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_baseCIQ_GoodsInfo_Delete
    @CIQGoodsCode varchar(50)
AS
DELETE FROM T_baseCIQ_GoodsInfo WHERE CIQGoodsCode = @CIQGoodsCode
GO

-- Inbound pick-up bill (BCIQBill). SelectCIQBillDetail reads head -> list -> details.
CREATE VIEW V_CIQBill AS
SELECT * FROM T_CIQBill
GO

CREATE VIEW V_CIQBillListAtom AS
SELECT * FROM T_CIQBillList
GO

CREATE VIEW V_CIQBillDetailListAtom AS
SELECT * FROM T_CIQBillDetailList
GO

CREATE PROCEDURE P_CIQBill_ADD
    @KeyID nvarchar(50), @DeliveryKeyID nvarchar(200), @BillNo varchar(50) OUTPUT,
    @WareHouseCode nvarchar(200), @EmsNo nvarchar(200), @BillType nvarchar(200),
    @CustomsCode nvarchar(200), @ValidDate datetime, @IOFlag nvarchar(200),
    @OrderCode nvarchar(200), @PlanNo nvarchar(200), @PackCount decimal(18,4),
    @WrapTypeCode nvarchar(200), @WrapType nvarchar(200), @SupplierCd nvarchar(200),
    @SupplierName nvarchar(200), @CorrOwnerCode nvarchar(200), @CorrOwneName nvarchar(200),
    @GrossWeight decimal(18,4), @NetWeight decimal(18,4), @ManualNo nvarchar(200),
    @ItemsCount decimal(18,4), @IEPort nvarchar(200), @OutName nvarchar(200),
    @InName nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime, @Modifier nvarchar(200),
    @ModifyDate datetime, @OwnerWarehouse nvarchar(200), @OwnerCompanyCode nvarchar(200),
    @StandbyField1 nvarchar(200), @StandbyField2 nvarchar(200), @StandbyField3 nvarchar(200),
    @StandbyField4 nvarchar(200), @StandbyField5 nvarchar(200), @StandbyField6 nvarchar(200)
AS
DECLARE @n int
EXEC p_getSysDocNO @DocType = 'TH', @numMaxNO = @n OUTPUT
SET @BillNo = 'TH' + RIGHT('000000' + CAST(@n AS varchar(10)), 6)
INSERT INTO T_CIQBill (KeyID, DeliveryKeyID, BillNo, WareHouseCode, EmsNo, BillType, CustomsCode, ValidDate, IOFlag,
    OrderCode, PlanNo, PackCount, WrapTypeCode, WrapType, SupplierCd, SupplierName, CorrOwnerCode,
    CorrOwneName, GrossWeight, NetWeight, ManualNo, ItemsCount, IEPort, OutName, InName, Recorder,
    RecordDate, Modifier, ModifyDate, OwnerWarehouse, OwnerCompanyCode, StandbyField1,
    StandbyField2, StandbyField3, StandbyField4, StandbyField5, StandbyField6)
VALUES (@KeyID, @DeliveryKeyID, @BillNo, @WareHouseCode, @EmsNo, @BillType, @CustomsCode, @ValidDate,
    @IOFlag, @OrderCode, @PlanNo, @PackCount, @WrapTypeCode, @WrapType, @SupplierCd, @SupplierName,
    @CorrOwnerCode, @CorrOwneName, @GrossWeight, @NetWeight, @ManualNo, @ItemsCount, @IEPort,
    @OutName, @InName, @Recorder, @RecordDate, @Modifier, @ModifyDate, @OwnerWarehouse,
    @OwnerCompanyCode, @StandbyField1, @StandbyField2, @StandbyField3, @StandbyField4,
    @StandbyField5, @StandbyField6)
GO

CREATE PROCEDURE P_CIQBill_Update
    @RowID decimal(18,0), @KeyID nvarchar(50), @DeliveryKeyID nvarchar(200), @BillNo varchar(50),
    @WareHouseCode nvarchar(200), @EmsNo nvarchar(200), @BillType nvarchar(200),
    @CustomsCode nvarchar(200), @ValidDate datetime, @IOFlag nvarchar(200),
    @OrderCode nvarchar(200), @PlanNo nvarchar(200), @PackCount decimal(18,4),
    @WrapTypeCode nvarchar(200), @WrapType nvarchar(200), @SupplierCd nvarchar(200),
    @SupplierName nvarchar(200), @CorrOwnerCode nvarchar(200), @CorrOwneName nvarchar(200),
    @GrossWeight decimal(18,4), @NetWeight decimal(18,4), @ManualNo nvarchar(200),
    @ItemsCount decimal(18,4), @IEPort nvarchar(200), @OutName nvarchar(200),
    @InName nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime, @Modifier nvarchar(200),
    @ModifyDate datetime, @OwnerWarehouse nvarchar(200), @OwnerCompanyCode nvarchar(200),
    @StandbyField1 nvarchar(200), @StandbyField2 nvarchar(200), @StandbyField3 nvarchar(200),
    @StandbyField4 nvarchar(200), @StandbyField5 nvarchar(200), @StandbyField6 nvarchar(200)
AS
UPDATE T_CIQBill SET DeliveryKeyID = @DeliveryKeyID, BillNo = @BillNo, WareHouseCode = @WareHouseCode,
    EmsNo = @EmsNo, BillType = @BillType, CustomsCode = @CustomsCode, ValidDate = @ValidDate,
    IOFlag = @IOFlag, OrderCode = @OrderCode, PlanNo = @PlanNo, PackCount = @PackCount,
    WrapTypeCode = @WrapTypeCode, WrapType = @WrapType, SupplierCd = @SupplierCd,
    SupplierName = @SupplierName, CorrOwnerCode = @CorrOwnerCode, CorrOwneName = @CorrOwneName,
    GrossWeight = @GrossWeight, NetWeight = @NetWeight, ManualNo = @ManualNo,
    ItemsCount = @ItemsCount, IEPort = @IEPort, OutName = @OutName, InName = @InName,
    Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate,
    OwnerWarehouse = @OwnerWarehouse, OwnerCompanyCode = @OwnerCompanyCode,
    StandbyField1 = @StandbyField1, StandbyField2 = @StandbyField2, StandbyField3 = @StandbyField3,
    StandbyField4 = @StandbyField4, StandbyField5 = @StandbyField5, StandbyField6 = @StandbyField6
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQBill_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_CIQBill WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQBillList_ADD
    @KeyID nvarchar(50), @BillKeyID nvarchar(200), @TafName nvarchar(200), @GNo nvarchar(200),
    @CopGNo nvarchar(200), @CodeTS nvarchar(200), @GName nvarchar(200), @GModel nvarchar(200),
    @QTY1 decimal(18,4), @QTY2 decimal(18,4), @GUnit1 nvarchar(200), @GUnit2 nvarchar(200),
    @GUnitKeyID nvarchar(200), @GUnit nvarchar(200), @GUnitName nvarchar(200), @Qty decimal(18,4),
    @UnitPrice decimal(18,4), @TotalValue decimal(18,4), @CurrKeyID nvarchar(200),
    @CurrCode nvarchar(200), @Curr nvarchar(200), @OriginCountryKeyID nvarchar(200),
    @OriginCountryCode nvarchar(200), @OriginCountry nvarchar(200), @TransModeKeyID nvarchar(200),
    @TransModeCode nvarchar(200), @TransMode nvarchar(200), @TradeModeKeyID nvarchar(200),
    @TradeModeCode nvarchar(200), @TradeMode nvarchar(200), @ApprTime datetime,
    @Contrltem decimal(18,4), @CorrBillNo nvarchar(200), @CorrBillGNo nvarchar(200),
    @EntryID nvarchar(200), @EntryGNo nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime,
    @Modifier nvarchar(200), @ModifyDate datetime, @OwnerWarehouse nvarchar(200),
    @OwnerCompanyCode nvarchar(200), @IsBindInBill nvarchar(200)
AS
INSERT INTO T_CIQBillList (KeyID, BillKeyID, TafName, GNo, CopGNo, CodeTS, GName, GModel, QTY1, QTY2, GUnit1, GUnit2,
    GUnitKeyID, GUnit, GUnitName, Qty, UnitPrice, TotalValue, CurrKeyID, CurrCode, Curr,
    OriginCountryKeyID, OriginCountryCode, OriginCountry, TransModeKeyID, TransModeCode, TransMode,
    TradeModeKeyID, TradeModeCode, TradeMode, ApprTime, Contrltem, CorrBillNo, CorrBillGNo,
    EntryID, EntryGNo, Recorder, RecordDate, Modifier, ModifyDate, OwnerWarehouse,
    OwnerCompanyCode, IsBindInBill)
VALUES (@KeyID, @BillKeyID, @TafName, @GNo, @CopGNo, @CodeTS, @GName, @GModel, @QTY1, @QTY2, @GUnit1,
    @GUnit2, @GUnitKeyID, @GUnit, @GUnitName, @Qty, @UnitPrice, @TotalValue, @CurrKeyID, @CurrCode,
    @Curr, @OriginCountryKeyID, @OriginCountryCode, @OriginCountry, @TransModeKeyID,
    @TransModeCode, @TransMode, @TradeModeKeyID, @TradeModeCode, @TradeMode, @ApprTime, @Contrltem,
    @CorrBillNo, @CorrBillGNo, @EntryID, @EntryGNo, @Recorder, @RecordDate, @Modifier, @ModifyDate,
    @OwnerWarehouse, @OwnerCompanyCode, @IsBindInBill)
GO

CREATE PROCEDURE P_CIQBillList_Update
    @RowID decimal(18,0), @KeyID nvarchar(50), @BillKeyID nvarchar(200), @TafName nvarchar(200),
    @GNo nvarchar(200), @CopGNo nvarchar(200), @CodeTS nvarchar(200), @GName nvarchar(200),
    @GModel nvarchar(200), @QTY1 decimal(18,4), @QTY2 decimal(18,4), @GUnit1 nvarchar(200),
    @GUnit2 nvarchar(200), @GUnitKeyID nvarchar(200), @GUnit nvarchar(200),
    @GUnitName nvarchar(200), @Qty decimal(18,4), @UnitPrice decimal(18,4),
    @TotalValue decimal(18,4), @CurrKeyID nvarchar(200), @CurrCode nvarchar(200),
    @Curr nvarchar(200), @OriginCountryKeyID nvarchar(200), @OriginCountryCode nvarchar(200),
    @OriginCountry nvarchar(200), @TransModeKeyID nvarchar(200), @TransModeCode nvarchar(200),
    @TransMode nvarchar(200), @TradeModeKeyID nvarchar(200), @TradeModeCode nvarchar(200),
    @TradeMode nvarchar(200), @ApprTime datetime, @Contrltem decimal(18,4),
    @CorrBillNo nvarchar(200), @CorrBillGNo nvarchar(200), @EntryID nvarchar(200),
    @EntryGNo nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime,
    @Modifier nvarchar(200), @ModifyDate datetime, @OwnerWarehouse nvarchar(200),
    @OwnerCompanyCode nvarchar(200), @CollateBindNumCustoms decimal(18,4),
    @CollateBindNumInBill decimal(18,4), @CollateBindNum decimal(18,4)
AS
UPDATE T_CIQBillList SET BillKeyID = @BillKeyID, TafName = @TafName, GNo = @GNo, CopGNo = @CopGNo, CodeTS = @CodeTS,
    GName = @GName, GModel = @GModel, QTY1 = @QTY1, QTY2 = @QTY2, GUnit1 = @GUnit1,
    GUnit2 = @GUnit2, GUnitKeyID = @GUnitKeyID, GUnit = @GUnit, GUnitName = @GUnitName, Qty = @Qty,
    UnitPrice = @UnitPrice, TotalValue = @TotalValue, CurrKeyID = @CurrKeyID, CurrCode = @CurrCode,
    Curr = @Curr, OriginCountryKeyID = @OriginCountryKeyID, OriginCountryCode = @OriginCountryCode,
    OriginCountry = @OriginCountry, TransModeKeyID = @TransModeKeyID,
    TransModeCode = @TransModeCode, TransMode = @TransMode, TradeModeKeyID = @TradeModeKeyID,
    TradeModeCode = @TradeModeCode, TradeMode = @TradeMode, ApprTime = @ApprTime,
    Contrltem = @Contrltem, CorrBillNo = @CorrBillNo, CorrBillGNo = @CorrBillGNo,
    EntryID = @EntryID, EntryGNo = @EntryGNo, Recorder = @Recorder, RecordDate = @RecordDate,
    Modifier = @Modifier, ModifyDate = @ModifyDate, OwnerWarehouse = @OwnerWarehouse,
    OwnerCompanyCode = @OwnerCompanyCode, CollateBindNumCustoms = @CollateBindNumCustoms,
    CollateBindNumInBill = @CollateBindNumInBill, CollateBindNum = @CollateBindNum
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQBillList_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_CIQBillList WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQBillDetailList_ADD
    @KeyID nvarchar(50), @BillListKeyID nvarchar(200), @PartNo nvarchar(200),
    @SubpoenaNo nvarchar(200), @PartNameE nvarchar(200), @PartNameC nvarchar(200),
    @Color nvarchar(200), @DetailQty decimal(18,4), @Recorder nvarchar(200), @RecordDate datetime,
    @Modifier nvarchar(200), @ModifyDate datetime, @OwnerWarehouse nvarchar(200),
    @OwnerCompanyCode nvarchar(200)
AS
INSERT INTO T_CIQBillDetailList (KeyID, BillListKeyID, PartNo, SubpoenaNo, PartNameE, PartNameC, Color, DetailQty, Recorder,
    RecordDate, Modifier, ModifyDate, OwnerWarehouse, OwnerCompanyCode)
VALUES (@KeyID, @BillListKeyID, @PartNo, @SubpoenaNo, @PartNameE, @PartNameC, @Color, @DetailQty,
    @Recorder, @RecordDate, @Modifier, @ModifyDate, @OwnerWarehouse, @OwnerCompanyCode)
GO

CREATE PROCEDURE P_CIQBillDetailList_Update
    @RowID decimal(18,0), @KeyID nvarchar(50), @BillListKeyID nvarchar(200), @PartNo nvarchar(200),
    @SubpoenaNo nvarchar(200), @PartNameE nvarchar(200), @PartNameC nvarchar(200),
    @Color nvarchar(200), @DetailQty decimal(18,4), @Recorder nvarchar(200), @RecordDate datetime,
    @Modifier nvarchar(200), @ModifyDate datetime, @OwnerWarehouse nvarchar(200),
    @OwnerCompanyCode nvarchar(200)
AS
UPDATE T_CIQBillDetailList SET BillListKeyID = @BillListKeyID, PartNo = @PartNo, SubpoenaNo = @SubpoenaNo,
    PartNameE = @PartNameE, PartNameC = @PartNameC, Color = @Color, DetailQty = @DetailQty,
    Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate,
    OwnerWarehouse = @OwnerWarehouse, OwnerCompanyCode = @OwnerCompanyCode
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQBillDetailList_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_CIQBillDetailList WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQServiceInfo_ADD
    @KeyID nvarchar(50), @DeliveryKeyID nvarchar(200), @ServiceID nvarchar(200),
    @RequestorDept nvarchar(200), @Role nvarchar(200), @TimeStamp datetime,
    @OperationKey nvarchar(200), @CertificateID nvarchar(200), @KeySignature nvarchar(200),
    @FullSignature nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime,
    @Modifier nvarchar(200), @ModifyDate datetime
AS
INSERT INTO T_CIQServiceInfo (KeyID, DeliveryKeyID, ServiceID, RequestorDept, Role, TimeStamp, OperationKey, CertificateID,
    KeySignature, FullSignature, Recorder, RecordDate, Modifier, ModifyDate)
VALUES (@KeyID, @DeliveryKeyID, @ServiceID, @RequestorDept, @Role, @TimeStamp, @OperationKey,
    @CertificateID, @KeySignature, @FullSignature, @Recorder, @RecordDate, @Modifier, @ModifyDate)
GO

CREATE PROCEDURE P_CIQServiceInfo_Update
    @RowID decimal(18,0), @KeyID nvarchar(50), @DeliveryKeyID nvarchar(200),
    @ServiceID nvarchar(200), @RequestorDept nvarchar(200), @Role nvarchar(200),
    @TimeStamp datetime, @OperationKey nvarchar(200), @CertificateID nvarchar(200),
    @KeySignature nvarchar(200), @FullSignature nvarchar(200), @Recorder nvarchar(200),
    @RecordDate datetime, @Modifier nvarchar(200), @ModifyDate datetime
AS
UPDATE T_CIQServiceInfo SET DeliveryKeyID = @DeliveryKeyID, ServiceID = @ServiceID, RequestorDept = @RequestorDept,
    Role = @Role, TimeStamp = @TimeStamp, OperationKey = @OperationKey,
    CertificateID = @CertificateID, KeySignature = @KeySignature, FullSignature = @FullSignature,
    Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQServiceInfo_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_CIQServiceInfo WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQDelivery_ADD
    @KeyID nvarchar(50), @TradeCo nvarchar(200), @OperType nvarchar(200),
    @TransVehicleKeyID nvarchar(200), @DeliveryNo varchar(50) OUTPUT,
    @VehicleLicense nvarchar(200), @CarrierCode nvarchar(200), @CarrierName nvarchar(200),
    @BillCount decimal(18,4), @SchedularArrivalDate datetime, @PackCount decimal(18,4),
    @GrossWeight decimal(18,4), @NetWeight decimal(18,4), @ContainerNo1 nvarchar(200),
    @ContainerNo2 nvarchar(200), @SealNo1 nvarchar(200), @SealNo2 nvarchar(200),
    @ModifyMark nvarchar(200), @MessTimeStamp datetime, @State nvarchar(200),
    @ChangeStateDate datetime, @IsDeclare nvarchar(200), @StandbyField1 nvarchar(200),
    @StandbyField2 nvarchar(200), @StandbyField3 nvarchar(200), @StandbyField4 nvarchar(200),
    @StandbyField5 nvarchar(200), @StandbyField6 nvarchar(200), @Recorder nvarchar(200),
    @RecordDate datetime, @Modifier nvarchar(200), @ModifyDate datetime,
    @OwnerWarehouse nvarchar(200), @OwnerCompanyCode nvarchar(200), @IsNotice nvarchar(200)
AS
DECLARE @n int
EXEC p_getSysDocNO @DocType = 'CK', @numMaxNO = @n OUTPUT
SET @DeliveryNo = 'CK' + RIGHT('000000' + CAST(@n AS varchar(10)), 6)
INSERT INTO T_CIQDelivery (KeyID, TradeCo, OperType, TransVehicleKeyID, DeliveryNo, VehicleLicense, CarrierCode,
    CarrierName, BillCount, SchedularArrivalDate, PackCount, GrossWeight, NetWeight, ContainerNo1,
    ContainerNo2, SealNo1, SealNo2, ModifyMark, MessTimeStamp, State, ChangeStateDate, IsDeclare,
    StandbyField1, StandbyField2, StandbyField3, StandbyField4, StandbyField5, StandbyField6,
    Recorder, RecordDate, Modifier, ModifyDate, OwnerWarehouse, OwnerCompanyCode, IsNotice)
VALUES (@KeyID, @TradeCo, @OperType, @TransVehicleKeyID, @DeliveryNo, @VehicleLicense, @CarrierCode,
    @CarrierName, @BillCount, @SchedularArrivalDate, @PackCount, @GrossWeight, @NetWeight,
    @ContainerNo1, @ContainerNo2, @SealNo1, @SealNo2, @ModifyMark, @MessTimeStamp, @State,
    @ChangeStateDate, @IsDeclare, @StandbyField1, @StandbyField2, @StandbyField3, @StandbyField4,
    @StandbyField5, @StandbyField6, @Recorder, @RecordDate, @Modifier, @ModifyDate,
    @OwnerWarehouse, @OwnerCompanyCode, @IsNotice)
GO

CREATE PROCEDURE P_CIQDelivery_Update
    @RowID decimal(18,0), @KeyID nvarchar(50), @TradeCo nvarchar(200), @OperType nvarchar(200),
    @TransVehicleKeyID nvarchar(200), @DeliveryNo varchar(50), @VehicleLicense nvarchar(200),
    @CarrierCode nvarchar(200), @CarrierName nvarchar(200), @BillCount decimal(18,4),
    @SchedularArrivalDate datetime, @PackCount decimal(18,4), @GrossWeight decimal(18,4),
    @NetWeight decimal(18,4), @ContainerNo1 nvarchar(200), @ContainerNo2 nvarchar(200),
    @SealNo1 nvarchar(200), @SealNo2 nvarchar(200), @ModifyMark nvarchar(200),
    @MessTimeStamp datetime, @State nvarchar(200), @ChangeStateDate datetime,
    @IsDeclare nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime,
    @Modifier nvarchar(200), @ModifyDate datetime, @OwnerWarehouse nvarchar(200),
    @OwnerCompanyCode nvarchar(200), @IsNotice nvarchar(200), @StandbyField1 nvarchar(200),
    @StandbyField2 nvarchar(200), @StandbyField3 nvarchar(200), @StandbyField4 nvarchar(200),
    @StandbyField5 nvarchar(200), @StandbyField6 nvarchar(200)
AS
UPDATE T_CIQDelivery SET TradeCo = @TradeCo, OperType = @OperType, TransVehicleKeyID = @TransVehicleKeyID,
    DeliveryNo = @DeliveryNo, VehicleLicense = @VehicleLicense, CarrierCode = @CarrierCode,
    CarrierName = @CarrierName, BillCount = @BillCount,
    SchedularArrivalDate = @SchedularArrivalDate, PackCount = @PackCount,
    GrossWeight = @GrossWeight, NetWeight = @NetWeight, ContainerNo1 = @ContainerNo1,
    ContainerNo2 = @ContainerNo2, SealNo1 = @SealNo1, SealNo2 = @SealNo2, ModifyMark = @ModifyMark,
    MessTimeStamp = @MessTimeStamp, State = @State, ChangeStateDate = @ChangeStateDate,
    IsDeclare = @IsDeclare, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, OwnerWarehouse = @OwnerWarehouse,
    OwnerCompanyCode = @OwnerCompanyCode, IsNotice = @IsNotice, StandbyField1 = @StandbyField1,
    StandbyField2 = @StandbyField2, StandbyField3 = @StandbyField3, StandbyField4 = @StandbyField4,
    StandbyField5 = @StandbyField5, StandbyField6 = @StandbyField6
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQDelivery_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_CIQDelivery WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQBillState_ADD
    @KeyID nvarchar(50), @BillKeyID nvarchar(200), @StateCode nvarchar(200),
    @StateName nvarchar(200), @Description nvarchar(200), @ServiceHandle nvarchar(200),
    @OperateType nvarchar(200), @SearchDate datetime, @SendDate datetime, @Recorder nvarchar(200),
    @RecordDate datetime, @Modifier nvarchar(200), @ModifyDate datetime,
    @OwnerWarehouse nvarchar(200), @OwnerCompanyCode nvarchar(200)
AS
INSERT INTO T_CIQBillState (KeyID, BillKeyID, StateCode, StateName, Description, ServiceHandle, OperateType, SearchDate,
    SendDate, Recorder, RecordDate, Modifier, ModifyDate, OwnerWarehouse, OwnerCompanyCode)
VALUES (@KeyID, @BillKeyID, @StateCode, @StateName, @Description, @ServiceHandle, @OperateType,
    @SearchDate, @SendDate, @Recorder, @RecordDate, @Modifier, @ModifyDate, @OwnerWarehouse,
    @OwnerCompanyCode)
GO

CREATE PROCEDURE P_CIQBillState_Update
    @KeyID nvarchar(50), @BillKeyID nvarchar(200), @StateCode nvarchar(200),
    @StateName nvarchar(200), @Description nvarchar(200), @ServiceHandle nvarchar(200),
    @OperateType nvarchar(200), @SearchDate datetime, @SendDate datetime, @Recorder nvarchar(200),
    @RecordDate datetime, @Modifier nvarchar(200), @ModifyDate datetime,
    @OwnerWarehouse nvarchar(200), @OwnerCompanyCode nvarchar(200)
AS
UPDATE T_CIQBillState SET BillKeyID = @BillKeyID, StateCode = @StateCode, StateName = @StateName,
    Description = @Description, ServiceHandle = @ServiceHandle, OperateType = @OperateType,
    SearchDate = @SearchDate, SendDate = @SendDate, Recorder = @Recorder, RecordDate = @RecordDate,
    Modifier = @Modifier, ModifyDate = @ModifyDate, OwnerWarehouse = @OwnerWarehouse,
    OwnerCompanyCode = @OwnerCompanyCode
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQBillState_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_CIQBillState WHERE KeyID = @KeyID
GO

-- Bill status actions (BCIQBill). They run through ExecuteNonQuery()>0 or a DataAdapter,
-- so each reports its row count (no SET NOCOUNT ON).
-- Cancel the delivery: State 11 is "取消出库" in the code's list (DCIQBill: 11取消出库 12报关送检).
CREATE PROCEDURE P_CIQDelivery_EditState
    @DeliveryNo varchar(50)
AS
UPDATE T_CIQDelivery SET State = '11', ChangeStateDate = GETDATE() WHERE DeliveryNo = @DeliveryNo
GO

CREATE PROCEDURE P_CIQDelivery_Notice
    @KeyID nvarchar(50), @IsNotice nvarchar(200), @StandbyField1 nvarchar(200)
AS
UPDATE T_CIQDelivery SET IsNotice = @IsNotice, StandbyField1 = @StandbyField1 WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQCollateBindDeclare_Edit
    @KeyID nvarchar(50), @IsSend nvarchar(10)
AS
UPDATE T_CIQCollateBindDeclare SET IsSend = @IsSend WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQCollateBindDeclare_Check
    @KeyID nvarchar(50), @IsAuditing nvarchar(10)
AS
UPDATE T_CIQCollateBindDeclare SET IsAuditing = @IsAuditing WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQBillList_Edit
    @KeyID nvarchar(50), @IsBindInBill nvarchar(200), @CollateBindNum decimal(18,4)
AS
UPDATE T_CIQBillList SET IsBindInBill = @IsBindInBill, CollateBindNum = @CollateBindNum WHERE KeyID = @KeyID
GO

-- Collate-bind declaration with its service info, items and details (BCIQCollateBind).
CREATE PROCEDURE P_CIQCollateBindDeclare_ADD
    @KeyID nvarchar(50), @FormKeyID nvarchar(200), @FormID nvarchar(200), @TradeCode nvarchar(200),
    @FormTypeCode nvarchar(200), @FormTypeName nvarchar(200), @CollateFormTypeCode nvarchar(200),
    @CollateFormTypeName nvarchar(200), @StateCode nvarchar(200), @StateName nvarchar(200),
    @Description nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime,
    @Modifier nvarchar(200), @ModifyDate datetime, @OwnerWarehouse nvarchar(200),
    @OwnerCompanyCode nvarchar(200), @WareHouseCode nvarchar(200)
AS
INSERT INTO T_CIQCollateBindDeclare (KeyID, FormKeyID, FormID, TradeCode, FormTypeCode, FormTypeName, CollateFormTypeCode,
    CollateFormTypeName, StateCode, StateName, Description, Recorder, RecordDate, Modifier,
    ModifyDate, OwnerWarehouse, OwnerCompanyCode, WareHouseCode)
VALUES (@KeyID, @FormKeyID, @FormID, @TradeCode, @FormTypeCode, @FormTypeName, @CollateFormTypeCode,
    @CollateFormTypeName, @StateCode, @StateName, @Description, @Recorder, @RecordDate, @Modifier,
    @ModifyDate, @OwnerWarehouse, @OwnerCompanyCode, @WareHouseCode)
GO

CREATE PROCEDURE P_CIQCollateBindDeclare_Update
    @RowID decimal(18,0), @KeyID nvarchar(50), @FormKeyID nvarchar(200), @FormID nvarchar(200),
    @TradeCode nvarchar(200), @FormTypeCode nvarchar(200), @FormTypeName nvarchar(200),
    @CollateFormTypeCode nvarchar(200), @CollateFormTypeName nvarchar(200),
    @StateCode nvarchar(200), @StateName nvarchar(200), @Description nvarchar(200),
    @Recorder nvarchar(200), @RecordDate datetime, @Modifier nvarchar(200), @ModifyDate datetime,
    @OwnerWarehouse nvarchar(200), @OwnerCompanyCode nvarchar(200), @WareHouseCode nvarchar(200)
AS
UPDATE T_CIQCollateBindDeclare SET FormKeyID = @FormKeyID, FormID = @FormID, TradeCode = @TradeCode, FormTypeCode = @FormTypeCode,
    FormTypeName = @FormTypeName, CollateFormTypeCode = @CollateFormTypeCode,
    CollateFormTypeName = @CollateFormTypeName, StateCode = @StateCode, StateName = @StateName,
    Description = @Description, Recorder = @Recorder, RecordDate = @RecordDate,
    Modifier = @Modifier, ModifyDate = @ModifyDate, OwnerWarehouse = @OwnerWarehouse,
    OwnerCompanyCode = @OwnerCompanyCode, WareHouseCode = @WareHouseCode
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQCollateBindDeclare_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_CIQCollateBindDeclare WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQCollateBindServiceInfo_ADD
    @KeyID nvarchar(50), @CollateBindDeclareKeyID nvarchar(200), @ServiceID nvarchar(200),
    @RequestorDept nvarchar(200), @Role nvarchar(200), @TimeStamp datetime,
    @OperationKey nvarchar(200), @CertificateID nvarchar(200), @KeySignature nvarchar(200),
    @FullSignature nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime,
    @Modifier nvarchar(200), @ModifyDate datetime, @OwnerWarehouse nvarchar(200),
    @OwnerCompanyCode nvarchar(200)
AS
INSERT INTO T_CIQCollateBindServiceInfo (KeyID, CollateBindDeclareKeyID, ServiceID, RequestorDept, Role, TimeStamp, OperationKey,
    CertificateID, KeySignature, FullSignature, Recorder, RecordDate, Modifier, ModifyDate,
    OwnerWarehouse, OwnerCompanyCode)
VALUES (@KeyID, @CollateBindDeclareKeyID, @ServiceID, @RequestorDept, @Role, @TimeStamp, @OperationKey,
    @CertificateID, @KeySignature, @FullSignature, @Recorder, @RecordDate, @Modifier, @ModifyDate,
    @OwnerWarehouse, @OwnerCompanyCode)
GO

CREATE PROCEDURE P_CIQCollateBindServiceInfo_Update
    @RowID decimal(18,0), @KeyID nvarchar(50), @CollateBindDeclareKeyID nvarchar(200),
    @ServiceID nvarchar(200), @RequestorDept nvarchar(200), @Role nvarchar(200),
    @TimeStamp datetime, @OperationKey nvarchar(200), @CertificateID nvarchar(200),
    @KeySignature nvarchar(200), @FullSignature nvarchar(200), @Recorder nvarchar(200),
    @RecordDate datetime, @Modifier nvarchar(200), @ModifyDate datetime,
    @OwnerWarehouse nvarchar(200), @OwnerCompanyCode nvarchar(200)
AS
UPDATE T_CIQCollateBindServiceInfo SET CollateBindDeclareKeyID = @CollateBindDeclareKeyID, ServiceID = @ServiceID,
    RequestorDept = @RequestorDept, Role = @Role, TimeStamp = @TimeStamp,
    OperationKey = @OperationKey, CertificateID = @CertificateID, KeySignature = @KeySignature,
    FullSignature = @FullSignature, Recorder = @Recorder, RecordDate = @RecordDate,
    Modifier = @Modifier, ModifyDate = @ModifyDate, OwnerWarehouse = @OwnerWarehouse,
    OwnerCompanyCode = @OwnerCompanyCode
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQCollateBindServiceInfo_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_CIQCollateBindServiceInfo WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQCollateBindItem_ADD
    @KeyID nvarchar(50), @CollateBindDeclareKeyID nvarchar(200),
    @CollateBindDetailsKeyID nvarchar(200), @GNo nvarchar(200), @Recorder nvarchar(200),
    @RecordDate datetime, @Modifier nvarchar(200), @ModifyDate datetime,
    @OwnerWarehouse nvarchar(200), @OwnerCompanyCode nvarchar(200)
AS
INSERT INTO T_CIQCollateBindItem (KeyID, CollateBindDeclareKeyID, CollateBindDetailsKeyID, GNo, Recorder, RecordDate, Modifier,
    ModifyDate, OwnerWarehouse, OwnerCompanyCode)
VALUES (@KeyID, @CollateBindDeclareKeyID, @CollateBindDetailsKeyID, @GNo, @Recorder, @RecordDate,
    @Modifier, @ModifyDate, @OwnerWarehouse, @OwnerCompanyCode)
GO

CREATE PROCEDURE P_CIQCollateBindItem_Update
    @RowID decimal(18,0), @KeyID nvarchar(50), @CollateBindDeclareKeyID nvarchar(200),
    @CollateBindDetailsKeyID nvarchar(200), @GNo nvarchar(200), @Recorder nvarchar(200),
    @RecordDate datetime, @Modifier nvarchar(200), @ModifyDate datetime,
    @OwnerWarehouse nvarchar(200), @OwnerCompanyCode nvarchar(200)
AS
UPDATE T_CIQCollateBindItem SET CollateBindDeclareKeyID = @CollateBindDeclareKeyID,
    CollateBindDetailsKeyID = @CollateBindDetailsKeyID, GNo = @GNo, Recorder = @Recorder,
    RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate,
    OwnerWarehouse = @OwnerWarehouse, OwnerCompanyCode = @OwnerCompanyCode
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQCollateBindItem_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_CIQCollateBindItem WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQCollateBindDetail_ADD
    @KeyID nvarchar(50), @CollateBindItemKeyID nvarchar(200), @TradeCode nvarchar(200),
    @FormKeyID nvarchar(200), @FormID nvarchar(200), @FormDetailsKeyID nvarchar(200),
    @GCount decimal(18,4), @GNo nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime,
    @Modifier nvarchar(200), @ModifyDate datetime, @OwnerWarehouse nvarchar(200),
    @OwnerCompanyCode nvarchar(200)
AS
INSERT INTO T_CIQCollateBindDetail (KeyID, CollateBindItemKeyID, TradeCode, FormKeyID, FormID, FormDetailsKeyID, GCount, GNo,
    Recorder, RecordDate, Modifier, ModifyDate, OwnerWarehouse, OwnerCompanyCode)
VALUES (@KeyID, @CollateBindItemKeyID, @TradeCode, @FormKeyID, @FormID, @FormDetailsKeyID, @GCount,
    @GNo, @Recorder, @RecordDate, @Modifier, @ModifyDate, @OwnerWarehouse, @OwnerCompanyCode)
GO

CREATE PROCEDURE P_CIQCollateBindDetail_Update
    @RowID decimal(18,0), @KeyID nvarchar(50), @CollateBindItemKeyID nvarchar(200),
    @TradeCode nvarchar(200), @FormKeyID nvarchar(200), @FormID nvarchar(200),
    @FormDetailsKeyID nvarchar(200), @GCount decimal(18,4), @GNo nvarchar(200),
    @Recorder nvarchar(200), @RecordDate datetime, @Modifier nvarchar(200), @ModifyDate datetime,
    @OwnerWarehouse nvarchar(200), @OwnerCompanyCode nvarchar(200)
AS
UPDATE T_CIQCollateBindDetail SET CollateBindItemKeyID = @CollateBindItemKeyID, TradeCode = @TradeCode, FormKeyID = @FormKeyID,
    FormID = @FormID, FormDetailsKeyID = @FormDetailsKeyID, GCount = @GCount, GNo = @GNo,
    Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate,
    OwnerWarehouse = @OwnerWarehouse, OwnerCompanyCode = @OwnerCompanyCode
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_CIQCollateBindDetail_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_CIQCollateBindDetail WHERE KeyID = @KeyID
GO

-- Customs goods bound quantity (BCIQCustoms), on the declaration goods lines.
CREATE PROCEDURE P_CIQApplyGoodsInfo_Edit
    @RowID decimal(18,0), @CollateBindNum decimal(18,4)
AS
UPDATE T_CIQApplyGoodsInfo SET CollateBindNum = @CollateBindNum WHERE RowID = @RowID
GO
