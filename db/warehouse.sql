-- Warehouse and reports area: stock, in/out stock details, base goods,
-- consignment note, overland cargo turnover report.

-- Stock views read by DALWarehouseSelectStock; the "ForCust" one adds the customer's name.
CREATE VIEW V_Warehouse_Stock AS
SELECT * FROM T_warehouseStock
GO

CREATE VIEW V_Warehouse_Stock_N AS
SELECT * FROM T_warehouseStock
GO

CREATE VIEW V_Warehouse_StockAndT_warehouseStockForCust AS
SELECT s.*, c.Cust_Name
FROM T_warehouseStock s LEFT JOIN T_custExisting c ON c.Cust_Code = s.Cust_Code
GO

-- 入库证: the inbound detail lines.
CREATE VIEW V_Report_InWareHouseCard AS
SELECT * FROM T_warehouseInStockDetails
GO

CREATE VIEW V_Report_InWareHouseCard_Other_new AS
SELECT * FROM T_warehouseInStockDetails
GO

CREATE PROCEDURE P_warehouseStock_POUpdate
    @StockID decimal(18,0),
    @PO varchar(200)
AS
UPDATE T_warehouseStock SET PO = @PO WHERE StockID = @StockID
GO

-- Inbound lines, and outbound lines with the goods of the inbound line they take from.
CREATE VIEW V_warehouseInStockDetails AS
SELECT WarehouseType, Goods_Code, BuyersPartNum, Goods_Name, PieceUnit, Carton, Piece, GrossWeight, NetWeight, Volume, Plate,
    GoodsValue, StorageIntime, BusinessCode, OrderCode, ShipperName, ConsigneeName, ApplyCode, DeclarationName, HSCode, CIQGoodsNumber,
    CIQFirstUnit, RowID AS InStockDetailsRowID, OrderApplyCode, OrderCurrency_Type_Name, SaleModeName, InOrOut_Position_Name,
    PlateSpec, BooksNumeber, ExpensesWeight, OrderKind, KR_NO
FROM T_warehouseInStockDetails
GO

CREATE VIEW V_WarehouseOutStockDetails AS
SELECT i.WarehouseType, i.Goods_Code, i.BuyersPartNum, i.Goods_Name, i.PieceUnit, o.Carton, o.Piece, o.GrossWeight, o.NetWeight, o.Volume, o.Plate,
    o.GoodsValue, o.OutStockTime, o.BusinessCode, o.OrderCode, o.ShipperName, o.ConsigneeName, o.ApplyCode, i.DeclarationName, i.HSCode, i.CIQGoodsNumber,
    i.CIQFirstUnit, o.InStockDetailsRowID, o.OrderApplyCode, o.OrderCurrency_Type_Name, o.SaleModeName, o.InOrOut_Position_Name,
    i.PlateSpec, i.BooksNumeber, o.ExpensesWeight, o.OrderKind
FROM T_warehouseOutStockDetails o INNER JOIN T_warehouseInStockDetails i ON i.RowID = o.InStockDetailsRowID
GO

-- Base goods (品名) with the customer's name; saved from DataTable V_BaseGoodsInfo.
CREATE VIEW V_BaseGoodsInfo AS
SELECT g.*, c.Cust_Name
FROM T_baseWare_GoodsInfo g LEFT JOIN T_custExisting c ON c.Cust_Code = g.Cust_Code
GO

CREATE VIEW V_BaseGoodsInfo_TALROBEX AS
SELECT g.*, c.Cust_Name
FROM T_baseWare_GoodsInfo g LEFT JOIN T_custExisting c ON c.Cust_Code = g.Cust_Code
GO

-- CIQ goods code relation of a base goods row (also read and saved by the CIQ area).
CREATE VIEW V_baseCIQ_GoodsRelation AS
SELECT r.*, g.Goods_Code, g.Goods_Name, q.CIQGoodsName
FROM T_baseCIQ_GoodsRelation r
    LEFT JOIN T_baseWare_GoodsInfo g ON g.RowID = r.GoodsRowID
    LEFT JOIN T_baseCIQ_GoodsInfo q ON q.CIQGoodsNumber = r.CIQGoodsNumber
GO

-- @RowID comes as 0 on insert: the row number is generated.
CREATE PROCEDURE P_baseWare_GoodsInfo_ADD
    @RowID int,
    @Cust_Code varchar(200),
    @Goods_Code varchar(200),
    @Goods_Name varchar(200),
    @Goods_Model varchar(200),
    @Goods_Unit varchar(200),
    @Useful varchar(200),
    @Recorder varchar(200),
    @RecordDate datetime,
    @Modifier varchar(200),
    @ModifyDate datetime,
    @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200),
    @Goods_Style varchar(200),
    @Goods_Level varchar(200),
    @Goods_Load_Type varchar(200),
    @Goods_Sign varchar(200),
    @Eradio_Code varchar(200),
    @Highest_Storage_Count float,
    @Lowest_Storage_Count float,
    @Goods_Packtype varchar(200),
    @Goods_NetWeight float,
    @Goods_PackCount float,
    @Goods_PlateCount float,
    @Pack_Weight float,
    @Pack_Volume float,
    @Plate_Weight float,
    @Plate_Volume float,
    @Pack_Unit varchar(200),
    @Plate_Unit varchar(200),
    @CIQ_Declare_Unit varchar(200),
    @RecordID varchar(200),
    @MinPiece float,
    @MinUnit varchar(200)
AS
INSERT INTO T_baseWare_GoodsInfo (Cust_Code, Goods_Code, Goods_Name, Goods_Model, Goods_Unit, Useful, Recorder, RecordDate,
    Modifier, ModifyDate, Operation_Company_Code, Sys_Company_Code, Goods_Style, Goods_Level, Goods_Load_Type, Goods_Sign,
    Eradio_Code, Highest_Storage_Count, Lowest_Storage_Count, Goods_Packtype, Goods_NetWeight, Goods_PackCount, Goods_PlateCount,
    Pack_Weight, Pack_Volume, Plate_Weight, Plate_Volume, Pack_Unit, Plate_Unit, CIQ_Declare_Unit, RecordID, MinPiece, MinUnit)
VALUES (@Cust_Code, @Goods_Code, @Goods_Name, @Goods_Model, @Goods_Unit, @Useful, @Recorder, @RecordDate,
    @Modifier, @ModifyDate, @Operation_Company_Code, @Sys_Company_Code, @Goods_Style, @Goods_Level, @Goods_Load_Type, @Goods_Sign,
    @Eradio_Code, @Highest_Storage_Count, @Lowest_Storage_Count, @Goods_Packtype, @Goods_NetWeight, @Goods_PackCount, @Goods_PlateCount,
    @Pack_Weight, @Pack_Volume, @Plate_Weight, @Plate_Volume, @Pack_Unit, @Plate_Unit, @CIQ_Declare_Unit, @RecordID, @MinPiece, @MinUnit)
GO

CREATE PROCEDURE P_baseWare_GoodsInfo_Update
    @RowID int,
    @Cust_Code varchar(200),
    @Goods_Code varchar(200),
    @Goods_Name varchar(200),
    @Goods_Model varchar(200),
    @Goods_Unit varchar(200),
    @Useful varchar(200),
    @Recorder varchar(200),
    @RecordDate datetime,
    @Modifier varchar(200),
    @ModifyDate datetime,
    @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200),
    @Goods_Style varchar(200),
    @Goods_Level varchar(200),
    @Goods_Load_Type varchar(200),
    @Goods_Sign varchar(200),
    @Eradio_Code varchar(200),
    @Highest_Storage_Count float,
    @Lowest_Storage_Count float,
    @Goods_Packtype varchar(200),
    @Goods_NetWeight float,
    @Goods_PackCount float,
    @Goods_PlateCount float,
    @Pack_Weight float,
    @Pack_Volume float,
    @Plate_Weight float,
    @Plate_Volume float,
    @Pack_Unit varchar(200),
    @Plate_Unit varchar(200),
    @CIQ_Declare_Unit varchar(200),
    @RecordID varchar(200),
    @MinPiece float,
    @MinUnit varchar(200)
AS
UPDATE T_baseWare_GoodsInfo SET
    Cust_Code = @Cust_Code, Goods_Code = @Goods_Code, Goods_Name = @Goods_Name, Goods_Model = @Goods_Model,
    Goods_Unit = @Goods_Unit, Useful = @Useful, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Operation_Company_Code = @Operation_Company_Code, Sys_Company_Code = @Sys_Company_Code,
    Goods_Style = @Goods_Style, Goods_Level = @Goods_Level, Goods_Load_Type = @Goods_Load_Type, Goods_Sign = @Goods_Sign,
    Eradio_Code = @Eradio_Code, Highest_Storage_Count = @Highest_Storage_Count, Lowest_Storage_Count = @Lowest_Storage_Count,
    Goods_Packtype = @Goods_Packtype, Goods_NetWeight = @Goods_NetWeight, Goods_PackCount = @Goods_PackCount,
    Goods_PlateCount = @Goods_PlateCount, Pack_Weight = @Pack_Weight, Pack_Volume = @Pack_Volume, Plate_Weight = @Plate_Weight,
    Plate_Volume = @Plate_Volume, Pack_Unit = @Pack_Unit, Plate_Unit = @Plate_Unit, CIQ_Declare_Unit = @CIQ_Declare_Unit,
    RecordID = @RecordID, MinPiece = @MinPiece, MinUnit = @MinUnit
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_baseWare_GoodsInfo_Delete
    @RowID int
AS
DELETE FROM T_baseWare_GoodsInfo WHERE RowID = @RowID
GO

-- Consignment note (托运单) face, one per order, and its goods lines.
CREATE PROCEDURE P_reportTranffic_Main_ADD_new
    @BusinessCode varchar(200), @OrderCode varchar(50), @OrderDate datetime, @ProductOrder varchar(200),
    @ShipperCode varchar(200), @ShipperName varchar(200), @ShipperLinkman varchar(200), @ShipperPhone varchar(200),
    @ShipperCity varchar(200), @ShipperState varchar(200), @ShipperCountry varchar(200), @ShipperAddress varchar(200),
    @ShipperPostCode varchar(200), @ConsigneeCode varchar(200), @ConsigneeName varchar(200), @ConsigneeLinkman varchar(200),
    @ConsigneePhone varchar(200), @ConsigneeCity varchar(200), @ConsigneeState varchar(200), @ConsigneeCountry varchar(200),
    @ConsigneeAddress varchar(200), @ConsigneePostCode varchar(200), @NotifyPartyFAX varchar(200), @NotifyPartyLinkman varchar(200),
    @NotifyPartyCompany varchar(200), @NotifyPartyPhone varchar(200), @OpsRecelpt varchar(200), @ReceiptDate datetime,
    @ReciplentsSignature varchar(200), @FirstBeginPlace varchar(200), @FirstTransferPlace varchar(200), @FirstEndPlace varchar(200),
    @SecondBeginPlace varchar(200), @SecondTransferPlace varchar(200), @SecondEndPlace varchar(200), @Service varchar(200),
    @BrokerSelection varchar(200), @BrokerName varchar(200), @BrokerAddress varchar(200), @BrokerTEL varchar(200),
    @CompaniedWithWaybill varchar(200), @TransBlanceType varchar(200), @TransAccountNumber varchar(200),
    @TransFirstBalanceCustomerCode varchar(200), @TransFirstBalanceCustomerName varchar(200), @TaxesBlanceType varchar(200),
    @TaxesAccountNumber varchar(200), @TaxesFirstBalanceCustomerCode varchar(200), @TaxesFirstBalanceCustomerName varchar(200),
    @TradeTermsName varchar(200), @Currency_Type_Name varchar(200), @VauleForCarriage varchar(200), @TransModeAir varchar(200),
    @TransModeSea varchar(200), @TransModeLand varchar(200), @TransModeStock varchar(200), @ServiceInternational varchar(200),
    @ServiceDomestic varchar(200), @ServiceCargo varchar(200), @ServiceForwarding varchar(200), @ServiceTranking varchar(200),
    @ServiceStock varchar(200), @ServiceDistribution varchar(200), @BrokerDordaRia varchar(200), @BrokerCust varchar(200),
    @PayShipper varchar(200), @Payconsignee varchar(200), @PayThird varchar(200), @PayCash varchar(200),
    @PayTaxesShipper varchar(200), @PayTaxesConsignee varchar(200), @PayTaxesThird varchar(200), @PayTaxesCash varchar(200),
    @TradeTermsDisplayName varchar(200)
AS
INSERT INTO T_reportTranffic_Main (BusinessCode, OrderCode, OrderDate, ProductOrder, ShipperCode, ShipperName, ShipperLinkman,
    ShipperPhone, ShipperCity, ShipperState, ShipperCountry, ShipperAddress, ShipperPostCode, ConsigneeCode, ConsigneeName,
    ConsigneeLinkman, ConsigneePhone, ConsigneeCity, ConsigneeState, ConsigneeCountry, ConsigneeAddress, ConsigneePostCode,
    NotifyPartyFAX, NotifyPartyLinkman, NotifyPartyCompany, NotifyPartyPhone, OpsRecelpt, ReceiptDate, ReciplentsSignature,
    FirstBeginPlace, FirstTransferPlace, FirstEndPlace, SecondBeginPlace, SecondTransferPlace, SecondEndPlace, Service,
    BrokerSelection, BrokerName, BrokerAddress, BrokerTEL, CompaniedWithWaybill, TransBlanceType, TransAccountNumber,
    TransFirstBalanceCustomerCode, TransFirstBalanceCustomerName, TaxesBlanceType, TaxesAccountNumber,
    TaxesFirstBalanceCustomerCode, TaxesFirstBalanceCustomerName, TradeTermsName, Currency_Type_Name, VauleForCarriage,
    TransModeAir, TransModeSea, TransModeLand, TransModeStock, ServiceInternational, ServiceDomestic, ServiceCargo,
    ServiceForwarding, ServiceTranking, ServiceStock, ServiceDistribution, BrokerDordaRia, BrokerCust, PayShipper,
    Payconsignee, PayThird, PayCash, PayTaxesShipper, PayTaxesConsignee, PayTaxesThird, PayTaxesCash, TradeTermsDisplayName)
VALUES (@BusinessCode, @OrderCode, @OrderDate, @ProductOrder, @ShipperCode, @ShipperName, @ShipperLinkman,
    @ShipperPhone, @ShipperCity, @ShipperState, @ShipperCountry, @ShipperAddress, @ShipperPostCode, @ConsigneeCode, @ConsigneeName,
    @ConsigneeLinkman, @ConsigneePhone, @ConsigneeCity, @ConsigneeState, @ConsigneeCountry, @ConsigneeAddress, @ConsigneePostCode,
    @NotifyPartyFAX, @NotifyPartyLinkman, @NotifyPartyCompany, @NotifyPartyPhone, @OpsRecelpt, @ReceiptDate, @ReciplentsSignature,
    @FirstBeginPlace, @FirstTransferPlace, @FirstEndPlace, @SecondBeginPlace, @SecondTransferPlace, @SecondEndPlace, @Service,
    @BrokerSelection, @BrokerName, @BrokerAddress, @BrokerTEL, @CompaniedWithWaybill, @TransBlanceType, @TransAccountNumber,
    @TransFirstBalanceCustomerCode, @TransFirstBalanceCustomerName, @TaxesBlanceType, @TaxesAccountNumber,
    @TaxesFirstBalanceCustomerCode, @TaxesFirstBalanceCustomerName, @TradeTermsName, @Currency_Type_Name, @VauleForCarriage,
    @TransModeAir, @TransModeSea, @TransModeLand, @TransModeStock, @ServiceInternational, @ServiceDomestic, @ServiceCargo,
    @ServiceForwarding, @ServiceTranking, @ServiceStock, @ServiceDistribution, @BrokerDordaRia, @BrokerCust, @PayShipper,
    @Payconsignee, @PayThird, @PayCash, @PayTaxesShipper, @PayTaxesConsignee, @PayTaxesThird, @PayTaxesCash, @TradeTermsDisplayName)
GO

CREATE PROCEDURE P_reportTranffic_Main_Update
    @BusinessCode varchar(200), @OrderCode varchar(50), @OrderDate datetime, @ProductOrder varchar(200),
    @ShipperCode varchar(200), @ShipperName varchar(200), @ShipperLinkman varchar(200), @ShipperPhone varchar(200),
    @ShipperCity varchar(200), @ShipperState varchar(200), @ShipperCountry varchar(200), @ShipperAddress varchar(200),
    @ShipperPostCode varchar(200), @ConsigneeCode varchar(200), @ConsigneeName varchar(200), @ConsigneeLinkman varchar(200),
    @ConsigneePhone varchar(200), @ConsigneeCity varchar(200), @ConsigneeState varchar(200), @ConsigneeCountry varchar(200),
    @ConsigneeAddress varchar(200), @ConsigneePostCode varchar(200), @NotifyPartyFAX varchar(200), @NotifyPartyLinkman varchar(200),
    @NotifyPartyCompany varchar(200), @NotifyPartyPhone varchar(200), @OpsRecelpt varchar(200), @ReceiptDate datetime,
    @ReciplentsSignature varchar(200), @FirstBeginPlace varchar(200), @FirstTransferPlace varchar(200), @FirstEndPlace varchar(200),
    @SecondBeginPlace varchar(200), @SecondTransferPlace varchar(200), @SecondEndPlace varchar(200), @Service varchar(200),
    @BrokerSelection varchar(200), @BrokerName varchar(200), @BrokerAddress varchar(200), @BrokerTEL varchar(200),
    @CompaniedWithWaybill varchar(200), @TransBlanceType varchar(200), @TransAccountNumber varchar(200),
    @TransFirstBalanceCustomerCode varchar(200), @TransFirstBalanceCustomerName varchar(200), @TaxesBlanceType varchar(200),
    @TaxesAccountNumber varchar(200), @TaxesFirstBalanceCustomerCode varchar(200), @TaxesFirstBalanceCustomerName varchar(200),
    @TradeTermsName varchar(200), @Currency_Type_Name varchar(200), @VauleForCarriage varchar(200), @TransModeAir varchar(200),
    @TransModeSea varchar(200), @TransModeLand varchar(200), @TransModeStock varchar(200), @ServiceInternational varchar(200),
    @ServiceDomestic varchar(200), @ServiceCargo varchar(200), @ServiceForwarding varchar(200), @ServiceTranking varchar(200),
    @ServiceStock varchar(200), @ServiceDistribution varchar(200), @BrokerDordaRia varchar(200), @BrokerCust varchar(200),
    @PayShipper varchar(200), @Payconsignee varchar(200), @PayThird varchar(200), @PayCash varchar(200),
    @PayTaxesShipper varchar(200), @PayTaxesConsignee varchar(200), @PayTaxesThird varchar(200), @PayTaxesCash varchar(200),
    @TradeTermsDisplayName varchar(200)
AS
UPDATE T_reportTranffic_Main SET
    BusinessCode = @BusinessCode, OrderDate = @OrderDate, ProductOrder = @ProductOrder, ShipperCode = @ShipperCode,
    ShipperName = @ShipperName, ShipperLinkman = @ShipperLinkman, ShipperPhone = @ShipperPhone, ShipperCity = @ShipperCity,
    ShipperState = @ShipperState, ShipperCountry = @ShipperCountry, ShipperAddress = @ShipperAddress,
    ShipperPostCode = @ShipperPostCode, ConsigneeCode = @ConsigneeCode, ConsigneeName = @ConsigneeName,
    ConsigneeLinkman = @ConsigneeLinkman, ConsigneePhone = @ConsigneePhone, ConsigneeCity = @ConsigneeCity,
    ConsigneeState = @ConsigneeState, ConsigneeCountry = @ConsigneeCountry, ConsigneeAddress = @ConsigneeAddress,
    ConsigneePostCode = @ConsigneePostCode, NotifyPartyFAX = @NotifyPartyFAX, NotifyPartyLinkman = @NotifyPartyLinkman,
    NotifyPartyCompany = @NotifyPartyCompany, NotifyPartyPhone = @NotifyPartyPhone, OpsRecelpt = @OpsRecelpt,
    ReceiptDate = @ReceiptDate, ReciplentsSignature = @ReciplentsSignature, FirstBeginPlace = @FirstBeginPlace,
    FirstTransferPlace = @FirstTransferPlace, FirstEndPlace = @FirstEndPlace, SecondBeginPlace = @SecondBeginPlace,
    SecondTransferPlace = @SecondTransferPlace, SecondEndPlace = @SecondEndPlace, Service = @Service,
    BrokerSelection = @BrokerSelection, BrokerName = @BrokerName, BrokerAddress = @BrokerAddress, BrokerTEL = @BrokerTEL,
    CompaniedWithWaybill = @CompaniedWithWaybill, TransBlanceType = @TransBlanceType, TransAccountNumber = @TransAccountNumber,
    TransFirstBalanceCustomerCode = @TransFirstBalanceCustomerCode, TransFirstBalanceCustomerName = @TransFirstBalanceCustomerName,
    TaxesBlanceType = @TaxesBlanceType, TaxesAccountNumber = @TaxesAccountNumber,
    TaxesFirstBalanceCustomerCode = @TaxesFirstBalanceCustomerCode, TaxesFirstBalanceCustomerName = @TaxesFirstBalanceCustomerName,
    TradeTermsName = @TradeTermsName, Currency_Type_Name = @Currency_Type_Name, VauleForCarriage = @VauleForCarriage,
    TransModeAir = @TransModeAir, TransModeSea = @TransModeSea, TransModeLand = @TransModeLand, TransModeStock = @TransModeStock,
    ServiceInternational = @ServiceInternational, ServiceDomestic = @ServiceDomestic, ServiceCargo = @ServiceCargo,
    ServiceForwarding = @ServiceForwarding, ServiceTranking = @ServiceTranking, ServiceStock = @ServiceStock,
    ServiceDistribution = @ServiceDistribution, BrokerDordaRia = @BrokerDordaRia, BrokerCust = @BrokerCust,
    PayShipper = @PayShipper, Payconsignee = @Payconsignee, PayThird = @PayThird, PayCash = @PayCash,
    PayTaxesShipper = @PayTaxesShipper, PayTaxesConsignee = @PayTaxesConsignee, PayTaxesThird = @PayTaxesThird,
    PayTaxesCash = @PayTaxesCash, TradeTermsDisplayName = @TradeTermsDisplayName
WHERE OrderCode = @OrderCode
GO

CREATE PROCEDURE P_reportTranffic_Main_Delete
    @OrderCode varchar(50)
AS
DELETE FROM T_reportTranffic_Main WHERE OrderCode = @OrderCode
GO

CREATE PROCEDURE P_reportTranffic_Details_ADD
    @OrderCode varchar(200), @Goods_Name varchar(200), @NetWeight varchar(200), @GrossWeight varchar(200),
    @Carton varchar(200), @Piece varchar(200), @GoodsValue varchar(200), @PlateSpec varchar(200), @plate varchar(200),
    @TotalPlate varchar(200), @TotalPiece varchar(200), @TotalCarton varchar(200), @TotalNetWeight varchar(200),
    @TotalGrossWeight varchar(200), @TotalGoodsValue varchar(200)
AS
INSERT INTO T_reportTranffic_Details (OrderCode, Goods_Name, NetWeight, GrossWeight, Carton, Piece, GoodsValue, PlateSpec, plate,
    TotalPlate, TotalPiece, TotalCarton, TotalNetWeight, TotalGrossWeight, TotalGoodsValue)
VALUES (@OrderCode, @Goods_Name, @NetWeight, @GrossWeight, @Carton, @Piece, @GoodsValue, @PlateSpec, @plate,
    @TotalPlate, @TotalPiece, @TotalCarton, @TotalNetWeight, @TotalGrossWeight, @TotalGoodsValue)
GO

CREATE PROCEDURE P_reportTranffic_Details_Update
    @RowID int,
    @OrderCode varchar(200), @Goods_Name varchar(200), @NetWeight varchar(200), @GrossWeight varchar(200),
    @Carton varchar(200), @Piece varchar(200), @GoodsValue varchar(200), @PlateSpec varchar(200), @plate varchar(200),
    @TotalPlate varchar(200), @TotalPiece varchar(200), @TotalCarton varchar(200), @TotalNetWeight varchar(200),
    @TotalGrossWeight varchar(200), @TotalGoodsValue varchar(200)
AS
UPDATE T_reportTranffic_Details SET OrderCode = @OrderCode, Goods_Name = @Goods_Name, NetWeight = @NetWeight,
    GrossWeight = @GrossWeight, Carton = @Carton, Piece = @Piece, GoodsValue = @GoodsValue, PlateSpec = @PlateSpec, plate = @plate,
    TotalPlate = @TotalPlate, TotalPiece = @TotalPiece, TotalCarton = @TotalCarton, TotalNetWeight = @TotalNetWeight,
    TotalGrossWeight = @TotalGrossWeight, TotalGoodsValue = @TotalGoodsValue
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_reportTranffic_Details_Delete
    @RowID int
AS
DELETE FROM T_reportTranffic_Details WHERE RowID = @RowID
GO

-- Goods lines of the orders in @OrderCodes (one order code, or several separated by commas).
CREATE PROCEDURE P_Report_Traffic
    @OrderCodes varchar(4000)
AS
SELECT * FROM T_reportTranffic_Details
WHERE CHARINDEX(',' + OrderCode + ',', ',' + @OrderCodes + ',') > 0
ORDER BY OrderCode, RowID
GO

-- Print data of one note: its face (T_reportTranffic_Main), then its goods lines in entry order.
CREATE PROCEDURE P_Report_TrafficAll
    @OrderCode varchar(50)
AS
SELECT * FROM T_reportTranffic_Main WHERE OrderCode = @OrderCode
SELECT * FROM T_reportTranffic_Details WHERE OrderCode = @OrderCode ORDER BY RowID
GO

-- Overland cargo turnover report, keyed by DispatchingCode, and its goods lines.
CREATE PROCEDURE P_reportOverlandCargoTurnover_ADD
    @DispatchingCode varchar(50), @TrafficCompanyCode varchar(200), @TrafficCompanyName varchar(200),
    @Comany_Address_CH varchar(200), @Company_Phone varchar(200), @FirstCarNumber varchar(200), @SecondCarNumber varchar(200),
    @PickupAddress varchar(200), @TakeAddress varchar(200), @ComputeVehicleDate datetime, @SuperviseType varchar(200),
    @OriginalOrfinal varchar(200), @TurnoverOrRiseTerra varchar(200), @ShipperCode varchar(200), @ShipperName varchar(200),
    @ShipperAddress varchar(200), @ShipperPhone varchar(200), @ConsigneeName varchar(200), @ConsigneeAddress varchar(200),
    @ConsigneePhone varchar(200), @Container_Code varchar(200), @Container_Count decimal(18,4), @Container_T varchar(200),
    @Driver decimal(18,4), @InvoiceCode decimal(18,4), @CIQCarCode decimal(18,4), @CustomsTransitType varchar(200),
    @ExpectedDate datetime, @PrerecordCode varchar(200)
AS
INSERT INTO T_reportOverlandCargoTurnover (DispatchingCode, TrafficCompanyCode, TrafficCompanyName, Comany_Address_CH,
    Company_Phone, FirstCarNumber, SecondCarNumber, PickupAddress, TakeAddress, ComputeVehicleDate, SuperviseType,
    OriginalOrfinal, TurnoverOrRiseTerra, ShipperCode, ShipperName, ShipperAddress, ShipperPhone, ConsigneeName,
    ConsigneeAddress, ConsigneePhone, Container_Code, Container_Count, Container_T, Driver, InvoiceCode, CIQCarCode,
    CustomsTransitType, ExpectedDate, PrerecordCode)
VALUES (@DispatchingCode, @TrafficCompanyCode, @TrafficCompanyName, @Comany_Address_CH,
    @Company_Phone, @FirstCarNumber, @SecondCarNumber, @PickupAddress, @TakeAddress, @ComputeVehicleDate, @SuperviseType,
    @OriginalOrfinal, @TurnoverOrRiseTerra, @ShipperCode, @ShipperName, @ShipperAddress, @ShipperPhone, @ConsigneeName,
    @ConsigneeAddress, @ConsigneePhone, @Container_Code, @Container_Count, @Container_T, @Driver, @InvoiceCode, @CIQCarCode,
    @CustomsTransitType, @ExpectedDate, @PrerecordCode)
GO

CREATE PROCEDURE P_reportOverlandCargoTurnover_Update
    @DispatchingCode varchar(50), @TrafficCompanyCode varchar(200), @TrafficCompanyName varchar(200),
    @Comany_Address_CH varchar(200), @Company_Phone varchar(200), @FirstCarNumber varchar(200), @SecondCarNumber varchar(200),
    @PickupAddress varchar(200), @TakeAddress varchar(200), @ComputeVehicleDate datetime, @SuperviseType varchar(200),
    @OriginalOrfinal varchar(200), @TurnoverOrRiseTerra varchar(200), @ShipperCode varchar(200), @ShipperName varchar(200),
    @ShipperAddress varchar(200), @ShipperPhone varchar(200), @ConsigneeName varchar(200), @ConsigneeAddress varchar(200),
    @ConsigneePhone varchar(200), @Container_Code varchar(200), @Container_Count decimal(18,4), @Container_T varchar(200),
    @Driver decimal(18,4), @InvoiceCode decimal(18,4), @CIQCarCode decimal(18,4), @CustomsTransitType varchar(200),
    @ExpectedDate datetime, @PrerecordCode varchar(200)
AS
UPDATE T_reportOverlandCargoTurnover SET TrafficCompanyCode = @TrafficCompanyCode, TrafficCompanyName = @TrafficCompanyName,
    Comany_Address_CH = @Comany_Address_CH, Company_Phone = @Company_Phone, FirstCarNumber = @FirstCarNumber,
    SecondCarNumber = @SecondCarNumber, PickupAddress = @PickupAddress, TakeAddress = @TakeAddress,
    ComputeVehicleDate = @ComputeVehicleDate, SuperviseType = @SuperviseType, OriginalOrfinal = @OriginalOrfinal,
    TurnoverOrRiseTerra = @TurnoverOrRiseTerra, ShipperCode = @ShipperCode, ShipperName = @ShipperName,
    ShipperAddress = @ShipperAddress, ShipperPhone = @ShipperPhone, ConsigneeName = @ConsigneeName,
    ConsigneeAddress = @ConsigneeAddress, ConsigneePhone = @ConsigneePhone, Container_Code = @Container_Code,
    Container_Count = @Container_Count, Container_T = @Container_T, Driver = @Driver, InvoiceCode = @InvoiceCode,
    CIQCarCode = @CIQCarCode, CustomsTransitType = @CustomsTransitType, ExpectedDate = @ExpectedDate, PrerecordCode = @PrerecordCode
WHERE DispatchingCode = @DispatchingCode
GO

CREATE PROCEDURE P_reportOverlandCargoTurnover_Delete
    @DispatchingCode varchar(50)
AS
DELETE FROM T_reportOverlandCargoTurnover WHERE DispatchingCode = @DispatchingCode
GO

CREATE PROCEDURE P_reportOverlandCargoTurnover_Details_ADD
    @DispatchingCode varchar(200), @CIQGoodsName varchar(200), @CIQGoodsCode varchar(200), @NumAndPackingType varchar(200),
    @NetWeight varchar(200), @GoodsValue varchar(200), @Currency_Sign varchar(200), @Currency_Type_Name varchar(200),
    @Unit varchar(200)
AS
INSERT INTO T_reportOverlandCargoTurnover_Details (DispatchingCode, CIQGoodsName, CIQGoodsCode, NumAndPackingType, NetWeight,
    GoodsValue, Currency_Sign, Currency_Type_Name, Unit)
VALUES (@DispatchingCode, @CIQGoodsName, @CIQGoodsCode, @NumAndPackingType, @NetWeight,
    @GoodsValue, @Currency_Sign, @Currency_Type_Name, @Unit)
GO

CREATE PROCEDURE P_reportOverlandCargoTurnover_Details_Update
    @RowID int,
    @DispatchingCode varchar(200), @CIQGoodsName varchar(200), @CIQGoodsCode varchar(200), @NumAndPackingType varchar(200),
    @NetWeight varchar(200), @GoodsValue varchar(200), @Currency_Sign varchar(200), @Currency_Type_Name varchar(200),
    @Unit varchar(200)
AS
UPDATE T_reportOverlandCargoTurnover_Details SET DispatchingCode = @DispatchingCode, CIQGoodsName = @CIQGoodsName,
    CIQGoodsCode = @CIQGoodsCode, NumAndPackingType = @NumAndPackingType, NetWeight = @NetWeight, GoodsValue = @GoodsValue,
    Currency_Sign = @Currency_Sign, Currency_Type_Name = @Currency_Type_Name, Unit = @Unit
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_reportOverlandCargoTurnover_Details_Delete
    @RowID int
AS
DELETE FROM T_reportOverlandCargoTurnover_Details WHERE RowID = @RowID
GO
