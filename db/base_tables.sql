-- Tables of the database, one definition each; the views, procedures and functions of each business area are in its own file.

CREATE TABLE T_attemperPayMoneyDetails (
    ID uniqueidentifier NULL,
    ExpenseType int NULL,
    SubjectCode int NULL,
    CostPriceName varchar(200) NULL,
    Price decimal(18,4) NULL,
    PriceCurrency varchar(200) NULL,
    Rate decimal(18,4) NULL,
    PriceRMB decimal(18,4) NULL,
    RowID int IDENTITY(1,1) PRIMARY KEY
)
GO
CREATE TABLE T_attemperPayMoneyMain (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    SuppCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    AttemperVehicleCode varchar(200) NULL,
    HappenTime datetime NULL,
    HappenSite varchar(200) NULL,
    ExpenseAccount varchar(200) NULL,
    ChargeUnit varchar(200) NULL,
    ApplyCode varchar(200) NULL,
    ApplyNoteCount varchar(200) NULL,
    CustomsBroker varchar(200) NULL,
    Remark varchar(200) NULL,
    PayType varchar(200) NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    CancelDate datetime NULL,
    ApplyCheckCode varchar(200) NULL,
    CancelAfterVerificationCode varchar(200) NULL,
    StationCode varchar(200) NULL,
    ShortTranshipCode varchar(200) NULL,
    ShortTranshipUnit varchar(200) NULL,
    ShortTranshipLine varchar(200) NULL,
    NewLineStartPlace varchar(200) NULL,
    NewLineEndPlace varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    RunCarPlace varchar(200) NULL,
    CarType varchar(200) NULL,
    ExceptionType varchar(200) NULL,
    PriceAccount decimal(18,4) NULL,
    PriceCiq decimal(18,4) NULL,
    PriceCiqReason nvarchar(200) NULL,
    PriceStation decimal(18,4) NULL,
    PriceStationReason nvarchar(200) NULL,
    PricePerson decimal(18,4) NULL,
    PricePersonReason nvarchar(200) NULL,
    PriceOther decimal(18,4) NULL,
    PriceOtherReason nvarchar(200) NULL,
    ApplyDate datetime NULL
)
GO
CREATE TABLE T_attemperVehicleMain (
    DispatchingCode varchar(200) NULL,
    FirstCarNumber varchar(200) NULL,
    AttemperVehicleCode varchar(200) NULL,
    SecondCarNumber varchar(200) NULL,
    TransportCompanyName varchar(200) NULL,
    Trans_Model varchar(200) NULL,
    RegTrans_Model varchar(200) NULL,
    Driver varchar(200) NULL,
    DriverTEL varchar(200) NULL,
    AttemperRemark varchar(200) NULL
)
GO
CREATE TABLE T_base_Unit (
    Unit_Code varchar(20) NOT NULL PRIMARY KEY,
    Unit_Name nvarchar(100) NULL
)
GO
CREATE TABLE T_baseAttem_Area (
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Area_Code nvarchar(50) NULL,
    Area_Name nvarchar(100) NULL,
    Parent_ID int NULL
)
GO
CREATE TABLE T_baseBalanceExchange_Rate (
    Currency_Type_Name nvarchar(50) NULL,
    Exchange_Rate decimal(18,6) NULL
)
GO
CREATE TABLE T_baseBalance_CurrencyType (
    Currency_Type_Code varchar(20) NOT NULL PRIMARY KEY,
    Currency_Type_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseBalanceSubject_Info (
    Subject_Code varchar(200) NULL,
    Subject_Name varchar(200) NULL,
    Subject_Id int NULL,
    Subject_Type varchar(200) NULL,
    Rank int NULL,
    Currency_Type_Name varchar(200) NULL,
    ToExcel varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL
)
GO
CREATE TABLE T_baseBalanceSubject_Type (
    SysBalanceType varchar(200) NULL,
    Subject_Id int NULL
)
GO
CREATE TABLE T_baseCIQ_BussinessCompany (
    Company_Code varchar(20) NOT NULL PRIMARY KEY,
    Company_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseCIQ_Country (
    Country_Code varchar(20) NOT NULL PRIMARY KEY,
    Country_Name nvarchar(100) NULL
)
GO
CREATE TABLE T_baseCIQ_GoodsInfo (
    CIQGoodsCode varchar(50) NOT NULL,
    CIQGoodsNumber varchar(200) NULL,
    CIQGoodsName nvarchar(200) NULL,
    CIQGoodsSpecs nvarchar(200) NULL,
    CIQFirstUnit varchar(200) NULL,
    CIQSecondUnit varchar(200) NULL,
    CIQGoodsPrice decimal(18,4) NULL,
    CIQCurrencyType varchar(200) NULL,
    State int NULL,
    Opration_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    BooksNumeber varchar(200) NULL,
    MeasurementUnit varchar(200) NULL,
    SendState varchar(200) NULL,
    CustomsWarehouseCode varchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_baseSys_BussinArea (
    Area_Code nvarchar(50) NULL,
    Area_Name nvarchar(100) NULL
)
GO
CREATE TABLE T_baseCIQ_Haven (
    Haven_Code varchar(20) NOT NULL PRIMARY KEY,
    Haven_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseCIQ_ImposeType (
    ImposeType_Code varchar(20) NOT NULL PRIMARY KEY,
    ImposeType_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseCIQ_Port (
    Port_Code varchar(20) NOT NULL PRIMARY KEY,
    Port_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseCIQ_Purpose (
    Purpose_Code varchar(20) NOT NULL PRIMARY KEY,
    Purpose_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseCIQ_SaleMode (
    SaleMode_Code varchar(20) NOT NULL PRIMARY KEY,
    SaleMode_Name nvarchar(100) NULL
)
GO
CREATE TABLE T_baseCIQ_SuperviseType (
    SuperviseType_Code varchar(20) NOT NULL PRIMARY KEY,
    SuperviseType_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseCIQ_TransType (
    TranType_Code varchar(20) NOT NULL PRIMARY KEY,
    TranType_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseSys_OprationArea (
    Child_Company_Code varchar(200) NULL,
    AreaID int NULL
)
GO
CREATE TABLE T_baseTrade_Term (
    Trade_Term_Code varchar(20) NOT NULL PRIMARY KEY,
    Trade_Term_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseTrans_Type (
    Type_Code varchar(20) NOT NULL PRIMARY KEY,
    Type_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseTrans_RegisterVehicleType (
    Type_Code varchar(20) NOT NULL PRIMARY KEY,
    Type_Name nvarchar(50) NULL
)
GO
CREATE TABLE T_baseTrans_VehicleKind (
    Kind_Name varchar(200) NULL
)
GO
CREATE TABLE T_baseWare_GoodsPlace (
    Parent_Code varchar(200) NULL,
    Position_Name varchar(200) NULL
)
GO
CREATE TABLE T_baseWare_PackType (
    PackType_Code varchar(20) NOT NULL PRIMARY KEY,
    PackType_Name varchar(100) NULL
)
GO
CREATE TABLE T_baseWare_PlaceType (
    PlaceType_Code varchar(20) NULL,
    PlaceType_Name nvarchar(100) NULL
)
GO
CREATE TABLE T_BI_AttemperDoubleOrSinge (
    AttempervehicleCode varchar(200) NULL,
    DoubleOrSinge varchar(200) NULL,
    ReturnRowID int NULL
)
GO
CREATE TABLE T_BI_AttemperVehicle (
    AttemperVehicleCode varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    StartPlaceID varchar(200) NULL,
    TransferPlaceID varchar(200) NULL,
    EndPlaceID varchar(200) NULL,
    StartPlaceCityID varchar(200) NULL,
    TransferPlaceCityID varchar(200) NULL,
    EndPlaceCityID varchar(200) NULL,
    DispatchingCode varchar(20) NULL,
    AttemperType varchar(200) NULL,
    Dingchefangshi varchar(200) NULL,
    StartPlaceName varchar(200) NULL,
    StartPlaceCityName varchar(200) NULL,
    StartPlaceProvinceID varchar(200) NULL,
    StartPlaceProvinceName varchar(200) NULL,
    TransferPlaceName varchar(200) NULL,
    TransferPlaceCityName varchar(200) NULL,
    TransferPlaceProvinceID varchar(200) NULL,
    TransferPlaceProvinceName varchar(200) NULL,
    EndPlaceName varchar(200) NULL,
    EndPlaceCityName varchar(200) NULL,
    EndPlaceProvinceID varchar(200) NULL,
    EndPlaceProvinceName varchar(200) NULL,
    AttemperComputeVehicleDate datetime NULL,
    FinishDate datetime NULL,
    PickupAddress varchar(200) NULL,
    TakeAddress varchar(200) NULL,
    Plate decimal(18,4) NULL,
    Carton decimal(18,4) NULL,
    Piece decimal(18,4) NULL,
    GrossWeight decimal(18,4) NULL,
    NetWeight decimal(18,4) NULL,
    Volume decimal(18,4) NULL,
    TransportCompanyName varchar(200) NULL,
    TransportCompanyCode varchar(200) NULL,
    DriverMaster varchar(200) NULL,
    Trans_Model varchar(200) NULL,
    FirstCarNumber varchar(200) NULL,
    SecondCarNumber varchar(200) NULL,
    KindName varchar(200) NULL,
    Driver varchar(200) NULL,
    Operation_Company_Name varchar(200) NULL,
    TransFee decimal(18,4) NULL
)
GO
CREATE TABLE T_BusinessArea (
    Area_Code nvarchar(50) NULL,
    Area_Name nvarchar(100) NULL
)
GO
CREATE TABLE T_BusinessInfo (
    BusinessCode varchar(200) NULL,
    OrderCode varchar(200) NULL
)
GO
CREATE TABLE T_CargoInfoChild (
    MainTableId nvarchar(200) NULL,
    WaybillNo nvarchar(200) NULL,
    OrderNo nvarchar(200) NULL,
    partsNumber decimal(18,4) NULL,
    grossweight decimal(18,4) NULL,
    cargoWeight decimal(18,4) NULL,
    Money decimal(18,4) NULL,
    Currency nvarchar(200) NULL,
    Settlement nvarchar(200) NULL,
    BillingTonnage nvarchar(200) NULL,
    Auditor nvarchar(200) NULL,
    AuditDate datetime NULL,
    AuditState nvarchar(200) NULL,
    UnAuditReason nvarchar(200) NULL,
    TradeType nvarchar(200) NULL,
    SupervisionType nvarchar(200) NULL,
    BoxNum int NULL,
    BanNum int NULL,
    orderdetailsRowID int NULL,
    FeeRemark nvarchar(200) NULL,
    HK_FeeRemark nvarchar(200) NULL,
    rowId int IDENTITY(1,1) PRIMARY KEY
)
GO
CREATE TABLE T_CIQApplyInOutGoodList (
    BillNum varchar(50) NOT NULL PRIMARY KEY,
    OrderCode varchar(200) NULL,
    ListType varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ShipperName varchar(200) NULL,
    ConsigneeName varchar(200) NULL
)
GO
CREATE TABLE T_CIQApplyInOutGoodList_Info (
    RowNum decimal(18,4) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BillNum varchar(50) NOT NULL,
    ItemID varchar(200) NULL,
    GoodsCode varchar(200) NULL,
    GoodsName varchar(200) NULL,
    GoodsType varchar(200) NULL,
    GoodsNum decimal(18,4) NULL,
    GoodsUnit varchar(200) NULL,
    GoodsUnit2 varchar(200) NULL,
    GoodsNum2 decimal(18,4) NULL,
    OriginCountry varchar(200) NULL,
    UnitPrice decimal(18,4) NULL,
    TotalPrice decimal(18,4) NULL,
    Currency_Type_Name varchar(200) NULL,
    Exemption varchar(200) NULL,
    Country varchar(200) NULL,
    NetWeight decimal(18,4) NULL,
    GrossWeight decimal(18,4) NULL,
    Carton decimal(18,4) NULL,
    EbooksNumber varchar(200) NULL,
    PackingType varchar(200) NULL,
    OrderDetailRowIDs varchar(200) NULL
)
GO
CREATE TABLE T_CIQApplyMain_New (
    VirtualApplyCode varchar(20) NOT NULL PRIMARY KEY,
    ApplyType varchar(200) NULL,
    ApplyCode varchar(200) NULL,
    ApplyMan varchar(200) NULL,
    ApplyTel varchar(200) NULL,
    ApplyWarehouseType varchar(200) NULL,
    CIQApplyType varchar(200) NULL,
    CIQInstructionCode varchar(200) NULL,
    ApplyTime datetime NULL,
    OperatingAgency varchar(200) NULL,
    PickupCode varchar(200) NULL,
    PortName varchar(200) NULL,
    PortDate datetime NULL,
    RecordCode varchar(200) NULL,
    TranType_Code varchar(200) NULL,
    TranTools varchar(200) NULL,
    ShipperUnitsName varchar(200) NULL,
    SaleMode varchar(200) NULL,
    ImposeType varchar(200) NULL,
    ExchangeType varchar(200) NULL,
    Licence varchar(200) NULL,
    Country varchar(200) NULL,
    Haven varchar(200) NULL,
    ChurchyardPlace varchar(200) NULL,
    PassMark varchar(200) NULL,
    Type varchar(200) NULL,
    Carriage decimal(18,4) NULL,
    Insurance decimal(18,4) NULL,
    IncidentalExpenses decimal(18,4) NULL,
    PactCode varchar(200) NULL,
    Piece decimal(18,4) NULL,
    PackKind varchar(200) NULL,
    NetWeight decimal(18,4) NULL,
    GrossWeight decimal(18,4) NULL,
    AlongWithCard varchar(200) NULL,
    ContainerCode varchar(200) NULL,
    Purpose varchar(200) NULL,
    MarksAndRemark varchar(200) NULL,
    DirectionOfFlow varchar(200) NULL,
    CancelafterverificationCode varchar(200) NULL,
    RecedeOrderDate datetime NULL,
    DeclareCompany varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    ApplyWay varchar(200) NULL,
    EbooksNumber varchar(200) NULL,
    WarehouseCode varchar(200) NULL,
    CIQWarehouseCode varchar(200) NULL,
    BillNum varchar(200) NULL,
    ListNum varchar(200) NULL,
    DeclarationPlaceCode varchar(200) NULL,
    DeclarationPlaceName varchar(200) NULL,
    baoguanHang varchar(200) NULL,
    BalanceCust varchar(200) NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL
)
GO
CREATE TABLE T_CIQApplyPackingGoodsInfo_Details (
    BillNum varchar(50) NOT NULL,
    ItemID varchar(200) NULL,
    GoodsCode varchar(200) NULL,
    GoodsName varchar(200) NULL,
    GoodsType varchar(200) NULL,
    GoodsNum decimal(18,4) NULL,
    GoodsUnit varchar(200) NULL,
    OriginCountry varchar(200) NULL,
    UnitPrice decimal(18,4) NULL,
    TotalPrice decimal(18,4) NULL,
    Currency_Type_Name varchar(200) NULL,
    Exemption varchar(200) NULL,
    Country varchar(200) NULL,
    NetWeight decimal(18,4) NULL,
    GrossWeight decimal(18,4) NULL,
    Carton decimal(18,4) NULL,
    EbooksNumber varchar(200) NULL,
    GoodsNum2 decimal(18,4) NULL,
    GoodsUnit2 varchar(200) NULL,
    PackingType varchar(200) NULL,
    OrderDetailRowIDs varchar(200) NULL,
    RowNum decimal(18,4) NULL,
    OrderCode varchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_CIQOrderRelation (
    VirtualApplyCode varchar(20) NOT NULL,
    OrderCode varchar(200) NOT NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_ComGoodsSaleDiscountPower (
    User_Name varchar(200) NULL,
    User_DiscountPw varchar(200) NULL
)
GO
CREATE TABLE T_ComGoodsSalePrice (
    RP_NO varchar(50) NOT NULL PRIMARY KEY,
    RP_Flag varchar(10) NULL,
    RP_Finance_Flag varchar(10) NULL,
    RP_Currency varchar(20) NULL,
    RP_Name varchar(200) NULL,
    RP_Cust_Code varchar(20) NULL,
    RP_Cust_Name varchar(200) NULL,
    RP_Start_Date datetime NULL,
    RP_End_Date datetime NULL,
    RP_Safety_Flag varchar(10) NULL,
    RP_Safety_Rate decimal(18,4) NULL,
    RP_Safety_Min decimal(18,2) NULL,
    RP_TruckSafety_Flag varchar(10) NULL,
    RP_TruckSafety_Person varchar(50) NULL,
    RP_ReturnWayBill_Flag varchar(10) NULL,
    RP_ReturnWayBill_Week varchar(50) NULL,
    RP_ReturnWayBill_Way varchar(50) NULL,
    RP_SafetyAddFree decimal(18,2) NULL,
    RP_Oil_Add decimal(18,4) NULL,
    RP_Remk varchar(500) NULL,
    Recorder_Finance varchar(50) NULL,
    RecordDate_Finance datetime NULL,
    RecordDate datetime NULL
)
GO
CREATE TABLE T_ComGoodsSalePriceDetail (
    RP_NO varchar(200) NULL
)
GO
CREATE TABLE T_ComGoodsSalePricePickUpDetail (
    RP_NO varchar(200) NULL
)
GO
CREATE TABLE T_ComGoodsSaleRulePrice (
    RP_NO varchar(200) NULL
)
GO
CREATE TABLE T_ComGoodsSaleRulePriceDetail (
    RP_NO varchar(200) NULL
)
GO
CREATE TABLE T_ComGoodsSaleRulePricePickUpDetail (
    RP_NO varchar(200) NULL
)
GO
CREATE TABLE T_ComGoodsServiceCommand (
    WayB_Code nvarchar(200) NULL,
    WayB_OrderCode nvarchar(200) NULL,
    WayB_OrderKind nvarchar(200) NULL,
    WayB_ComState nvarchar(200) NULL,
    WayB_ChildCode int NULL,
    WayB_TruckType varchar(200) NULL,
    WayB_BeginAreaName nvarchar(200) NULL,
    WayB_BetwenAreaName nvarchar(200) NULL,
    WayB_BetwenAreaCode nvarchar(200) NULL,
    WayB_EndAreaCode nvarchar(200) NULL,
    WayB_EndAreaName nvarchar(200) NULL,
    WayB_InWareHouseName nvarchar(200) NULL,
    WayB_InWareHouseCode nvarchar(200) NULL,
    WayB_InWareHous nvarchar(200) NULL,
    WayB_OutWareHouseName nvarchar(200) NULL,
    WayB_OutWareHouseCode nvarchar(200) NULL,
    WayB_OutWareHous nvarchar(200) NULL,
    WayB_BeginAreaCode nvarchar(200) NULL,
    WayB_ComType nvarchar(200) NULL,
    WayB_Cout decimal(18,4) NULL,
    WayB_PackUnit nvarchar(200) NULL,
    WayB_Volume decimal(18,4) NULL,
    WayB_Weight decimal(18,4) NULL,
    WayB_Value decimal(18,4) NULL,
    WayB_Plt decimal(18,4) NULL,
    WayB_Carton decimal(18,4) NULL,
    WayB_TotalCout decimal(18,4) NULL,
    WayB_TotalVol decimal(18,4) NULL,
    WayB_TotalCarton decimal(18,4) NULL,
    WayB_TotalPlt decimal(18,4) NULL,
    WayB_TotalWeight decimal(18,4) NULL,
    WayB_Safety_shengming decimal(18,4) NULL,
    WayB_Remk nvarchar(200) NULL,
    WayB_OptCompany_Code nvarchar(200) NULL,
    WayB_OptCompany_Name nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL
)
GO
CREATE TABLE T_ComGoodsWayBill (
    WayB_Code varchar(100) NOT NULL PRIMARY KEY,
    WayB_MailDate datetime NULL,
    WayB_PriceMode nvarchar(200) NULL,
    WayB_PriceType nvarchar(200) NULL,
    WayB_BalanceCustCode nvarchar(200) NULL,
    WayB_BalanceCust varchar(200) NULL,
    WayB_Settlement varchar(200) NULL,
    WayB_Payment varchar(200) NULL,
    WayB_OrigCity_Code varchar(200) NULL,
    WayB_OrigCity_Name varchar(200) NULL,
    WayB_DestCity_Code varchar(200) NULL,
    WayB_DestCity_Name varchar(200) NULL,
    WayB_ShipperCode varchar(200) NULL,
    WayB_ShipperCompany varchar(200) NULL,
    WayB_ShipperPerson varchar(200) NULL,
    WayB_ShipperTel varchar(200) NULL,
    WayB_PickUpAddress varchar(200) NULL,
    WayB_PickUpTime datetime NULL,
    WayB_PickUpPerson varchar(200) NULL,
    WayB_PickUpTel varchar(200) NULL,
    WayB_ConsigneeCode varchar(200) NULL,
    WayB_ConsigneeCompany varchar(200) NULL,
    WayB_ConsigneePerson varchar(200) NULL,
    WayB_ConsigneeTel varchar(200) NULL,
    WayB_ConsigneeAddress varchar(200) NULL,
    WayB_ConsigneeTime datetime NULL,
    WayB_GoodsName varchar(200) NULL,
    WayB_TotalCout decimal(18,4) NULL,
    WayB_TotalVol decimal(18,4) NULL,
    WayB_TotalWeight decimal(18,4) NULL,
    WayB_TotalPlt decimal(18,4) NULL,
    WayB_TotalCarton decimal(18,4) NULL,
    WayB_PickUp_Flag varchar(200) NULL,
    WayB_PickUpTruck varchar(200) NULL,
    WayB_PickUpMinCharge decimal(18,4) NULL,
    WayB_PickUpCharge decimal(18,4) NULL,
    WayB_Delivery_Flag varchar(200) NULL,
    WayB_DeliverTruck varchar(200) NULL,
    WayB_DeliveryMinCharge decimal(18,4) NULL,
    WayB_DeliveryCharge decimal(18,4) NULL,
    WayB_OilAddCharge decimal(18,4) NULL,
    WayB_ReturnWayBill_Flag decimal(18,4) NULL,
    WayB_ReturnWayBill_Week varchar(200) NULL,
    WayB_ReturnWayBill_Way varchar(200) NULL,
    WayB_Safety_Flag varchar(200) NULL,
    WayB_Safety_Mode varchar(200) NULL,
    WayB_Safety_MinCharge decimal(18,4) NULL,
    WayB_Safety_Ratge decimal(18,4) NULL,
    WayB_Safety_Charge decimal(18,4) NULL,
    WayB_Safety_Person varchar(200) NULL,
    WayB_BalanceUnit varchar(200) NULL,
    WayB_StandardPrice decimal(18,4) NULL,
    WayB_BalancePrice decimal(18,4) NULL,
    WayB_Discount decimal(18,4) NULL,
    WayB_BalanceQty decimal(18,4) NULL,
    WayB_Lowest decimal(18,4) NULL,
    WayB_StandarCharge decimal(18,4) NULL,
    WayB_BalanceCharge decimal(18,4) NULL,
    WayB_TotalCharge decimal(18,4) NULL,
    WayB_Remk varchar(200) NULL,
    WayB_OptCompany_Code varchar(200) NULL,
    WayB_OptCompany_Name varchar(200) NULL,
    WayB_Audit varchar(200) NULL,
    WayB_AuditingMan varchar(200) NULL,
    WayB_AuditingDate datetime NULL,
    WayB_DisAuthorizedBy varchar(200) NULL,
    WayB_DisAuthorizeDate datetime NULL,
    WayB_PackUnit nvarchar(200) NULL,
    Way_PickUp_Area nvarchar(200) NULL,
    Way_Delivery_Area nvarchar(200) NULL,
    WayB_ReturnWayBill_Charge decimal(18,4) NULL,
    WayB_OilAddCharge_Flag decimal(18,4) NULL,
    WayB_Sign_Flag nvarchar(200) NULL,
    WayB_Sign_Datetime datetime NULL,
    WayB_Sign_Person nvarchar(200) NULL,
    WayB_Saler_Code nvarchar(200) NULL,
    WayB_Saler_Name nvarchar(200) NULL,
    Way_PickUp_AreaCode nvarchar(200) NULL,
    Way_Delivery_AreaCode nvarchar(200) NULL,
    WayB_Sign_Recorder nvarchar(200) NULL,
    WayB_Safety_shengming decimal(18,4) NULL,
    WayB_ServerTime int NULL,
    Way_PickUp_EndAreaCode nvarchar(200) NULL,
    Way_PickUp_EndArea nvarchar(200) NULL,
    Way_Delivery_EndAreaCode nvarchar(200) NULL,
    Way_Delivery_EndArea nvarchar(200) NULL,
    WayB_OilAddPrice decimal(18,4) NULL,
    WayB_InvoiceNumber nvarchar(200) NULL,
    WayB_BalCompany_Code nvarchar(200) NULL,
    WayB_AdditiveCharge decimal(18,4) NULL,
    WayB_AdditiveChargeReason nvarchar(200) NULL,
    WayB_Currency nvarchar(200) NULL,
    WayB_Rate decimal(18,4) NULL,
    WayB_TotalChargeRMB decimal(18,4) NULL,
    WayB_PackList nvarchar(200) NULL,
    WayB_SafttyAddFree decimal(18,4) NULL,
    WayB_TotalValue decimal(18,4) NULL,
    WayB_ValueCurrency nvarchar(200) NULL,
    WayB_Check nvarchar(200) NULL,
    WayB_Checkman nvarchar(200) NULL,
    WayB_Checkdate datetime NULL,
    WayB_PriceWay nvarchar(200) NULL
)
GO
CREATE TABLE T_CsPortGoodsAddValueDetail (
    RP_NO varchar(50) NULL
)
GO
CREATE TABLE T_CsPortGoodsAddValuePrice (
    RP_NO varchar(50) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_CsPortGoodsPODDetail (
    PODCode varchar(200) NULL,
    Seq int NULL,
    HSCode varchar(200) NULL,
    HSNo varchar(200) NULL,
    BooksNumeber varchar(200) NULL,
    GoodsName varchar(200) NULL,
    MaterialsIssue varchar(200) NULL,
    Unit varchar(200) NULL,
    Count decimal(18,4) NULL,
    Carton decimal(18,4) NULL,
    Plate decimal(18,4) NULL,
    Weight decimal(18,4) NULL,
    NetWeight decimal(18,4) NULL,
    Volume decimal(18,4) NULL,
    Prices decimal(18,4) NULL,
    Money decimal(18,4) NULL,
    Brand varchar(200) NULL,
    CustCode varchar(200) NULL,
    CIQGoodsSpecs varchar(200) NULL,
    Currency varchar(200) NULL,
    OrgCountry varchar(200) NULL,
    DestCountry varchar(200) NULL
)
GO
CREATE TABLE T_CsPortGoodsPODMain (
    PODCode varchar(50) NOT NULL PRIMARY KEY,
    BeginArea varchar(200) NULL,
    EndArea varchar(200) NULL,
    ShipperCode varchar(200) NULL,
    ShipperCompany varchar(200) NULL,
    ConsigneeCode varchar(200) NULL,
    ConsigneeCompany varchar(200) NULL,
    IsWareHous varchar(200) NULL,
    WareHouseCode varchar(200) NULL,
    WareHouseName varchar(200) NULL,
    InvoiceNo varchar(200) NULL,
    Plt decimal(18,4) NULL,
    Carton decimal(18,4) NULL,
    Weight decimal(18,4) NULL,
    NetWeight decimal(18,4) NULL,
    Volume decimal(18,4) NULL,
    OptCompany_Code varchar(200) NULL,
    OptCompany_Name varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL
)
GO
CREATE TABLE T_CsPortGoodsSalePrice (
    RP_NO varchar(50) NOT NULL PRIMARY KEY,
    RP_Flag varchar(10) NULL,
    RP_Finance_Flag varchar(10) NULL,
    RP_Currency varchar(20) NULL,
    RP_BusinessType varchar(50) NULL,
    RP_Name varchar(200) NULL,
    RP_Cust_Code varchar(20) NULL,
    RP_Cust_Name varchar(200) NULL,
    RP_Start_Date datetime NULL,
    RP_End_Date datetime NULL,
    RP_Safety_Flag varchar(10) NULL,
    RP_Safety_Rate decimal(18,4) NULL,
    RP_Safety_Min decimal(18,2) NULL,
    RP_TruckSafety_Flag varchar(10) NULL,
    RP_TruckSafety_Person varchar(50) NULL,
    RP_ReturnWayBill_Flag varchar(10) NULL,
    RP_ReturnWayBill_Week varchar(50) NULL,
    RP_ReturnWayBill_Way varchar(50) NULL,
    RP_Remark varchar(500) NULL,
    Recorder_Finance varchar(50) NULL,
    RecordDate_Finance datetime NULL,
    RecordDate datetime NULL,
    RP_SafetyAddFree decimal(18,2) NULL
)
GO
CREATE TABLE T_CsPortGoodsSalePriceDetail (
    RP_NO varchar(200) NULL
)
GO
CREATE TABLE T_CsPortGoodsSalePricePickUpDetail (
    RP_NO varchar(50) NULL,
    RP_PickUpCityCode varchar(50) NULL,
    RP_PickUpCityName varchar(200) NULL,
    RP_PickUpEndCityCode varchar(50) NULL,
    RP_PickUpEndCityName varchar(200) NULL
)
GO
CREATE TABLE T_CsPortGoodsServiceTransCommand (
    WayB_Code varchar(200) NULL,
    WayB_ChildCode int NULL,
    Wayb_BusinessType int NULL,
    WayB_OrderCode varchar(200) NULL,
    WayB_OrderKind varchar(200) NULL,
    WayB_ComType varchar(200) NULL,
    WayB_BeginAreaCode varchar(200) NULL,
    WayB_BeginAreaName varchar(200) NULL,
    WayB_BetwenAreaCode varchar(200) NULL,
    WayB_BetwenAreaName varchar(200) NULL,
    WayB_EndAreaCode varchar(200) NULL,
    WayB_EndAreaName varchar(200) NULL,
    WayB_OutWareHous varchar(200) NULL,
    WayB_OutWareHouseCode varchar(200) NULL,
    WayB_OutWareHouseName varchar(200) NULL,
    WayB_InWareHous varchar(200) NULL,
    WayB_InWareHouseCode varchar(200) NULL,
    WayB_InWareHouseName varchar(200) NULL,
    WayB_TruckType varchar(200) NULL,
    WayB_BorkType varchar(200) NULL,
    WayB_SuperviseType varchar(200) NULL,
    WayB_Plt decimal(18,4) NULL,
    WayB_Carton decimal(18,4) NULL,
    WayB_Cout decimal(18,4) NULL,
    WayB_Volume decimal(18,4) NULL,
    WayB_Weight decimal(18,4) NULL,
    WayB_NetWeight decimal(18,4) NULL,
    WayB_MaterialWeight decimal(18,4) NULL,
    WayB_Value decimal(18,4) NULL,
    WayB_TotalPlt decimal(18,4) NULL,
    WayB_TotalCarton decimal(18,4) NULL,
    WayB_TotalCout decimal(18,4) NULL,
    WayB_PackUnit varchar(200) NULL,
    WayB_TotalVol decimal(18,4) NULL,
    WayB_TotalWeight decimal(18,4) NULL,
    WayB_TotalNetWeight decimal(18,4) NULL,
    WayB_TotalMaterialWeight decimal(18,4) NULL,
    WayB_TotalValue decimal(18,4) NULL,
    WayB_ValueCurrency varchar(200) NULL,
    WayB_Remk varchar(200) NULL,
    WayB_PickDeliveryState varchar(200) NULL,
    WayB_OptCompany_Code varchar(200) NULL,
    WayB_OptCompany_Name varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Operationtime datetime NULL,
    Wayb_ShptNumber varchar(200) NULL,
    Wayb_DeliveryNumber varchar(200) NULL,
    WayB_ChkCompanyCode varchar(200) NULL,
    WayB_ChkCompany varchar(200) NULL,
    WayB_ChkAddress varchar(200) NULL,
    WayB_ChkTime datetime NULL,
    Wayb_ChkPerson varchar(200) NULL,
    WayB_ChkTel varchar(200) NULL,
    WayB_NoteMan varchar(200) NULL,
    WayB_NoteTel varchar(200) NULL,
    WayB_MainCode varchar(200) NULL,
    WayB_BalanceCustCode varchar(200) NULL,
    WayB_BalanceCust varchar(200) NULL,
    WayB_Payment varchar(200) NULL,
    CustInStock varchar(200) NULL
)
GO
CREATE TABLE T_CsPortGoodsServiceTransDetail (
    WayB_Code varchar(200) NULL,
    WayB_ChildCode int NULL,
    WayB_Seq int NULL,
    WayB_MaterialsIssue varchar(200) NULL,
    WayB_HSCode varchar(200) NULL,
    WayB_HSNo varchar(200) NULL,
    WayB_HSGoodsName varchar(200) NULL,
    BooksNumeber varchar(200) NULL,
    WayB_HSGoodsUnit varchar(200) NULL,
    WayB_HSGoodsCount varchar(200) NULL,
    WayB_MaterialWeight decimal(18,4) NULL,
    WayB_Plt decimal(18,4) NULL,
    WayB_Carton decimal(18,4) NULL,
    WayB_Cout decimal(18,4) NULL,
    WayB_PackUnit varchar(200) NULL,
    WayB_Volume decimal(18,4) NULL,
    WayB_Weight decimal(18,4) NULL,
    WayB_NetWeight decimal(18,4) NULL,
    WayB_Value decimal(18,4) NULL,
    WayB_ValueCurrency varchar(200) NULL,
    WayB_OrgCountry varchar(200) NULL,
    WayB_OptCompany_Code varchar(200) NULL,
    WayB_OptCompany_Name varchar(200) NULL,
    WayB_DestCountry varchar(200) NULL,
    WayB_Remk varchar(200) NULL,
    Wayb_StockID decimal(18,4) NULL,
    WayB_Code_Old varchar(200) NULL,
    WayB_OrderCode_Old varchar(200) NULL,
    Wayb_GoodsRowID decimal(18,4) NULL,
    Brand nvarchar(200) NULL,
    Prices decimal(18,4) NULL,
    Position_Code nvarchar(200) NULL,
    FatherOrderDetailsRowID decimal(18,4) NULL
)
GO
CREATE TABLE T_CustBusinessInfo (
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Business_OperationType varchar(200) NULL,
    Cust_Code varchar(20) NULL,
    BusinessUserName varchar(200) NULL,
    Business_Name varchar(200) NULL,
    Business_Type varchar(200) NULL,
    OperationArea varchar(200) NULL,
    enddate datetime NULL,
    Startdate datetime NULL,
    status int NULL
)
GO
CREATE TABLE T_custExisting (
    Cust_Code varchar(20) NOT NULL PRIMARY KEY,
    IsDelete varchar(1) NOT NULL DEFAULT 'N',
    Cust_Type varchar(200) NULL,
    Cust_BalanceType varchar(200) NULL,
    Cust_Name varchar(200) NULL,
    Cust_Name_Eng varchar(200) NULL,
    Cust_Name_Short varchar(200) NULL,
    Cust_Name_Short_Eng varchar(200) NULL,
    Cust_Address varchar(200) NULL,
    Cust_Address_Eng varchar(200) NULL,
    Legal_Person varchar(200) NULL,
    Link_Man varchar(200) NULL,
    Cust_Business_Enrol varchar(200) NULL,
    Business_Check varchar(200) NULL,
    Cust_Bank varchar(200) NULL,
    Cust_Bank_Eng varchar(200) NULL,
    Cust_Bank_Address varchar(200) NULL,
    Cust_Bank_Address_Eng varchar(200) NULL,
    Cust_Bank_Code varchar(200) NULL,
    Cust_Internet varchar(200) NULL,
    Cust_Email varchar(200) NULL,
    Cust_Phone varchar(200) NULL,
    Cust_Fax varchar(200) NULL,
    Cust_Post_Code varchar(200) NULL,
    Cust_CIQ_Code varchar(200) NULL,
    Cust_CIQ_Area varchar(200) NULL,
    CustCity varchar(200) NULL,
    CustState varchar(200) NULL,
    CustCountry varchar(200) NULL,
    Cust_Area varchar(200) NULL,
    Area_ID decimal(18,4) NULL,
    Cust_State varchar(200) NULL,
    Cust_Credit varchar(200) NULL,
    Cust_Calling varchar(200) NULL,
    Cust_Big varchar(200) NULL,
    Cust_Kind varchar(200) NULL,
    System_State varchar(200) NULL,
    Relation_State varchar(200) NULL,
    Mostly_Product varchar(200) NULL,
    Operate_Condition varchar(200) NULL,
    Port_Condition varchar(200) NULL,
    Balance_Condition varchar(200) NULL,
    Main_Business_Man varchar(200) NULL,
    MainBusinessUserName varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    IsCommission varchar(200) NULL,
    CommissionDate datetime NULL,
    DeductScale decimal(18,4) NULL,
    RepeatIsAuditing varchar(200) NULL,
    CurrencyType varchar(200) NULL,
    BalanceDays int NULL
)
GO
CREATE TABLE T_custExisting_Linkman (
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Cust_Code varchar(20) NULL,
    Linkman_Name varchar(200) NULL,
    Linkman_Age decimal(18,4) NULL,
    Linkman_Gender varchar(200) NULL,
    Native_Place varchar(200) NULL,
    Linkman_Mobile varchar(200) NULL,
    Education varchar(200) NULL,
    Linkman_Department varchar(200) NULL,
    Linkman_Headship varchar(200) NULL,
    Link_Phone varchar(200) NULL,
    Link_Fax varchar(200) NULL,
    Link_Address varchar(200) NULL,
    Link_Email varchar(200) NULL,
    Marriaged varchar(200) NULL,
    Remark varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL
)
GO
CREATE TABLE T_CustNotify (
    RowID uniqueidentifier NOT NULL PRIMARY KEY,
    Notify_Party varchar(200) NULL,
    Linkman_Name varchar(200) NULL,
    Notify_Fax varchar(200) NULL,
    Notify_Phone varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL
)
GO
CREATE TABLE T_custRelation (
    Relation_Cust_Code varchar(200) NULL,
    Relation_Model varchar(200) NULL,
    Main_Cust_Code varchar(200) NULL
)
GO
CREATE TABLE T_DeliveryInfoChild (
    HandoverMainId nvarchar(200) NULL,
    Waybill nvarchar(200) NULL,
    CarNo nvarchar(200) NULL,
    BillingTonnage nvarchar(200) NULL,
    PickUp nvarchar(200) NULL,
    OrderNo nvarchar(200) NULL,
    FieldDemo nvarchar(200) NULL,
    Demo nvarchar(200) NULL,
    isBackWarehouse nvarchar(200) NULL,
    Num decimal(18,4) NULL,
    BoxNum int NULL,
    BanNum int NULL,
    SendTranCode nvarchar(200) NULL,
    SendOrderCode nvarchar(200) NULL,
    InStockDate nvarchar(200) NULL,
    OutStockDate nvarchar(200) NULL,
    StockYear int NULL,
    rowId int IDENTITY(1,1) PRIMARY KEY
)
GO
CREATE TABLE T_EBooksInfo (
    EbooksNumber varchar(50) NOT NULL PRIMARY KEY,
    EbooksName varchar(100) NULL
)
GO
CREATE TABLE T_ExpressCustomBill (
    CreateDate datetime NULL,
    ServiceType varchar(50) NULL,
    LoadingGoodsType varchar(50) NULL,
    DeliveryGoodsType varchar(50) NULL,
    LoadingGoodsAddress varchar(500) NULL,
    LdContactPerson varchar(50) NULL,
    LdContactInfo varchar(50) NULL,
    DeliveryGoodsAddress varchar(500) NULL,
    DevContactPerson varchar(50) NULL,
    DevContactInfo varchar(50) NULL,
    GoodsWeight varchar(50) NULL,
    GoodsSize varchar(50) NULL,
    GoodsUnits varchar(50) NULL,
    GoodsName varchar(50) NULL
)
GO
CREATE TABLE T_ExpressGoodsTrackInfo (
    BusinessCode nvarchar(50) NOT NULL,
    TrackNodeDate datetime NOT NULL,
    TrackNode nvarchar(200) NULL,
    PRIMARY KEY (BusinessCode, TrackNodeDate)
)
GO
CREATE TABLE T_HandoverMain (
    RowId nvarchar(50) NOT NULL PRIMARY KEY,
    OrderCarType nvarchar(200) NULL,
    SendCarTime datetime NULL,
    MakeOrderTime datetime NULL,
    DeliverTime datetime NULL,
    OrderCarNoSZ nvarchar(200) NULL,
    CarNoSZ nvarchar(200) NULL,
    DriverSZ nvarchar(200) NULL,
    TelephoneSZ nvarchar(200) NULL,
    OrderCarNoHK nvarchar(200) NULL,
    CarNoHK nvarchar(200) NULL,
    DriverHk nvarchar(200) NULL,
    TelephoneHk nvarchar(200) NULL,
    CargoPath nvarchar(200) NULL,
    ManifestNo nvarchar(200) NULL,
    CustomsNo nvarchar(200) NULL,
    FreightType nvarchar(200) NULL,
    InvoiceAndPackingList nvarchar(200) NULL,
    TradePatterns nvarchar(200) NULL,
    HKCustomsUnit nvarchar(200) NULL,
    CustomsPaper nvarchar(200) NULL,
    Paper int NULL,
    OPS nvarchar(200) NULL,
    recorder nvarchar(200) NULL,
    recordTime datetime NULL,
    modifer nvarchar(200) NULL,
    modifyTime datetime NULL,
    submiter nvarchar(200) NULL,
    submitTime datetime NULL,
    OperationCompany nvarchar(200) NULL,
    submitLogo nvarchar(200) NULL,
    TonnageSZ nvarchar(200) NULL,
    TonnageHK nvarchar(200) NULL,
    TransType nvarchar(200) NULL,
    PayTong nvarchar(200) NULL,
    Demo1 nvarchar(200) NULL,
    Demo2 nvarchar(200) NULL,
    ArriveTimeSZ nvarchar(200) NULL,
    ArriveTimeHK nvarchar(200) NULL,
    LeaveTimeSZ nvarchar(200) NULL,
    LeaveTimeHK nvarchar(200) NULL,
    IsOutExcel varchar(200) NULL
)
GO
CREATE TABLE T_logForTestTime (
    Log nvarchar(4000) NULL
)
GO
CREATE TABLE T_OperateCostCharge (
    BillCode varchar(200) NULL,
    ItmClass varchar(200) NULL,
    RecItemCode varchar(200) NULL,
    RecItmName varchar(200) NULL,
    CostItemCode varchar(200) NULL,
    CostItmName varchar(200) NULL,
    ItmLink varchar(200) NULL,
    ItmCode varchar(200) NULL,
    ItmName varchar(200) NULL,
    Count decimal(18,4) NULL,
    Unit varchar(200) NULL,
    InStockDate datetime NULL,
    OutStockDate datetime NULL,
    DocumentsNO varchar(200) NULL,
    Price decimal(18,4) NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    Remk varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostCharge_2015 (
    BillCode varchar(200) NULL,
    ItmClass varchar(200) NULL,
    RecItemCode varchar(200) NULL,
    RecItmName varchar(200) NULL,
    CostItemCode varchar(200) NULL,
    CostItmName varchar(200) NULL,
    ItmLink varchar(200) NULL,
    ItmCode varchar(200) NULL,
    ItmName varchar(200) NULL,
    Count decimal(18,4) NULL,
    Unit varchar(200) NULL,
    InStockDate datetime NULL,
    OutStockDate datetime NULL,
    DocumentsNO varchar(200) NULL,
    Price decimal(18,4) NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    Remk varchar(200) NULL,
    NeedReceive varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostCharge_HK (
    BillCode varchar(200) NULL,
    BillNO varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    AttemperVehicleCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ChildCode int NULL,
    DispatchingType varchar(200) NULL,
    InOutArea varchar(200) NULL,
    ItmClass varchar(200) NULL,
    RecItemCode varchar(200) NULL,
    RecItmName varchar(200) NULL,
    CostItemCode varchar(200) NULL,
    CostItmName varchar(200) NULL,
    ItmLink varchar(200) NULL,
    ItmCode varchar(200) NULL,
    ItmName varchar(200) NULL,
    Count decimal(18,4) NULL,
    Unit varchar(200) NULL,
    InStockDate datetime NULL,
    OutStockDate datetime NULL,
    DocumentsNO varchar(200) NULL,
    Price decimal(18,4) NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    Remk varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostCharge_Other (
    BillCode varchar(200) NULL,
    ItmClass varchar(200) NULL,
    RecItemCode varchar(200) NULL,
    RecItmName varchar(200) NULL,
    CostItemCode varchar(200) NULL,
    CostItmName varchar(200) NULL,
    ItmLink varchar(200) NULL,
    ItmCode varchar(200) NULL,
    ItmName varchar(200) NULL,
    Count decimal(18,4) NULL,
    Unit varchar(200) NULL,
    InStockDate datetime NULL,
    OutStockDate datetime NULL,
    DocumentsNO varchar(200) NULL,
    Price decimal(18,4) NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    Remk varchar(200) NULL,
    NeedReceive varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostChargeCollect (
    BillCode varchar(200) NULL,
    ItmClass varchar(200) NULL,
    RecItemCode varchar(200) NULL,
    RecItmName varchar(200) NULL,
    CostItemCode varchar(200) NULL,
    CostItmName varchar(200) NULL,
    ItmLink varchar(200) NULL,
    ItmCode varchar(200) NULL,
    ItmName varchar(200) NULL,
    Count decimal(18,4) NULL,
    Unit varchar(200) NULL,
    InStockDate datetime NULL,
    OutStockDate datetime NULL,
    DocumentsNO varchar(200) NULL,
    Price decimal(18,4) NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    Remk varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostChargeCollect_2015 (
    BillCode varchar(200) NULL,
    ItmClass varchar(200) NULL,
    RecItemCode varchar(200) NULL,
    RecItmName varchar(200) NULL,
    CostItemCode varchar(200) NULL,
    CostItmName varchar(200) NULL,
    ItmLink varchar(200) NULL,
    ItmCode varchar(200) NULL,
    ItmName varchar(200) NULL,
    Count decimal(18,4) NULL,
    Unit varchar(200) NULL,
    InStockDate datetime NULL,
    OutStockDate datetime NULL,
    DocumentsNO varchar(200) NULL,
    Price decimal(18,4) NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    Remk varchar(200) NULL,
    NeedReceive varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostCollectPayAbleInfo (
    BillCode varchar(200) NOT NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    PayAbleAmount decimal(18,4) NULL
)
GO
CREATE TABLE T_OperateCostCollectRecAbleInfo (
    BillCode varchar(200) NOT NULL,
    RecItemCode varchar(200) NULL,
    RecItmName varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    HappenTime datetime NULL,
    RecAbleAmount decimal(18,4) NULL
)
GO
CREATE TABLE T_OperateCostInBillMain (
    BillCode varchar(200) NOT NULL PRIMARY KEY,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    HappenSite varchar(200) NULL,
    HappenTime datetime NULL,
    CancelAfterVerificationCode varchar(200) NULL,
    ExpenseAccount varchar(200) NULL,
    InOrOutStock varchar(200) NULL,
    StockName varchar(200) NULL,
    PriceAccount decimal(18,4) NULL,
    PriceCiq decimal(18,4) NULL,
    PriceCiqReason varchar(200) NULL,
    PriceStation decimal(18,4) NULL,
    PriceStationReason nvarchar(200) NULL,
    PricePerson decimal(18,4) NULL,
    PricePersonReason varchar(200) NULL,
    PriceOther decimal(18,4) NULL,
    PriceOtherReason varchar(200) NULL,
    Remark varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Auditor varchar(200) NULL,
    AuditingDate datetime NULL,
    IsAuditing nvarchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    PriceCurrency varchar(200) NULL,
    Rate decimal(18,4) NULL,
    PriceAccountRMB decimal(18,4) NULL,
    Type varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    TradeModel varchar(200) NULL,
    CiqModel varchar(200) NULL,
    CiqType varchar(200) NULL
)
GO
CREATE TABLE T_OperateCostInBillOrder (
    BillCode nvarchar(200) NULL,
    ChildCode nvarchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ShipperCode varchar(200) NULL,
    ShipperName varchar(200) NULL,
    ConsigneeCode varchar(200) NULL,
    ConsigneeName varchar(200) NULL,
    BalanceCustCode varchar(200) NULL,
    BalanceCustName varchar(200) NULL,
    Volume decimal(18,4) NULL,
    GrossWeight decimal(18,4) NULL,
    Plate decimal(18,4) NULL,
    IsMainCostOrder varchar(200) NULL,
    AttemperVehicleCode varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostOrder (
    BillCode varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DispatchingCode varchar(200) NULL,
    AttemperVehicleCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ChildCode int NULL,
    DispatchingType varchar(200) NULL,
    InOutArea varchar(200) NULL
)
GO
CREATE TABLE T_OperateCostOrder_2015 (
    BillCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    AttemperVehicleCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ChildCode int NULL,
    DispatchingType varchar(200) NULL,
    InOutArea varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostOrder_Other (
    BillCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    AttemperVehicleCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ChildCode int NULL,
    DispatchingType varchar(200) NULL,
    InOutArea varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostOrderCollect (
    BillCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    AttemperVehicleCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ChildCode int NULL,
    DispatchingType varchar(200) NULL,
    InOutArea varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostOrderCollect_2015 (
    BillCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    AttemperVehicleCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ChildCode int NULL,
    DispatchingType varchar(200) NULL,
    InOutArea varchar(200) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostOtherPayAbleInfo (
    BillCode varchar(200) NOT NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    PayAbleAmount decimal(18,4) NULL
)
GO
CREATE TABLE T_OperateCostOtherRecAbleInfo (
    BillCode varchar(200) NOT NULL,
    RecItemCode varchar(200) NULL,
    RecItmName varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    HappenTime datetime NULL,
    RecAbleAmount decimal(18,4) NULL
)
GO
CREATE TABLE T_OperateCostPayAbleInfo (
    BillCode varchar(200) NOT NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    PayAbleAmount decimal(18,4) NULL
)
GO
CREATE TABLE T_OperateCostRecAbleInfo (
    BillCode varchar(200) NOT NULL,
    RecItemCode varchar(200) NULL,
    RecItmName varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    HappenTime datetime NULL,
    RecAbleAmount decimal(18,4) NULL
)
GO
CREATE TABLE T_orderDetails (
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OrderCode varchar(200) NULL
)
GO
CREATE TABLE T_orderMain (
    OrderCode varchar(200) NULL,
    ShipperName varchar(200) NULL,
    ChildCode varchar(200) NULL,
    OrderKind varchar(200) NULL,
    SuperviseType varchar(200) NULL,
    OrderDate varchar(200) NULL,
    ConsigneeName varchar(200) NULL,
    BlbeginCity varchar(200) NULL,
    BltransferCity varchar(200) NULL,
    Blendcity varchar(200) NULL,
    SlbeginCity varchar(200) NULL,
    SltransferCity varchar(200) NULL,
    Slendcity varchar(200) NULL,
    FirstBeginPlaceID int NULL,
    FirstTransferPlaceID int NULL,
    FirstEndPlaceID int NULL,
    Operation_Company_Code varchar(200) NULL,
    SignState varchar(1) NULL
)
GO
CREATE TABLE T_ShortTransShipMain (
    BillCode varchar(20) NOT NULL PRIMARY KEY,
    IsOldCar varchar(200) NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    HappenSite varchar(200) NULL,
    HappenTime datetime NULL,
    CarNumber varchar(200) NULL,
    CarType varchar(200) NULL,
    ShipLine varchar(200) NULL,
    Charge float NULL,
    Currency varchar(200) NULL,
    ChargeRMB float NULL,
    Rate float NULL,
    Remk varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Auditor varchar(200) NULL,
    AuditingDate datetime NULL,
    IsAuditing varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    LoadGoodsCharge float NULL,
    Bill_Code varchar(200) NULL,
    DC_DingCheFangShi varchar(200) NULL,
    DC_KindName varchar(200) NULL,
    DC_Model varchar(200) NULL,
    DC_IsGoFreeway varchar(200) NULL,
    DC_ComputeVehicleDate datetime NULL,
    DC_ComputeFinishDate datetime NULL,
    DC_Remark varchar(200) NULL,
    DC_Recorder varchar(200) NULL,
    DC_StartPlaceName varchar(200) NULL,
    DC_TransferPlaceName varchar(200) NULL,
    DC_EndPlaceName varchar(200) NULL
)
GO
CREATE TABLE T_sysBalanceType (
    SysBalanceType varchar(200) NULL
)
GO
CREATE TABLE T_sysFormAndBalanceTypeRelation (
    SysBalanceType varchar(200) NULL
)
GO
CREATE TABLE T_sysUseCompany_Child (
    Child_Company_Code varchar(200) NULL,
    Parent_Company_Code varchar(200) NULL,
    Company_Name_CH varchar(200) NULL
)
GO
CREATE TABLE T_sysUserCompanyPower (
    User_Name varchar(200) NULL,
    Company_Code varchar(200) NULL
)
GO
CREATE TABLE T_sysUserManage (
    User_Name varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Employee_Code varchar(200) NULL,
    Employee_Name varchar(200) NULL,
    Employee_ByDept varchar(200) NULL,
    Employee_Headshiop varchar(200) NULL,
    User_State varchar(200) NULL,
    UserDelState varchar(200) NULL
)
GO
CREATE TABLE T_trafficInstructions (
    InstructionState varchar(200) NULL,
    OrderCode varchar(200) NULL
)
GO
CREATE TABLE T_trafficRegisterVehicleInfo (
    DispatchingCode varchar(20) NOT NULL PRIMARY KEY,
    RegisterDate datetime NULL,
    OperationType varchar(200) NULL,
    TransferPlaceID decimal(18,4) NULL,
    TransferPlaceName varchar(200) NULL,
    Grade decimal(18,4) NULL,
    TrafficCompanyCode varchar(200) NULL,
    TrafficCompanyName varchar(200) NULL,
    KindName varchar(200) NULL,
    VehicleModel varchar(200) NULL,
    StartPlaceID decimal(18,4) NULL,
    StartPlaceName varchar(200) NULL,
    EndPlaceID decimal(18,4) NULL,
    EndPlaceName varchar(200) NULL,
    PickupAddress varchar(200) NULL,
    TakeAddress varchar(200) NULL,
    ComputeVehicleDate datetime NULL,
    ComputeFinishDate datetime NULL,
    IsGoFreeway nvarchar(200) NULL,
    IsAuditing nvarchar(200) NULL,
    IsAttempering nvarchar(200) NULL,
    NeedTranship nvarchar(200) NULL,
    IsTranship nvarchar(200) NULL,
    Remark varchar(200) NULL,
    Auditor varchar(200) NULL,
    AuditingDate datetime NULL,
    IsCancellation nvarchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    ApplyMan varchar(200) NULL,
    ApplyUnit varchar(200) NULL,
    PickupCompany varchar(200) NULL,
    PickupLinkInfo varchar(200) NULL,
    SpecialRequest varchar(200) NULL,
    TakeCompany varchar(200) NULL,
    TakeLinkInfo varchar(200) NULL,
    TranshipType varchar(200) NULL,
    IsDelayed varchar(200) NULL,
    DelayedRemark varchar(200) NULL,
    CutArkDate datetime NULL,
    ContainerNumber varchar(200) NULL,
    AdvanceEarlyWarningDays int NULL,
    TranshipWarehouseCode varchar(200) NULL,
    TransportPlace varchar(200) NULL,
    TransportPlaceCount int NULL,
    IsCityDisp varchar(200) NULL,
    dingCheFangShi varchar(200) NULL,
    TranshipID varchar(200) NULL,
    BussinType varchar(200) NULL,
    IsDummy nvarchar(200) NULL,
    SumExpensesWeight decimal(18,4) NULL,
    SumPlate decimal(18,4) NULL,
    SumCarton decimal(18,4) NULL,
    SumGrossWeight decimal(18,4) NULL,
    SumPiece decimal(18,4) NULL,
    SumVolume decimal(18,4) NULL,
    SumGoodsValue decimal(18,4) NULL,
    SumNetWeight decimal(18,4) NULL,
    SumVolumeOfTimber decimal(18,4) NULL,
    FreeMark varchar(200) NULL,
    IsBookType nvarchar(200) NULL,
    BalanceCustCode varchar(200) NULL,
    BalanceCustName varchar(200) NULL,
    dayBal varchar(1) NULL
)
GO
CREATE TABLE T_transCompany_Info (
    Company_Name varchar(200) NULL,
    System_State varchar(200) NULL
)
GO
CREATE TABLE T_transVehicle_Info (
    SystemState varchar(200) NULL,
    Vehicle_Kind varchar(200) NULL,
    Landmass_Mark varchar(200) NULL
)
GO
CREATE TABLE T_WarehouseCode (
    WarehouseCode varchar(200) NOT NULL PRIMARY KEY,
    WarehouseName nvarchar(200) NULL
)
GO
CREATE TABLE T_warehouseInStockDetails (
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WarehouseType varchar(50) NULL,
    Goods_Code varchar(50) NULL,
    BuyersPartNum varchar(50) NULL,
    Goods_Name nvarchar(200) NULL,
    PieceUnit nvarchar(20) NULL,
    Carton decimal(18,4) NULL,
    Piece decimal(18,4) NULL,
    GrossWeight decimal(18,4) NULL,
    NetWeight decimal(18,4) NULL,
    Volume decimal(18,4) NULL,
    Plate decimal(18,4) NULL,
    GoodsValue decimal(18,4) NULL,
    StorageIntime datetime NULL,
    BusinessCode varchar(50) NULL,
    OrderCode varchar(50) NULL,
    ShipperName nvarchar(200) NULL,
    ConsigneeName nvarchar(200) NULL,
    ApplyCode varchar(50) NULL,
    DeclarationName nvarchar(200) NULL,
    HSCode varchar(50) NULL,
    CIQGoodsNumber varchar(50) NULL,
    CIQFirstUnit nvarchar(20) NULL,
    OrderApplyCode varchar(50) NULL,
    OrderCurrency_Type_Name nvarchar(50) NULL,
    SaleModeName nvarchar(50) NULL,
    InOrOut_Position_Name nvarchar(100) NULL,
    PlateSpec nvarchar(100) NULL,
    BooksNumeber varchar(50) NULL,
    ExpensesWeight decimal(18,4) NULL,
    OrderKind nvarchar(50) NULL,
    KR_NO varchar(50) NULL
)
GO
CREATE TABLE T_warehouseInstructions (
    WarehouseInstructionsCode varchar(200) NULL,
    OrderCode varchar(200) NULL
)
GO
CREATE TABLE T_warehouseInstructionsState (
    WarehouseInstructionsCode varchar(200) NULL
)
GO
CREATE TABLE T_warehouseOutStockDetails (
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    InStockDetailsRowID int NOT NULL,
    OutStockTime datetime NULL,
    Carton decimal(18,4) NULL,
    Piece decimal(18,4) NULL,
    GrossWeight decimal(18,4) NULL,
    NetWeight decimal(18,4) NULL,
    Volume decimal(18,4) NULL,
    Plate decimal(18,4) NULL,
    GoodsValue decimal(18,4) NULL,
    ExpensesWeight decimal(18,4) NULL,
    BusinessCode varchar(50) NULL,
    OrderCode varchar(50) NULL,
    ShipperName nvarchar(200) NULL,
    ConsigneeName nvarchar(200) NULL,
    ApplyCode varchar(50) NULL,
    OrderApplyCode varchar(50) NULL,
    OrderCurrency_Type_Name nvarchar(50) NULL,
    SaleModeName nvarchar(50) NULL,
    InOrOut_Position_Name nvarchar(100) NULL,
    OrderKind nvarchar(50) NULL
)
GO
CREATE TABLE T_warehouseStock (
    StockID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Locked varchar(200) NULL,
    StorageCode varchar(200) NULL,
    Cust_Code varchar(200) NULL,
    ExtensionDate datetime NULL,
    PO varchar(200) NULL,
    Seq int NULL,
    Piece decimal(18,4) NULL
)
GO
CREATE TABLE T_WayBill (
    WayB_Code varchar(20) NOT NULL PRIMARY KEY,
    WayB_CustBill varchar(200) NULL,
    WayB_CustBillNum int NULL,
    WayB_MailDate datetime NULL,
    WayB_TradeType varchar(200) NULL,
    WayB_TradeCity varchar(200) NULL,
    WayB_BalanceCustCode varchar(200) NULL,
    WayB_BalanceCust varchar(200) NULL,
    WayB_Payment varchar(200) NULL,
    WayB_ServerTime int NULL,
    WayB_BusinOrigCity_Code varchar(200) NULL,
    WayB_BusinOrigCity_Name varchar(200) NULL,
    WayB_BusinRouteCity_Code varchar(200) NULL,
    WayB_BusinRouteCity_Name varchar(200) NULL,
    WayB_BusinDestCity_Code varchar(200) NULL,
    WayB_BusinDestCity_Name varchar(200) NULL,
    WayB_ShipperCode varchar(200) NULL,
    WayB_ShipperCompany varchar(200) NULL,
    WayB_ShipperPerson varchar(200) NULL,
    WayB_ShipperTel varchar(200) NULL,
    WayB_PickUpAddress varchar(200) NULL,
    WayB_PickUpTime datetime NULL,
    WayB_PickUpPerson varchar(200) NULL,
    WayB_PickUpTel varchar(200) NULL,
    WayB_ConsigneeCode varchar(200) NULL,
    WayB_ConsigneeCompany varchar(200) NULL,
    WayB_ConsigneePerson varchar(200) NULL,
    WayB_ConsigneeTel varchar(200) NULL,
    WayB_ConsigneeAddress varchar(200) NULL,
    WayB_ConsigneeTime datetime NULL,
    WayB_GoodsName varchar(200) NULL,
    WayB_TotalPlt decimal(18,4) NULL,
    WayB_TotalCarton decimal(18,4) NULL,
    WayB_TotalCout decimal(18,4) NULL,
    WayB_PackUnit varchar(200) NULL,
    WayB_TotalVol decimal(18,4) NULL,
    WayB_PackList varchar(200) NULL,
    WayB_TotalWeight decimal(18,4) NULL,
    WayB_TotalNetWeight decimal(18,4) NULL,
    WayB_TotalMaterialWeight decimal(18,4) NULL,
    WayB_TotalValue decimal(18,4) NULL,
    WayB_ValueCurrency varchar(200) NULL,
    WayB_Remk varchar(200) NULL,
    WayB_BalCompany_Code varchar(200) NULL,
    WayB_OptCompany_Code varchar(200) NULL,
    WayB_OptCompany_Name varchar(200) NULL,
    WayB_Audit varchar(200) NULL,
    WayB_AuditingMan varchar(200) NULL,
    WayB_AuditingDate datetime NULL,
    Wayb_Saler_Code varchar(200) NULL,
    Wayb_Saler_Name varchar(200) NULL,
    Wayb_Type varchar(200) NULL
)
GO
CREATE TABLE T_WayBillCommand (
    WayB_Code varchar(200) NULL,
    WayB_ChildCode int NULL,
    WayB_BalanceCustCode varchar(200) NULL,
    WayB_BalanceCust varchar(200) NULL,
    WayB_ServerTime int NULL,
    WayB_Payment varchar(200) NULL,
    WayB_OrderCode varchar(200) NULL,
    WayB_PriceMode varchar(200) NULL,
    WayB_TruckType varchar(200) NULL,
    WayB_ComType varchar(200) NULL,
    Wayb_BusinessType varchar(200) NULL,
    WayB_BeginAreaCode varchar(200) NULL,
    WayB_BeginAreaName varchar(200) NULL,
    WayB_BetwenAreaCode varchar(200) NULL,
    WayB_BetwenAreaName varchar(200) NULL,
    WayB_EndAreaCode varchar(200) NULL,
    WayB_EndAreaName varchar(200) NULL,
    WayB_OutWareHous varchar(200) NULL,
    WayB_OutWareHouseCode varchar(200) NULL,
    WayB_OutWareHouseName varchar(200) NULL,
    WayB_InWareHous varchar(200) NULL,
    WayB_InWareHouseCode varchar(200) NULL,
    WayB_InWareHouseName varchar(200) NULL,
    WayB_NoteMan varchar(200) NULL,
    WayB_NoteTel varchar(200) NULL,
    WayB_BorkType varchar(200) NULL,
    WayB_SuperviseType varchar(200) NULL,
    WayB_TradeType varchar(200) NULL,
    WayB_Plt decimal(18,4) NULL,
    WayB_Carton decimal(18,4) NULL,
    WayB_Cout decimal(18,4) NULL,
    WayB_Volume decimal(18,4) NULL,
    WayB_Weight decimal(18,4) NULL,
    WayB_NetWeight decimal(18,4) NULL,
    WayB_MaterialWeight decimal(18,4) NULL,
    WayB_Value decimal(18,4) NULL,
    Wayb_ShptNumber varchar(200) NULL,
    Wayb_DeliveryNumber varchar(200) NULL,
    WayB_ChkCompanyCode varchar(200) NULL,
    WayB_ChkCompany varchar(200) NULL,
    WayB_ChkAddress varchar(200) NULL,
    WayB_ChkTime datetime NULL,
    Wayb_ChkPerson varchar(200) NULL,
    WayB_ChkTel varchar(200) NULL,
    WayB_PackUnit varchar(200) NULL,
    WayB_ExpensesWeight decimal(18,4) NULL,
    WayB_ValueCurrency varchar(200) NULL,
    WayB_Remk varchar(200) NULL,
    WayB_PickDeliveryState varchar(200) NULL,
    WayB_OrderKind varchar(200) NULL,
    WayB_OptCompany_Code varchar(200) NULL,
    WayB_OptCompany_Name varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    WayB_BalCompany_Code nvarchar(200) NULL,
    BlbeginCityCode nvarchar(200) NULL,
    BlbeginCity nvarchar(200) NULL,
    BltransferCityCode nvarchar(200) NULL,
    BltransferCity nvarchar(200) NULL,
    BlendcityCode nvarchar(200) NULL,
    Blendcity nvarchar(200) NULL,
    PriceMode nvarchar(200) NULL,
    STruckType nvarchar(200) NULL,
    SlbeginCityCode nvarchar(200) NULL,
    SlbeginCity nvarchar(200) NULL,
    SltransferCityCode nvarchar(200) NULL,
    SltransferCity nvarchar(200) NULL,
    SlendcityCode nvarchar(200) NULL,
    Slendcity nvarchar(200) NULL,
    CustInStock nvarchar(200) NULL,
    ByWarehouse nvarchar(200) NULL,
    IsIntegration nvarchar(200) NULL
)
GO
CREATE TABLE T_WayBillDetail (
    WayB_Code varchar(200) NULL,
    WayB_ChildCode int NULL,
    WayB_Seq int NULL,
    WayB_MaterialsIssue varchar(200) NULL,
    WayB_HSCode varchar(200) NULL,
    WayB_HSNo varchar(200) NULL,
    WayB_HSGoodsName varchar(200) NULL,
    BooksNumeber varchar(200) NULL,
    WayB_HSGoodsUnit varchar(200) NULL,
    WayB_HSGoodsCount varchar(200) NULL,
    WayB_MaterialWeight decimal(18,4) NULL,
    WayB_Plt decimal(18,4) NULL,
    WayB_Carton decimal(18,4) NULL,
    WayB_Cout decimal(18,4) NULL,
    WayB_PackUnit varchar(200) NULL,
    WayB_Volume decimal(18,4) NULL,
    WayB_Weight decimal(18,4) NULL,
    WayB_NetWeight decimal(18,4) NULL,
    WayB_Value decimal(18,4) NULL,
    WayB_ValueCurrency varchar(200) NULL,
    WayB_OrgCountry varchar(200) NULL,
    WayB_OptCompany_Code varchar(200) NULL,
    WayB_OptCompany_Name varchar(200) NULL,
    WayB_DestCountry varchar(200) NULL,
    WayB_Remk varchar(200) NULL,
    Wayb_StockID decimal(18,4) NULL,
    WayB_Code_Old varchar(200) NULL,
    WayB_OrderCode_Old varchar(200) NULL,
    Wayb_GoodsRowID decimal(18,4) NULL,
    WayB_PackList nvarchar(200) NULL,
    WayB_ExpensesWeight decimal(18,4) NULL,
    WayB_GoodsName nvarchar(200) NULL,
    WayB_ConsigneeMaterials nvarchar(200) NULL,
    WayB_Band nvarchar(200) NULL,
    WayB_Price decimal(18,4) NULL,
    WayB_HSGoodsSpec nvarchar(200) NULL,
    Position_Code nvarchar(200) NULL,
    FatherOrderDetailsRowID decimal(18,4) NULL,
    PODCode nvarchar(200) NULL
)
GO
CREATE TABLE TB_BaseAddressInfo (
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Area_Code nvarchar(50) NULL,
    Area_Name nvarchar(100) NULL,
    Parent_ID int NULL
)
GO
CREATE TABLE TB_CustBookingDetail (
    BK_NO varchar(200) NULL,
    BK_LINENO int NULL,
    BK_OLD_NO varchar(200) NULL,
    BK_ITM_NO varchar(200) NULL,
    BK_ITM_NAME varchar(200) NULL,
    BK_PO_NO varchar(200) NULL,
    BK_INV_NO varchar(200) NULL,
    BK_ITM_QTY decimal(18,4) NULL,
    BK_ITM_QTY_UNIT varchar(200) NULL,
    BK_ITM_PRICE decimal(18,4) NULL,
    BK_ITM_AMT decimal(18,4) NULL,
    BK_ITM_CcyCode varchar(200) NULL,
    BK_ITM_PLT decimal(18,4) NULL,
    BK_ITM_CTN decimal(18,4) NULL,
    BK_ITM_WT decimal(18,4) NULL,
    BK_ITM_NT decimal(18,4) NULL,
    BK_ITM_VOL decimal(18,4) NULL,
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE TB_CustBookingInfo (
    BK_NO varchar(200) NULL,
    BK_TYPE varchar(200) NULL,
    BK_Date varchar(200) NULL,
    BK_WB_NO varchar(200) NULL,
    BK_Old_WB_NO varchar(200) NULL,
    BK_BusinessType varchar(200) NULL,
    BK_OptSel varchar(200) NULL,
    BK_BillCustCode varchar(200) NULL,
    BK_BillCustName varchar(200) NULL,
    BK_PAYMENT varchar(200) NULL,
    BK_ACCT_COMPANY varchar(200) NULL,
    BK_RP_NO varchar(200) NULL,
    BK_PriceType varchar(200) NULL,
    BK_RTCODE_F varchar(200) NULL,
    BK_RTNAME_F varchar(200) NULL,
    BK_RTCODE_S varchar(200) NULL,
    BK_RTNAME_S varchar(200) NULL,
    BK_CHGUNIT_F varchar(200) NULL,
    BK_CHGQTY_F decimal(18,4) NULL,
    BK_CHGUNIT_S varchar(200) NULL,
    BK_CHGQTY_S decimal(18,4) NULL,
    BK_BROKER_SEL varchar(200) NULL,
    BK_BROKER_CutDateTime varchar(200) NULL,
    BK_BeginCity_Name varchar(200) NULL,
    BK_PickAllFlag varchar(200) NULL,
    BK_DeliAllFlag varchar(200) NULL,
    BK_Pick_Flag varchar(200) NULL,
    BK_Pick_Cust_Flag varchar(200) NULL,
    BK_INSTOCK_CODE varchar(200) NULL,
    BK_PickDateTime varchar(200) NULL,
    BK_ShipperCode varchar(200) NULL,
    BK_ShipperName varchar(200) NULL,
    BK_ShipperPerson varchar(200) NULL,
    BK_ShipperTel varchar(200) NULL,
    BK_PickAddrInfo varchar(200) NULL,
    BK_PickOptInfo varchar(200) NULL,
    BK_EndCity_Name varchar(200) NULL,
    BK_ConsigneeCode varchar(200) NULL,
    BK_ConsigneeName varchar(200) NULL,
    BK_Deli_Flag varchar(200) NULL,
    BK_Deli_Cust_Flag varchar(200) NULL,
    BK_DeliDateTime varchar(200) NULL,
    BK_ConsigneePerson varchar(200) NULL,
    BK_ConsigneeTel varchar(200) NULL,
    BK_DeliAddrInfo varchar(200) NULL,
    BK_DeliOptInfo varchar(200) NULL,
    BK_Insurance_Flag varchar(200) NULL,
    BK_InvNo_List varchar(200) NULL,
    BK_SUM_ITM_NAME varchar(200) NULL,
    BK_TOT_PCS decimal(18,4) NULL,
    BK_TOT_PLT decimal(18,4) NULL,
    BK_TOT_CTN decimal(18,4) NULL,
    BK_TOT_QTY decimal(18,4) NULL,
    BK_TOT_QTY_UNIT varchar(200) NULL,
    BK_ToT_VOL decimal(18,4) NULL,
    BK_ToT_NT decimal(18,4) NULL,
    BK_ToT_WT decimal(18,4) NULL,
    BK_VOL_XISHU decimal(18,4) NULL,
    BK_ToT_VOL_WT decimal(18,4) NULL,
    BK_ToT_CHG_WT decimal(18,4) NULL,
    BK_ToT_Value decimal(18,4) NULL,
    BK_Value_Ccy varchar(200) NULL,
    BK_Sales varchar(200) NULL,
    BK_Rmk varchar(200) NULL,
    BK_WB_FLAG varchar(200) NULL,
    BK_STATUS varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate varchar(200) NULL,
    Modifier varchar(200) NULL,
    ModifyDate varchar(200) NULL,
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE TB_CustBookingPacking (
    BK_NO varchar(200) NULL,
    BK_Line int NULL,
    BK_PK_TYPE varchar(200) NULL,
    BK_PLT_NO varchar(200) NULL,
    BK_PK_LH decimal(18,4) NULL,
    BK_PK_WH decimal(18,4) NULL,
    BK_PK_HH decimal(18,4) NULL,
    BK_PK_QTY decimal(18,4) NULL,
    BK_PK_VOL decimal(18,4) NULL,
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_attemperSign (
    DispatchingCode varchar(200) NULL,
    SignNo varchar(20) NOT NULL PRIMARY KEY,
    SignTime datetime NULL,
    SignMan varchar(200) NULL,
    TakeOverTime datetime NULL,
    TakeOverMan varchar(200) NULL,
    OperationBillType varchar(200) NULL,
    OperationBillCode varchar(200) NULL,
    Remark varchar(200) NULL,
    BillCode varchar(200) NULL,
    BillCount decimal(18,4) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL
)
GO
CREATE TABLE T_attemperSign_Details (
    SignNo varchar(20) NOT NULL,
    CustBillType varchar(200) NULL
)
GO
CREATE TABLE T_attemperSignOrder (
    SignNo varchar(20) NOT NULL,
    OrderCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ChildCode int NULL
)
GO
CREATE TABLE T_baseCIQ_GoodsRelation (
    CIQGoodsNumber varchar(200) NULL,
    BooksNumeber varchar(200) NULL,
    Cust_Code varchar(200) NULL,
    GoodsRowID decimal(18,0) NULL,
    FirstConvertQuotiety decimal(18,4) NULL,
    SecondConvertQuotiety decimal(18,4) NULL,
    DeclareUnit varchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_baseSale_CustMan (
    Cust_Code varchar(20) NOT NULL PRIMARY KEY,
    Sale_Name varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    Recorder varchar(200) NULL
)
GO
CREATE TABLE T_baseWare_GoodsInfo (
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Cust_Code varchar(200) NULL,
    Goods_Code varchar(200) NULL,
    Goods_Name varchar(200) NULL,
    Goods_Model varchar(200) NULL,
    Goods_Unit varchar(200) NULL,
    Useful varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    Goods_Style varchar(200) NULL,
    Goods_Level varchar(200) NULL,
    Goods_Load_Type varchar(200) NULL,
    Goods_Sign varchar(200) NULL,
    Eradio_Code varchar(200) NULL,
    Highest_Storage_Count float NULL,
    Lowest_Storage_Count float NULL,
    Goods_Packtype varchar(200) NULL,
    Goods_NetWeight float NULL,
    Goods_PackCount float NULL,
    Goods_PlateCount float NULL,
    Pack_Weight float NULL,
    Pack_Volume float NULL,
    Plate_Weight float NULL,
    Plate_Volume float NULL,
    Pack_Unit varchar(200) NULL,
    Plate_Unit varchar(200) NULL,
    CIQ_Declare_Unit varchar(200) NULL,
    RecordID varchar(200) NULL,
    MinPiece float NULL,
    MinUnit varchar(200) NULL
)
GO
CREATE TABLE T_CIQApplyFee (
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VirtualApplyCode varchar(20) NOT NULL,
    CIQFeeName varchar(200) NULL,
    CIQPrice decimal(18,4) NULL,
    Currency_Type_Name varchar(200) NULL,
    Remark varchar(200) NULL,
    CheckState nchar(1) NULL,
    Auditor varchar(200) NULL,
    SubjectCode decimal(18,0) NULL
)
GO
CREATE TABLE T_CIQApplyGoodsInfo (
    VirtualApplyCode varchar(20) NOT NULL,
    ItemID varchar(50) NULL,
    GoodsCode varchar(200) NULL,
    CIQGoodsNumber varchar(200) NULL,
    GoodsName varchar(200) NULL,
    GoodsType varchar(200) NULL,
    GoodsNum decimal(18,4) NULL,
    GoodsUnit varchar(200) NULL,
    GoodsNum2 decimal(18,4) NULL,
    GoodsUnit2 varchar(200) NULL,
    GoodsNum3 decimal(18,4) NULL,
    GoodsUnit3 varchar(200) NULL,
    OriginCountry varchar(200) NULL,
    UnitPrice decimal(18,4) NULL,
    TotalPrice decimal(18,4) NULL,
    Currency_Type_Name varchar(200) NULL,
    Exemption varchar(200) NULL,
    Country varchar(200) NULL,
    KeyID varchar(200) NULL,
    PackingType varchar(200) NULL,
    OrderDetailRowID varchar(200) NULL,
    Carton decimal(18,4) NULL,
    NetWeight decimal(18,4) NULL,
    GrossWeight decimal(18,4) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GoodsNameAndType varchar(200) NULL,
    CollateBindNum decimal(18,4) NULL
)
GO
CREATE TABLE T_CIQApplyPackingGoodsInfo (
    BillNum varchar(50) NOT NULL PRIMARY KEY,
    ApplyCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    EbooksNumber varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ShipperName varchar(200) NULL,
    ConsigneeName varchar(200) NULL
)
GO
CREATE TABLE T_CIQBill (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    DeliveryKeyID nvarchar(200) NULL,
    BillNo varchar(50) NULL,
    WareHouseCode nvarchar(200) NULL,
    EmsNo nvarchar(200) NULL,
    BillType nvarchar(200) NULL,
    CustomsCode nvarchar(200) NULL,
    ValidDate datetime NULL,
    IOFlag nvarchar(200) NULL,
    OrderCode nvarchar(200) NULL,
    PlanNo nvarchar(200) NULL,
    PackCount decimal(18,4) NULL,
    WrapTypeCode nvarchar(200) NULL,
    WrapType nvarchar(200) NULL,
    SupplierCd nvarchar(200) NULL,
    SupplierName nvarchar(200) NULL,
    CorrOwnerCode nvarchar(200) NULL,
    CorrOwneName nvarchar(200) NULL,
    GrossWeight decimal(18,4) NULL,
    NetWeight decimal(18,4) NULL,
    ManualNo nvarchar(200) NULL,
    ItemsCount decimal(18,4) NULL,
    IEPort nvarchar(200) NULL,
    OutName nvarchar(200) NULL,
    InName nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(200) NULL,
    ModifyDate datetime NULL,
    OwnerWarehouse nvarchar(200) NULL,
    OwnerCompanyCode nvarchar(200) NULL,
    StandbyField1 nvarchar(200) NULL,
    StandbyField2 nvarchar(200) NULL,
    StandbyField3 nvarchar(200) NULL,
    StandbyField4 nvarchar(200) NULL,
    StandbyField5 nvarchar(200) NULL,
    StandbyField6 nvarchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL
)
GO
CREATE TABLE T_CIQBillDetailList (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    BillListKeyID nvarchar(200) NULL,
    PartNo nvarchar(200) NULL,
    SubpoenaNo nvarchar(200) NULL,
    PartNameE nvarchar(200) NULL,
    PartNameC nvarchar(200) NULL,
    Color nvarchar(200) NULL,
    DetailQty decimal(18,4) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(200) NULL,
    ModifyDate datetime NULL,
    OwnerWarehouse nvarchar(200) NULL,
    OwnerCompanyCode nvarchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL
)
GO
CREATE TABLE T_CIQBillList (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    BillKeyID nvarchar(200) NULL,
    TafName nvarchar(200) NULL,
    GNo nvarchar(200) NULL,
    CopGNo nvarchar(200) NULL,
    CodeTS nvarchar(200) NULL,
    GName nvarchar(200) NULL,
    GModel nvarchar(200) NULL,
    QTY1 decimal(18,4) NULL,
    QTY2 decimal(18,4) NULL,
    GUnit1 nvarchar(200) NULL,
    GUnit2 nvarchar(200) NULL,
    GUnitKeyID nvarchar(200) NULL,
    GUnit nvarchar(200) NULL,
    GUnitName nvarchar(200) NULL,
    Qty decimal(18,4) NULL,
    UnitPrice decimal(18,4) NULL,
    TotalValue decimal(18,4) NULL,
    CurrKeyID nvarchar(200) NULL,
    CurrCode nvarchar(200) NULL,
    Curr nvarchar(200) NULL,
    OriginCountryKeyID nvarchar(200) NULL,
    OriginCountryCode nvarchar(200) NULL,
    OriginCountry nvarchar(200) NULL,
    TransModeKeyID nvarchar(200) NULL,
    TransModeCode nvarchar(200) NULL,
    TransMode nvarchar(200) NULL,
    TradeModeKeyID nvarchar(200) NULL,
    TradeModeCode nvarchar(200) NULL,
    TradeMode nvarchar(200) NULL,
    ApprTime datetime NULL,
    Contrltem decimal(18,4) NULL,
    CorrBillNo nvarchar(200) NULL,
    CorrBillGNo nvarchar(200) NULL,
    EntryID nvarchar(200) NULL,
    EntryGNo nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(200) NULL,
    ModifyDate datetime NULL,
    OwnerWarehouse nvarchar(200) NULL,
    OwnerCompanyCode nvarchar(200) NULL,
    IsBindInBill nvarchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL,
    CollateBindNumCustoms decimal(18,4) NULL,
    CollateBindNumInBill decimal(18,4) NULL,
    CollateBindNum decimal(18,4) NULL
)
GO
CREATE TABLE T_CIQBillState (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    BillKeyID nvarchar(200) NULL,
    StateCode nvarchar(200) NULL,
    StateName nvarchar(200) NULL,
    Description nvarchar(200) NULL,
    ServiceHandle nvarchar(200) NULL,
    OperateType nvarchar(200) NULL,
    SearchDate datetime NULL,
    SendDate datetime NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(200) NULL,
    ModifyDate datetime NULL,
    OwnerWarehouse nvarchar(200) NULL,
    OwnerCompanyCode nvarchar(200) NULL
)
GO
CREATE TABLE T_CIQCollateBindDeclare (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    FormKeyID nvarchar(200) NULL,
    FormID nvarchar(200) NULL,
    TradeCode nvarchar(200) NULL,
    FormTypeCode nvarchar(200) NULL,
    FormTypeName nvarchar(200) NULL,
    CollateFormTypeCode nvarchar(200) NULL,
    CollateFormTypeName nvarchar(200) NULL,
    StateCode nvarchar(200) NULL,
    StateName nvarchar(200) NULL,
    Description nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(200) NULL,
    ModifyDate datetime NULL,
    OwnerWarehouse nvarchar(200) NULL,
    OwnerCompanyCode nvarchar(200) NULL,
    WareHouseCode nvarchar(200) NULL,
    IsSend nvarchar(10) NULL,
    IsAuditing nvarchar(10) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL
)
GO
CREATE TABLE T_CIQCollateBindDetail (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    CollateBindItemKeyID nvarchar(200) NULL,
    TradeCode nvarchar(200) NULL,
    FormKeyID nvarchar(200) NULL,
    FormID nvarchar(200) NULL,
    FormDetailsKeyID nvarchar(200) NULL,
    GCount decimal(18,4) NULL,
    GNo nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(200) NULL,
    ModifyDate datetime NULL,
    OwnerWarehouse nvarchar(200) NULL,
    OwnerCompanyCode nvarchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL
)
GO
CREATE TABLE T_CIQCollateBindItem (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    CollateBindDeclareKeyID nvarchar(200) NULL,
    CollateBindDetailsKeyID nvarchar(200) NULL,
    GNo nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(200) NULL,
    ModifyDate datetime NULL,
    OwnerWarehouse nvarchar(200) NULL,
    OwnerCompanyCode nvarchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL
)
GO
CREATE TABLE T_CIQCollateBindServiceInfo (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    CollateBindDeclareKeyID nvarchar(200) NULL,
    ServiceID nvarchar(200) NULL,
    RequestorDept nvarchar(200) NULL,
    Role nvarchar(200) NULL,
    TimeStamp datetime NULL,
    OperationKey nvarchar(200) NULL,
    CertificateID nvarchar(200) NULL,
    KeySignature nvarchar(200) NULL,
    FullSignature nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(200) NULL,
    ModifyDate datetime NULL,
    OwnerWarehouse nvarchar(200) NULL,
    OwnerCompanyCode nvarchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL
)
GO
CREATE TABLE T_CIQDelivery (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    TradeCo nvarchar(200) NULL,
    OperType nvarchar(200) NULL,
    TransVehicleKeyID nvarchar(200) NULL,
    DeliveryNo varchar(50) NULL,
    VehicleLicense nvarchar(200) NULL,
    CarrierCode nvarchar(200) NULL,
    CarrierName nvarchar(200) NULL,
    BillCount decimal(18,4) NULL,
    SchedularArrivalDate datetime NULL,
    PackCount decimal(18,4) NULL,
    GrossWeight decimal(18,4) NULL,
    NetWeight decimal(18,4) NULL,
    ContainerNo1 nvarchar(200) NULL,
    ContainerNo2 nvarchar(200) NULL,
    SealNo1 nvarchar(200) NULL,
    SealNo2 nvarchar(200) NULL,
    ModifyMark nvarchar(200) NULL,
    MessTimeStamp datetime NULL,
    State nvarchar(200) NULL,
    ChangeStateDate datetime NULL,
    IsDeclare nvarchar(200) NULL,
    StandbyField1 nvarchar(200) NULL,
    StandbyField2 nvarchar(200) NULL,
    StandbyField3 nvarchar(200) NULL,
    StandbyField4 nvarchar(200) NULL,
    StandbyField5 nvarchar(200) NULL,
    StandbyField6 nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(200) NULL,
    ModifyDate datetime NULL,
    OwnerWarehouse nvarchar(200) NULL,
    OwnerCompanyCode nvarchar(200) NULL,
    IsNotice nvarchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL
)
GO
CREATE TABLE T_CIQServiceInfo (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    DeliveryKeyID nvarchar(200) NULL,
    ServiceID nvarchar(200) NULL,
    RequestorDept nvarchar(200) NULL,
    Role nvarchar(200) NULL,
    TimeStamp datetime NULL,
    OperationKey nvarchar(200) NULL,
    CertificateID nvarchar(200) NULL,
    KeySignature nvarchar(200) NULL,
    FullSignature nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(200) NULL,
    ModifyDate datetime NULL,
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL
)
GO
CREATE TABLE T_ComGoodsAdditiveCharge (
    WayB_Code varchar(200) NULL,
    WayB_FreeCode varchar(200) NULL,
    WayB_FreeName varchar(200) NULL,
    WayB_FreeMoney decimal(18,4) NULL,
    WayB_OptCompany_Code varchar(200) NULL,
    Wayb_Remk nvarchar(200) NULL,
    WayB_Currency nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    WayB_ActiveDate datetime NULL,
    wayB_ActionPoint varchar(200) NULL,
    Wayb_Seq int NULL
)
GO
CREATE TABLE T_CsPortGoodsAdditiveCharge (
    WayB_Code varchar(200) NULL,
    WayB_FreeCode varchar(200) NULL,
    WayB_FreeName varchar(200) NULL,
    WayB_FreeMoney decimal(18,4) NULL,
    WayB_OptCompany_Code varchar(200) NULL,
    Wayb_Remk nvarchar(200) NULL,
    WayB_Currency nvarchar(200) NULL,
    Recorder nvarchar(200) NULL,
    RecordDate datetime NULL,
    WayB_ActiveDate datetime NULL,
    wayB_ActionPoint varchar(200) NULL,
    Wayb_Seq int NULL
)
GO
CREATE TABLE T_CsPortGoodsAddValueCharge (
    WaybSeq int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WayBMainCode varchar(200) NULL,
    WayBCode varchar(200) NULL,
    WayBOrder varchar(200) NULL,
    FreeCode varchar(200) NULL,
    FreeName varchar(200) NULL,
    CostCode decimal(18,4) NULL,
    CostName varchar(200) NULL,
    ActiveDate datetime NULL,
    HappenPlaceName varchar(200) NULL,
    beginCityCode varchar(200) NULL,
    beginCity varchar(200) NULL,
    StartAreaCode varchar(200) NULL,
    StartPlaceName varchar(200) NULL,
    endcityCode varchar(200) NULL,
    endcity varchar(200) NULL,
    EndAreaCode varchar(200) NULL,
    EndPlaceName varchar(200) NULL,
    Unit varchar(200) NULL,
    FreePrice decimal(18,4) NULL,
    Count decimal(18,4) NULL,
    Days decimal(18,4) NULL,
    FreeMoney decimal(18,4) NULL,
    FreeCurrency varchar(200) NULL,
    CostPrice decimal(18,4) NULL,
    CostCurrency varchar(200) NULL,
    PriceType varchar(200) NULL,
    ItmDay varchar(200) NULL,
    ItmBY varchar(200) NULL,
    IsCost varchar(200) NULL,
    BalanceCustCode varchar(200) NULL,
    BalanceCustName varchar(200) NULL,
    FreeRemk varchar(200) NULL,
    CostRemk varchar(200) NULL,
    Source varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Opt_Company_Code varchar(200) NULL,
    BillCode varchar(200) NULL,
    MinPrice decimal(18,4) NULL,
    AddPrice decimal(18,4) NULL
)
GO
CREATE TABLE T_CsPortGoodsAddValueSubOrder (
    WaybSeq int NULL,
    WayB_Code varchar(200) NULL,
    WayB_SubCode varchar(200) NULL,
    WayB_ChildCode int NULL,
    WayB_OrderCode varchar(200) NULL,
    RowID uniqueidentifier NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_CsPortGoodsWayBill (
    WayB_Code varchar(100) NOT NULL PRIMARY KEY,
    WayB_BusinessType varchar(200) NULL,
    WayB_MailDate datetime NULL,
    WayB_PriceMode nvarchar(200) NULL,
    WayB_PriceType nvarchar(200) NULL,
    WayB_PriceWay varchar(200) NULL,
    WayB_BalanceCustCode nvarchar(200) NULL,
    WayB_BalanceCust varchar(200) NULL,
    WayB_Settlement varchar(200) NULL,
    WayB_Payment varchar(200) NULL,
    WayB_OrigCity_Code varchar(200) NULL,
    WayB_OrigCity_Name varchar(200) NULL,
    WayB_DestCity_Code varchar(200) NULL,
    WayB_DestCity_Name varchar(200) NULL,
    WayB_ShipperCode varchar(200) NULL,
    WayB_ShipperCompany varchar(200) NULL,
    WayB_ShipperPerson varchar(200) NULL,
    WayB_ShipperTel varchar(200) NULL,
    WayB_PickUpAddress varchar(200) NULL,
    WayB_PickUpTime datetime NULL,
    WayB_PickUpPerson varchar(200) NULL,
    WayB_PickUpTel varchar(200) NULL,
    WayB_ConsigneeCode varchar(200) NULL,
    WayB_ConsigneeCompany varchar(200) NULL,
    WayB_ConsigneePerson varchar(200) NULL,
    WayB_ConsigneeTel varchar(200) NULL,
    WayB_ConsigneeAddress varchar(200) NULL,
    WayB_ConsigneeTime datetime NULL,
    WayB_GoodsName varchar(200) NULL,
    WayB_TotalCout decimal(18,4) NULL,
    WayB_TotalVol decimal(18,4) NULL,
    WayB_TotalWeight decimal(18,4) NULL,
    WayB_TotalPlt decimal(18,4) NULL,
    WayB_TotalCarton decimal(18,4) NULL,
    WayB_PickUp_Flag varchar(200) NULL,
    WayB_PickUpTruck varchar(200) NULL,
    WayB_Delivery_Flag varchar(200) NULL,
    WayB_DeliverTruck varchar(200) NULL,
    WayB_ReturnWayBill_Flag nvarchar(200) NULL,
    WayB_ReturnWayBill_Week nvarchar(200) NULL,
    WayB_ReturnWayBill_Way nvarchar(200) NULL,
    WayB_Safety_Flag varchar(200) NULL,
    WayB_Safety_Mode varchar(200) NULL,
    WayB_Safety_Person varchar(200) NULL,
    WayB_Safety_shengmingyCurrency varchar(200) NULL,
    WayB_BalanceUnit varchar(200) NULL,
    WayB_BalanceQty decimal(18,4) NULL,
    WayB_Remk varchar(200) NULL,
    WayB_OptCompany_Code varchar(200) NULL,
    WayB_OptCompany_Name varchar(200) NULL,
    WayB_Audit varchar(200) NULL,
    WayB_AuditingMan varchar(200) NULL,
    WayB_AuditingDate datetime NULL,
    WayB_DisAuthorizedBy varchar(200) NULL,
    WayB_DisAuthorizeDate datetime NULL,
    WayB_PackUnit nvarchar(200) NULL,
    Way_PickUp_Area nvarchar(200) NULL,
    Way_PickUp_AreaCode nvarchar(200) NULL,
    Way_PickUp_EndAreaCode nvarchar(200) NULL,
    Way_PickUp_EndArea varchar(200) NULL,
    Way_Delivery_Area nvarchar(200) NULL,
    Way_Delivery_AreaCode nvarchar(200) NULL,
    Way_Delivery_EndAreaCode varchar(200) NULL,
    Way_Delivery_EndArea varchar(200) NULL,
    WayB_ReturnWayBill_Charge decimal(18,4) NULL,
    WayB_OilAddCharge_Flag nvarchar(200) NULL,
    WayB_Sign_Flag nvarchar(200) NULL,
    WayB_Sign_Datetime datetime NULL,
    WayB_Sign_Person nvarchar(200) NULL,
    WayB_Sign_Recorder nvarchar(200) NULL,
    WayB_Saler_Code nvarchar(200) NULL,
    WayB_Saler_Name nvarchar(200) NULL,
    WayB_Safety_shengming decimal(18,4) NULL,
    WayB_ServerTime int NULL,
    WayB_InvoiceNumber varchar(200) NULL,
    WayB_BalCompany_Code varchar(200) NULL,
    WayB_AdditiveCharge decimal(18,4) NULL,
    WayB_AdditiveChargeReason varchar(200) NULL,
    WayB_Currency varchar(200) NULL,
    WayB_TradeType varchar(200) NULL,
    WayB_TradeCity varchar(200) NULL,
    WayB_Rate decimal(18,4) NULL,
    WayB_TotalMaterialWeight decimal(18,4) NULL,
    WayB_PackList varchar(200) NULL,
    WayB_RouteCity_Code varchar(200) NULL,
    WayB_RouteCity_Name varchar(200) NULL,
    WayB_OrgCountry varchar(200) NULL,
    WayB_DestCountry varchar(200) NULL,
    WayB_PickUpMinCharge decimal(18,4) NULL,
    WayB_PickUpCharge decimal(18,4) NULL,
    WayB_DeliveryMinCharge decimal(18,4) NULL,
    WayB_DeliveryCharge decimal(18,4) NULL,
    RP_OilAddPrice decimal(18,4) NULL,
    WayB_Safety_MinCharge decimal(18,4) NULL,
    WayB_Safety_Rate decimal(18,4) NULL,
    WayB_Safety_Charge decimal(18,4) NULL,
    Wayb_Bork_Flag varchar(200) NULL,
    Wayb_Bork_Charge decimal(18,4) NULL,
    Wayb_Bork_Reason nvarchar(200) NULL,
    WayB_FirstTransCharge decimal(18,4) NULL,
    WayB_FirstBalancePrice decimal(18,4) NULL,
    WayB_SecondBalancePrice decimal(18,4) NULL,
    WayB_SecondTransCharge decimal(18,4) NULL,
    WayB_BalanceCharge decimal(18,4) NULL,
    WayB_TotalCharge decimal(18,4) NULL,
    WayB_TotalChargeRMB decimal(18,4) NULL,
    WayB_OilAddCharge decimal(18,4) NULL,
    WayB_Lowest decimal(18,4) NULL,
    WayB_TotalNetWeight decimal(18,4) NULL,
    WayB_TotalValue decimal(18,4) NULL,
    WayB_ValueCurrency nvarchar(200) NULL,
    WayB_SafttyAddFree decimal(18,4) NULL,
    WayB_Check nvarchar(200) NULL,
    WayB_Checkman nvarchar(200) NULL,
    WayB_Checkdate datetime NULL,
    WayB_CustBill datetime NULL,
    WayB_CustBillNum int NULL,
    WayB_Type nvarchar(200) NULL,
    WayB_BusinOrigCity_Code nvarchar(200) NULL,
    WayB_BusinOrigCity_Name nvarchar(200) NULL,
    WayB_BusinRouteCity_Code nvarchar(200) NULL,
    WayB_BusinRouteCity_Name nvarchar(200) NULL,
    WayB_BusinDestCity_Code nvarchar(200) NULL,
    WayB_BusinDestCity_Name nvarchar(200) NULL
)
GO
CREATE TABLE T_CsPortGoodWayBillSubOrder (
    Rowid decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WayB_Code varchar(200) NULL,
    WayB_SubCode varchar(200) NULL,
    WayB_ChildCode int NULL
)
GO
CREATE TABLE T_HandoverMain_Ticket (
    HandoverCode varchar(20) NOT NULL PRIMARY KEY,
    OperationType varchar(200) NULL,
    CreateDate datetime NULL,
    DispatchingCode varchar(200) NULL,
    CarNumber varchar(200) NULL,
    GoodsPath varchar(200) NULL,
    Remark varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    IsSubmit varchar(200) NULL,
    SubmitMan varchar(200) NULL,
    SubmitDate datetime NULL
)
GO
CREATE TABLE T_HandoverMain_TicketDetails (
    RowID decimal(18,0) IDENTITY(1,1) PRIMARY KEY,
    HandoverCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ShipperCode varchar(200) NULL,
    ShipperName varchar(200) NULL,
    ConsigneeCode varchar(200) NULL,
    ConsigneeName varchar(200) NULL,
    TransBlanceType varchar(200) NULL,
    BalanceCustomerCode varchar(200) NULL,
    BalanceCustomerName varchar(200) NULL,
    Plate decimal(18,4) NULL,
    Carton decimal(18,4) NULL,
    Piece decimal(18,4) NULL,
    ExpensesWeight decimal(18,4) NULL,
    InvoiceCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL
)
GO
CREATE TABLE T_OperateCost_DP (
    DispatchingCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    ChildCode int NULL,
    HappenTime datetime NULL,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    Type varchar(200) NULL,
    CarNo varchar(200) NULL,
    KR_NO varchar(200) NULL,
    ShipperCode varchar(200) NULL,
    ShipperName varchar(200) NULL,
    ConsigneeCode varchar(200) NULL,
    ConsigneeName varchar(200) NULL,
    Zone varchar(200) NULL,
    Plate varchar(200) NULL,
    Piece varchar(200) NULL,
    ExpensesWeight decimal(18,4) NULL,
    FinishTime varchar(200) NULL,
    H1 varchar(200) NULL,
    H2 varchar(200) NULL,
    H3 varchar(200) NULL,
    H4 varchar(200) NULL,
    H5 varchar(200) NULL,
    H6 varchar(200) NULL,
    Salary varchar(200) NULL,
    TransCharge varchar(200) NULL,
    InvoiceCode varchar(200) NULL,
    Recorder varchar(200) NULL,
    AdvanceMoney varchar(200) NULL,
    DocBackDate varchar(200) NULL,
    TransDoc varchar(200) NULL,
    PackingList varchar(200) NULL,
    InvoiceDoc varchar(200) NULL,
    ReceiptDoc varchar(200) NULL,
    Debitnote varchar(200) NULL,
    OilCharge varchar(200) NULL,
    Modifier varchar(200) NULL
)
GO
CREATE TABLE T_OperateCostInBillExpenses (
    BillCode varchar(200) NULL,
    SubjectCode varchar(200) NULL,
    CostPriceName varchar(200) NULL,
    Unit varchar(200) NULL,
    Count decimal(18,4) NULL,
    DayS decimal(18,4) NULL,
    DocumentsNO varchar(200) NULL,
    ShortTranshipLine varchar(200) NULL,
    Remk varchar(200) NULL,
    Price decimal(18,4) NULL,
    PriceCurrency varchar(200) NULL,
    PriceRMB decimal(18,4) NULL,
    Rate decimal(18,4) NULL,
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_OperateCostMain (
    BillCode varchar(200) NOT NULL PRIMARY KEY,
    Type varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    HappenSite varchar(200) NULL,
    HappenTime datetime NULL,
    InOrOutStock varchar(200) NULL,
    StockName varchar(200) NULL,
    CiqType varchar(200) NULL,
    PriceAccount decimal(18,4) NULL,
    PriceCurrency varchar(200) NULL,
    Rate decimal(18,4) NULL,
    PriceAccountRMB decimal(18,4) NULL,
    Remark varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Auditor varchar(200) NULL,
    AuditingDate datetime NULL,
    IsAuditing varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL
)
GO
CREATE TABLE T_OperateCostMain_2015 (
    BillCode varchar(200) NOT NULL PRIMARY KEY,
    Type varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    HappenSite varchar(200) NULL,
    HappenTime datetime NULL,
    InOrOutStock varchar(200) NULL,
    StockName varchar(200) NULL,
    CiqType varchar(200) NULL,
    PriceAccount decimal(18,4) NULL,
    PriceCurrency varchar(200) NULL,
    Rate decimal(18,4) NULL,
    PriceAccountRMB decimal(18,4) NULL,
    Remark varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Auditor varchar(200) NULL,
    AuditingDate datetime NULL,
    IsAuditing varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL
)
GO
CREATE TABLE T_OperateCostMain_HK (
    BillCode varchar(200) NOT NULL PRIMARY KEY,
    Type varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    HappenSite varchar(200) NULL,
    HappenTime datetime NULL,
    InOrOutStock varchar(200) NULL,
    StockName varchar(200) NULL,
    CiqType varchar(200) NULL,
    PriceAccount decimal(18,4) NULL,
    PriceCurrency varchar(200) NULL,
    Rate decimal(18,4) NULL,
    PriceAccountRMB decimal(18,4) NULL,
    Remark varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Auditor varchar(200) NULL,
    AuditingDate datetime NULL,
    IsAuditing varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL
)
GO
CREATE TABLE T_OperateCostMain_Other (
    BillCode varchar(200) NOT NULL PRIMARY KEY,
    Type varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    HappenSite varchar(200) NULL,
    HappenTime datetime NULL,
    InOrOutStock varchar(200) NULL,
    StockName varchar(200) NULL,
    CiqType varchar(200) NULL,
    PriceAccount decimal(18,4) NULL,
    PriceCurrency varchar(200) NULL,
    Rate decimal(18,4) NULL,
    PriceAccountRMB decimal(18,4) NULL,
    Remark varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Auditor varchar(200) NULL,
    AuditingDate datetime NULL,
    IsAuditing varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL
)
GO
CREATE TABLE T_OperateCostMainCollect (
    BillCode varchar(200) NOT NULL PRIMARY KEY,
    Type varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    HappenSite varchar(200) NULL,
    HappenTime datetime NULL,
    InOrOutStock varchar(200) NULL,
    StockName varchar(200) NULL,
    CiqType varchar(200) NULL,
    PriceAccount decimal(18,4) NULL,
    PriceCurrency varchar(200) NULL,
    Rate decimal(18,4) NULL,
    PriceAccountRMB decimal(18,4) NULL,
    Remark varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Auditor varchar(200) NULL,
    AuditingDate datetime NULL,
    IsAuditing varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL
)
GO
CREATE TABLE T_OperateCostMainCollect_2015 (
    BillCode varchar(200) NOT NULL PRIMARY KEY,
    Type varchar(200) NULL,
    HappenSiteCode varchar(200) NULL,
    HappenSite varchar(200) NULL,
    HappenTime datetime NULL,
    InOrOutStock varchar(200) NULL,
    StockName varchar(200) NULL,
    CiqType varchar(200) NULL,
    PriceAccount decimal(18,4) NULL,
    PriceCurrency varchar(200) NULL,
    Rate decimal(18,4) NULL,
    PriceAccountRMB decimal(18,4) NULL,
    Remark varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Auditor varchar(200) NULL,
    AuditingDate datetime NULL,
    IsAuditing varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL
)
GO
CREATE TABLE T_OrderPayMoneyDetails (
    ID uniqueidentifier NULL,
    ExpenseType int NULL,
    SubjectCode int NULL,
    CostPriceName varchar(200) NULL,
    Price decimal(18,4) NULL,
    PriceCurrency varchar(200) NULL,
    Rate decimal(18,4) NULL,
    PriceRMB decimal(18,4) NULL,
    RowID int IDENTITY(1,1) PRIMARY KEY
)
GO
CREATE TABLE T_OrderPayMoneyMain (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    SuppCode varchar(200) NULL,
    SuppName varchar(200) NULL,
    OrderCode varchar(200) NULL,
    HappenTime datetime NULL,
    HappenSite varchar(200) NULL,
    Remark varchar(200) NULL,
    IsAuditing varchar(200) NULL,
    Auditor varchar(200) NULL,
    AuditingDate datetime NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    PriceAccount decimal(18,4) NULL,
    PriceCiq decimal(18,4) NULL,
    PriceCiqReason nvarchar(200) NULL,
    PriceStation decimal(18,4) NULL,
    PriceStationReason nvarchar(200) NULL,
    PricePerson decimal(18,4) NULL,
    PricePersonReason nvarchar(200) NULL,
    PriceOther decimal(18,4) NULL,
    PriceOtherReason nvarchar(200) NULL
)
GO
CREATE TABLE T_pactQuote (
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
    QuoteType varchar(50) NULL,
    Cust_Code varchar(20) NULL,
    Cust_Name varchar(200) NULL
)
GO
CREATE TABLE T_pactQuoteDetails (
    RowID decimal(18,0) IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PactRowID decimal(18,0) NOT NULL,
    DetailKind varchar(50) NOT NULL,
    BeginArea varchar(200) NULL,
    EndArea varchar(200) NULL,
    Price decimal(18,2) NULL,
    Unit varchar(50) NULL
)
GO
CREATE TABLE T_reportOverlandCargoTurnover (
    DispatchingCode varchar(50) NOT NULL PRIMARY KEY,
    TrafficCompanyCode varchar(200) NULL,
    TrafficCompanyName varchar(200) NULL,
    Comany_Address_CH varchar(200) NULL,
    Company_Phone varchar(200) NULL,
    FirstCarNumber varchar(200) NULL,
    SecondCarNumber varchar(200) NULL,
    PickupAddress varchar(200) NULL,
    TakeAddress varchar(200) NULL,
    ComputeVehicleDate datetime NULL,
    SuperviseType varchar(200) NULL,
    OriginalOrfinal varchar(200) NULL,
    TurnoverOrRiseTerra varchar(200) NULL,
    ShipperCode varchar(200) NULL,
    ShipperName varchar(200) NULL,
    ShipperAddress varchar(200) NULL,
    ShipperPhone varchar(200) NULL,
    ConsigneeName varchar(200) NULL,
    ConsigneeAddress varchar(200) NULL,
    ConsigneePhone varchar(200) NULL,
    Container_Code varchar(200) NULL,
    Container_Count decimal(18,4) NULL,
    Container_T varchar(200) NULL,
    Driver decimal(18,4) NULL,
    InvoiceCode decimal(18,4) NULL,
    CIQCarCode decimal(18,4) NULL,
    CustomsTransitType varchar(200) NULL,
    ExpectedDate datetime NULL,
    PrerecordCode varchar(200) NULL
)
GO
CREATE TABLE T_reportOverlandCargoTurnover_Details (
    DispatchingCode varchar(200) NULL,
    CIQGoodsName varchar(200) NULL,
    CIQGoodsCode varchar(200) NULL,
    NumAndPackingType varchar(200) NULL,
    NetWeight varchar(200) NULL,
    GoodsValue varchar(200) NULL,
    Currency_Sign varchar(200) NULL,
    Currency_Type_Name varchar(200) NULL,
    Unit varchar(200) NULL,
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_reportTranffic_Details (
    OrderCode varchar(200) NULL,
    Goods_Name varchar(200) NULL,
    NetWeight varchar(200) NULL,
    GrossWeight varchar(200) NULL,
    Carton varchar(200) NULL,
    Piece varchar(200) NULL,
    GoodsValue varchar(200) NULL,
    PlateSpec varchar(200) NULL,
    plate varchar(200) NULL,
    TotalPlate varchar(200) NULL,
    TotalPiece varchar(200) NULL,
    TotalCarton varchar(200) NULL,
    TotalNetWeight varchar(200) NULL,
    TotalGrossWeight varchar(200) NULL,
    TotalGoodsValue varchar(200) NULL,
    RowID int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE T_reportTranffic_Main (
    BusinessCode varchar(200) NULL,
    OrderCode varchar(50) NOT NULL PRIMARY KEY,
    OrderDate datetime NULL,
    ProductOrder varchar(200) NULL,
    ShipperCode varchar(200) NULL,
    ShipperName varchar(200) NULL,
    ShipperLinkman varchar(200) NULL,
    ShipperPhone varchar(200) NULL,
    ShipperCity varchar(200) NULL,
    ShipperState varchar(200) NULL,
    ShipperCountry varchar(200) NULL,
    ShipperAddress varchar(200) NULL,
    ShipperPostCode varchar(200) NULL,
    ConsigneeCode varchar(200) NULL,
    ConsigneeName varchar(200) NULL,
    ConsigneeLinkman varchar(200) NULL,
    ConsigneePhone varchar(200) NULL,
    ConsigneeCity varchar(200) NULL,
    ConsigneeState varchar(200) NULL,
    ConsigneeCountry varchar(200) NULL,
    ConsigneeAddress varchar(200) NULL,
    ConsigneePostCode varchar(200) NULL,
    NotifyPartyFAX varchar(200) NULL,
    NotifyPartyLinkman varchar(200) NULL,
    NotifyPartyCompany varchar(200) NULL,
    NotifyPartyPhone varchar(200) NULL,
    OpsRecelpt varchar(200) NULL,
    ReceiptDate datetime NULL,
    ReciplentsSignature varchar(200) NULL,
    FirstBeginPlace varchar(200) NULL,
    FirstTransferPlace varchar(200) NULL,
    FirstEndPlace varchar(200) NULL,
    SecondBeginPlace varchar(200) NULL,
    SecondTransferPlace varchar(200) NULL,
    SecondEndPlace varchar(200) NULL,
    Service varchar(200) NULL,
    BrokerSelection varchar(200) NULL,
    BrokerName varchar(200) NULL,
    BrokerAddress varchar(200) NULL,
    BrokerTEL varchar(200) NULL,
    CompaniedWithWaybill varchar(200) NULL,
    TransBlanceType varchar(200) NULL,
    TransAccountNumber varchar(200) NULL,
    TransFirstBalanceCustomerCode varchar(200) NULL,
    TransFirstBalanceCustomerName varchar(200) NULL,
    TaxesBlanceType varchar(200) NULL,
    TaxesAccountNumber varchar(200) NULL,
    TaxesFirstBalanceCustomerCode varchar(200) NULL,
    TaxesFirstBalanceCustomerName varchar(200) NULL,
    TradeTermsName varchar(200) NULL,
    Currency_Type_Name varchar(200) NULL,
    VauleForCarriage varchar(200) NULL,
    TransModeAir varchar(200) NULL,
    TransModeSea varchar(200) NULL,
    TransModeLand varchar(200) NULL,
    TransModeStock varchar(200) NULL,
    ServiceInternational varchar(200) NULL,
    ServiceDomestic varchar(200) NULL,
    ServiceCargo varchar(200) NULL,
    ServiceForwarding varchar(200) NULL,
    ServiceTranking varchar(200) NULL,
    ServiceStock varchar(200) NULL,
    ServiceDistribution varchar(200) NULL,
    BrokerDordaRia varchar(200) NULL,
    BrokerCust varchar(200) NULL,
    PayShipper varchar(200) NULL,
    Payconsignee varchar(200) NULL,
    PayThird varchar(200) NULL,
    PayCash varchar(200) NULL,
    PayTaxesShipper varchar(200) NULL,
    PayTaxesConsignee varchar(200) NULL,
    PayTaxesThird varchar(200) NULL,
    PayTaxesCash varchar(200) NULL,
    TradeTermsDisplayName varchar(200) NULL
)
GO
CREATE TABLE T_ServerSupplier (
    Code varchar(50) NOT NULL PRIMARY KEY,
    Name varchar(200) NULL,
    Tel varchar(200) NULL,
    Address varchar(200) NULL,
    BankName varchar(200) NULL,
    BankNumber varchar(200) NULL,
    Licence varchar(200) NULL,
    Remk varchar(200) NULL,
    ShortName varchar(200) NULL,
    BusinessArea varchar(200) NULL,
    OperationArea varchar(200) NULL,
    IsAuditing varchar(200) NULL
)
GO
CREATE TABLE T_ShortTransShipDetails (
    BillCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ChildCode int NULL
)
GO
CREATE TABLE T_sysOperateLog (
    Log_Content nvarchar(4000) NULL,
    Operate_User nvarchar(50) NULL,
    Operate_Date datetime NULL,
    Sys_Company_Code nvarchar(50) NULL,
    Operation_Company_Code nvarchar(50) NULL
)
GO
CREATE TABLE T_trafficRegisterChargeInfo (
    FatherDispatchingCode varchar(20) NOT NULL,
    DispatchingCode varchar(20) NOT NULL,
    Seq int NOT NULL,
    OrderCode varchar(200) NULL,
    BusinessCode varchar(200) NULL,
    ChildCode int NULL,
    Unit varchar(200) NULL,
    CN_Trans decimal(18,4) NULL,
    HK_Trans decimal(18,4) NULL,
    HK_RouterBork decimal(18,4) NULL,
    CN_HighWay decimal(18,4) NULL,
    CN_PushTruck decimal(18,4) NULL,
    HK_PushDay decimal(18,4) NULL,
    HK_PushNight decimal(18,4) NULL,
    CN_Wait decimal(18,4) NULL,
    HK_Wait decimal(18,4) NULL,
    CN_Safety decimal(18,4) NULL,
    CN_MutDP decimal(18,4) NULL,
    HK_MutDP decimal(18,4) NULL,
    HK_Bork decimal(18,4) NULL,
    HK_Rocase decimal(18,4) NULL,
    HK_InStock decimal(18,4) NULL,
    HK_OutStock decimal(18,4) NULL,
    CN_OtheChareRmk varchar(200) NULL,
    HK_OtheChareRmk varchar(200) NULL,
    CN_Remk varchar(200) NULL,
    HK_Remk varchar(200) NULL,
    CN_PushTruckDStart datetime NULL,
    CN_PushTruckDEnd datetime NULL,
    HK_PushDayDStart datetime NULL,
    HK_PushDayDEnd datetime NULL,
    HK_PushNightDStart datetime NULL,
    HK_PushNightDEnd datetime NULL,
    CN_WaitRemk varchar(200) NULL,
    HK_WaitRemk varchar(200) NULL,
    CN_MutDPRemk varchar(200) NULL,
    HK_MutDPRemk varchar(200) NULL,
    CN_LoadGoods decimal(18,4) NULL,
    CN_UnLoadGoods decimal(18,4) NULL,
    HK_LoadGoods decimal(18,4) NULL,
    HK_UnLoadGoods decimal(18,4) NULL,
    F_TransCharge decimal(18,4) NULL,
    F_OilAddCharge decimal(18,4) NULL,
    CN_HighWayCharge decimal(18,4) NULL,
    S_TransCharge decimal(18,4) NULL,
    S_OilAddCharge decimal(18,4) NULL,
    CN_ShortTrans varchar(200) NULL,
    HK_Manifest decimal(18,4) NULL,
    HK_ManifestDel decimal(18,4) NULL,
    PRIMARY KEY (FatherDispatchingCode, DispatchingCode, Seq)
)
GO
CREATE TABLE T_trafficRegisterOtherChargeInfo (
    FatherDispatchingCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    Type varchar(200) NULL,
    FreeCode varchar(200) NULL,
    FreeName varchar(200) NULL,
    FreeMoney decimal(18,4) NULL,
    Currency varchar(200) NULL,
    ActiveDate datetime NULL,
    ActionPoint varchar(200) NULL,
    Recorder varchar(200) NULL,
    RecordDate datetime NULL,
    WayB_OptCompany_Code varchar(200) NULL,
    Remk nvarchar(200) NULL,
    Seq int IDENTITY(1,1) PRIMARY KEY
)
GO
CREATE TABLE T_trafficRegisterRelation (
    DispatchingCode varchar(200) NULL,
    FatherDispatchingCode varchar(200) NULL,
    RowID decimal(18,0) IDENTITY(1,1) PRIMARY KEY
)
GO
CREATE TABLE T_trafficRegisterVehicleInfoDetails (
    RowID decimal(18,0) IDENTITY(1,1) PRIMARY KEY,
    TrafficInstructionsCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    OrderDetailsRowID decimal(18,4) NULL,
    Plate decimal(18,4) NULL,
    Carton decimal(18,4) NULL,
    Piece decimal(18,4) NULL,
    Volume decimal(18,4) NULL,
    NetWeight decimal(18,4) NULL,
    GrossWeight decimal(18,4) NULL,
    VolumeOfTimber decimal(18,4) NULL,
    ExpensesWeight decimal(18,4) NULL,
    GoodsValue decimal(18,4) NULL,
    FatherRowID decimal(18,4) NULL,
    TranshipPlate decimal(18,4) NULL,
    TranshipCarton decimal(18,4) NULL,
    TranshipPiece decimal(18,4) NULL,
    TranshipVolume decimal(18,4) NULL,
    TranshipNetWeight decimal(18,4) NULL,
    TranshipGrossWeight decimal(18,4) NULL,
    TranshipVolumeOfTimber decimal(18,4) NULL,
    TranshipExpensesWeight decimal(18,4) NULL,
    TranshipGoodsValue decimal(18,4) NULL,
    Recorder varchar(200) NULL
)
GO
CREATE TABLE T_WayBillCommand_TP (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BillCode varchar(200) NULL,
    DispatchingCode varchar(200) NULL,
    WayB_Code varchar(200) NULL,
    WayB_ChildCode int NULL,
    WayB_BalanceCustCode varchar(200) NULL,
    WayB_BalanceCust varchar(200) NULL,
    WayB_OrderCode varchar(200) NULL,
    TP_Address varchar(200) NULL,
    TP_Address_End varchar(200) NULL,
    TP_Time datetime NULL,
    TP_Person varchar(200) NULL,
    TP_Tel varchar(200) NULL,
    TP_Type varchar(200) NULL,
    TP_TruckType varchar(200) NULL,
    TP_BLBeginAreaCode nvarchar(200) NULL,
    TP_BLBeginAreaName nvarchar(200) NULL,
    TP_BLEndAreaCode nvarchar(200) NULL,
    TP_BLEndAreaName nvarchar(200) NULL,
    TP_IsContainCharge varchar(200) NULL,
    Recorder varchar(200) NULL,
    Operation_Company_Code varchar(200) NULL,
    Sys_Company_Code varchar(200) NULL,
    TP_Repeat varchar(200) NULL,
    TP_Carry varchar(200) NULL,
    TP_Remark varchar(200) NULL,
    Modifier varchar(200) NULL,
    ModifyDate datetime NULL
)
GO
