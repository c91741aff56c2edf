-- Port goods area: procedures and views of the port waybills, their commands,
-- charges, pick/deliver bills, POD sheets and customer bookings. Tables are in base_tables.sql.

-- Port waybill (old schema) with additive charges, value-added charges and sub-orders.
-- P_CsPortGoodsWayBill_ADD numbers the waybill CW + six digits (p_getSysDocNO, DocType CW).
CREATE PROCEDURE P_CsPortGoodsWayBill_ADD
    @WayB_Code varchar(100) OUTPUT, @WayB_BusinessType varchar(200), @WayB_MailDate datetime,
    @WayB_PriceMode nvarchar(200), @WayB_PriceType nvarchar(200), @WayB_PriceWay varchar(200),
    @WayB_BalanceCustCode nvarchar(200), @WayB_BalanceCust varchar(200), @WayB_Settlement varchar(200),
    @WayB_Payment varchar(200), @WayB_OrigCity_Code varchar(200), @WayB_OrigCity_Name varchar(200),
    @WayB_DestCity_Code varchar(200), @WayB_DestCity_Name varchar(200), @WayB_ShipperCode varchar(200),
    @WayB_ShipperCompany varchar(200), @WayB_ShipperPerson varchar(200), @WayB_ShipperTel varchar(200),
    @WayB_PickUpAddress varchar(200), @WayB_PickUpTime datetime, @WayB_PickUpPerson varchar(200),
    @WayB_PickUpTel varchar(200), @WayB_ConsigneeCode varchar(200), @WayB_ConsigneeCompany varchar(200),
    @WayB_ConsigneePerson varchar(200), @WayB_ConsigneeTel varchar(200), @WayB_ConsigneeAddress varchar(200),
    @WayB_ConsigneeTime datetime, @WayB_GoodsName varchar(200), @WayB_TotalCout decimal(18,4),
    @WayB_TotalVol decimal(18,4), @WayB_TotalWeight decimal(18,4), @WayB_TotalPlt decimal(18,4),
    @WayB_TotalCarton decimal(18,4), @WayB_PickUp_Flag varchar(200), @WayB_PickUpTruck varchar(200),
    @WayB_Delivery_Flag varchar(200), @WayB_DeliverTruck varchar(200), @WayB_ReturnWayBill_Flag nvarchar(200),
    @WayB_ReturnWayBill_Week nvarchar(200), @WayB_ReturnWayBill_Way nvarchar(200),
    @WayB_Safety_Flag varchar(200), @WayB_Safety_Mode varchar(200), @WayB_Safety_Person varchar(200),
    @WayB_Safety_shengmingyCurrency varchar(200), @WayB_BalanceUnit varchar(200),
    @WayB_BalanceQty decimal(18,4), @WayB_Remk varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @WayB_Audit varchar(200), @WayB_AuditingMan varchar(200),
    @WayB_AuditingDate datetime, @WayB_DisAuthorizedBy varchar(200), @WayB_DisAuthorizeDate datetime,
    @WayB_PackUnit nvarchar(200), @Way_PickUp_Area nvarchar(200), @Way_PickUp_AreaCode nvarchar(200),
    @Way_PickUp_EndAreaCode nvarchar(200), @Way_PickUp_EndArea varchar(200), @Way_Delivery_Area nvarchar(200),
    @Way_Delivery_AreaCode nvarchar(200), @Way_Delivery_EndAreaCode varchar(200),
    @Way_Delivery_EndArea varchar(200), @WayB_ReturnWayBill_Charge decimal(18,4),
    @WayB_OilAddCharge_Flag nvarchar(200), @WayB_Sign_Flag nvarchar(200), @WayB_Sign_Datetime datetime,
    @WayB_Sign_Person nvarchar(200), @WayB_Sign_Recorder nvarchar(200), @WayB_Saler_Code nvarchar(200),
    @WayB_Saler_Name nvarchar(200), @WayB_Safety_shengming decimal(18,4), @WayB_ServerTime int,
    @WayB_InvoiceNumber varchar(200), @WayB_BalCompany_Code varchar(200), @WayB_AdditiveCharge decimal(18,4),
    @WayB_AdditiveChargeReason varchar(200), @WayB_Currency varchar(200), @WayB_TradeType varchar(200),
    @WayB_TradeCity varchar(200), @WayB_Rate decimal(18,4), @WayB_TotalMaterialWeight decimal(18,4),
    @WayB_PackList varchar(200), @WayB_RouteCity_Code varchar(200), @WayB_RouteCity_Name varchar(200),
    @WayB_OrgCountry varchar(200), @WayB_DestCountry varchar(200), @WayB_PickUpMinCharge decimal(18,4),
    @WayB_PickUpCharge decimal(18,4), @WayB_DeliveryMinCharge decimal(18,4),
    @WayB_DeliveryCharge decimal(18,4), @RP_OilAddPrice decimal(18,4), @WayB_Safety_MinCharge decimal(18,4),
    @WayB_Safety_Rate decimal(18,4), @WayB_Safety_Charge decimal(18,4), @Wayb_Bork_Flag varchar(200),
    @Wayb_Bork_Charge decimal(18,4), @Wayb_Bork_Reason nvarchar(200), @WayB_FirstTransCharge decimal(18,4),
    @WayB_FirstBalancePrice decimal(18,4), @WayB_SecondBalancePrice decimal(18,4),
    @WayB_SecondTransCharge decimal(18,4), @WayB_BalanceCharge decimal(18,4), @WayB_TotalCharge decimal(18,4),
    @WayB_TotalChargeRMB decimal(18,4), @WayB_OilAddCharge decimal(18,4), @WayB_Lowest decimal(18,4),
    @WayB_TotalNetWeight decimal(18,4), @WayB_TotalValue decimal(18,4), @WayB_ValueCurrency nvarchar(200),
    @WayB_SafttyAddFree decimal(18,4), @WayB_Check nvarchar(200), @WayB_Checkman nvarchar(200),
    @WayB_Checkdate datetime, @WayB_CustBill datetime, @WayB_CustBillNum int, @WayB_Type nvarchar(200),
    @WayB_BusinOrigCity_Code nvarchar(200), @WayB_BusinOrigCity_Name nvarchar(200),
    @WayB_BusinRouteCity_Code nvarchar(200), @WayB_BusinRouteCity_Name nvarchar(200),
    @WayB_BusinDestCity_Code nvarchar(200), @WayB_BusinDestCity_Name nvarchar(200)
AS
DECLARE @n int
EXEC p_getSysDocNO @DocType = 'CW', @numMaxNO = @n OUTPUT
SET @WayB_Code = 'CW' + RIGHT('000000' + CAST(@n AS varchar(10)), 6)
INSERT INTO T_CsPortGoodsWayBill (
    WayB_Code, WayB_BusinessType, WayB_MailDate, WayB_PriceMode, WayB_PriceType, WayB_PriceWay,
    WayB_BalanceCustCode, WayB_BalanceCust, WayB_Settlement, WayB_Payment, WayB_OrigCity_Code,
    WayB_OrigCity_Name, WayB_DestCity_Code, WayB_DestCity_Name, WayB_ShipperCode, WayB_ShipperCompany,
    WayB_ShipperPerson, WayB_ShipperTel, WayB_PickUpAddress, WayB_PickUpTime, WayB_PickUpPerson,
    WayB_PickUpTel, WayB_ConsigneeCode, WayB_ConsigneeCompany, WayB_ConsigneePerson, WayB_ConsigneeTel,
    WayB_ConsigneeAddress, WayB_ConsigneeTime, WayB_GoodsName, WayB_TotalCout, WayB_TotalVol,
    WayB_TotalWeight, WayB_TotalPlt, WayB_TotalCarton, WayB_PickUp_Flag, WayB_PickUpTruck, WayB_Delivery_Flag,
    WayB_DeliverTruck, WayB_ReturnWayBill_Flag, WayB_ReturnWayBill_Week, WayB_ReturnWayBill_Way,
    WayB_Safety_Flag, WayB_Safety_Mode, WayB_Safety_Person, WayB_Safety_shengmingyCurrency, WayB_BalanceUnit,
    WayB_BalanceQty, WayB_Remk, WayB_OptCompany_Code, WayB_OptCompany_Name, WayB_Audit, WayB_AuditingMan,
    WayB_AuditingDate, WayB_DisAuthorizedBy, WayB_DisAuthorizeDate, WayB_PackUnit, Way_PickUp_Area,
    Way_PickUp_AreaCode, Way_PickUp_EndAreaCode, Way_PickUp_EndArea, Way_Delivery_Area, Way_Delivery_AreaCode,
    Way_Delivery_EndAreaCode, Way_Delivery_EndArea, WayB_ReturnWayBill_Charge, WayB_OilAddCharge_Flag,
    WayB_Sign_Flag, WayB_Sign_Datetime, WayB_Sign_Person, WayB_Sign_Recorder, WayB_Saler_Code,
    WayB_Saler_Name, WayB_Safety_shengming, WayB_ServerTime, WayB_InvoiceNumber, WayB_BalCompany_Code,
    WayB_AdditiveCharge, WayB_AdditiveChargeReason, WayB_Currency, WayB_TradeType, WayB_TradeCity, WayB_Rate,
    WayB_TotalMaterialWeight, WayB_PackList, WayB_RouteCity_Code, WayB_RouteCity_Name, WayB_OrgCountry,
    WayB_DestCountry, WayB_PickUpMinCharge, WayB_PickUpCharge, WayB_DeliveryMinCharge, WayB_DeliveryCharge,
    RP_OilAddPrice, WayB_Safety_MinCharge, WayB_Safety_Rate, WayB_Safety_Charge, Wayb_Bork_Flag,
    Wayb_Bork_Charge, Wayb_Bork_Reason, WayB_FirstTransCharge, WayB_FirstBalancePrice,
    WayB_SecondBalancePrice, WayB_SecondTransCharge, WayB_BalanceCharge, WayB_TotalCharge,
    WayB_TotalChargeRMB, WayB_OilAddCharge, WayB_Lowest, WayB_TotalNetWeight, WayB_TotalValue,
    WayB_ValueCurrency, WayB_SafttyAddFree, WayB_Check, WayB_Checkman, WayB_Checkdate, WayB_CustBill,
    WayB_CustBillNum, WayB_Type, WayB_BusinOrigCity_Code, WayB_BusinOrigCity_Name, WayB_BusinRouteCity_Code,
    WayB_BusinRouteCity_Name, WayB_BusinDestCity_Code, WayB_BusinDestCity_Name)
VALUES (
    @WayB_Code, @WayB_BusinessType, @WayB_MailDate, @WayB_PriceMode, @WayB_PriceType, @WayB_PriceWay,
    @WayB_BalanceCustCode, @WayB_BalanceCust, @WayB_Settlement, @WayB_Payment, @WayB_OrigCity_Code,
    @WayB_OrigCity_Name, @WayB_DestCity_Code, @WayB_DestCity_Name, @WayB_ShipperCode, @WayB_ShipperCompany,
    @WayB_ShipperPerson, @WayB_ShipperTel, @WayB_PickUpAddress, @WayB_PickUpTime, @WayB_PickUpPerson,
    @WayB_PickUpTel, @WayB_ConsigneeCode, @WayB_ConsigneeCompany, @WayB_ConsigneePerson, @WayB_ConsigneeTel,
    @WayB_ConsigneeAddress, @WayB_ConsigneeTime, @WayB_GoodsName, @WayB_TotalCout, @WayB_TotalVol,
    @WayB_TotalWeight, @WayB_TotalPlt, @WayB_TotalCarton, @WayB_PickUp_Flag, @WayB_PickUpTruck,
    @WayB_Delivery_Flag, @WayB_DeliverTruck, @WayB_ReturnWayBill_Flag, @WayB_ReturnWayBill_Week,
    @WayB_ReturnWayBill_Way, @WayB_Safety_Flag, @WayB_Safety_Mode, @WayB_Safety_Person,
    @WayB_Safety_shengmingyCurrency, @WayB_BalanceUnit, @WayB_BalanceQty, @WayB_Remk, @WayB_OptCompany_Code,
    @WayB_OptCompany_Name, @WayB_Audit, @WayB_AuditingMan, @WayB_AuditingDate, @WayB_DisAuthorizedBy,
    @WayB_DisAuthorizeDate, @WayB_PackUnit, @Way_PickUp_Area, @Way_PickUp_AreaCode, @Way_PickUp_EndAreaCode,
    @Way_PickUp_EndArea, @Way_Delivery_Area, @Way_Delivery_AreaCode, @Way_Delivery_EndAreaCode,
    @Way_Delivery_EndArea, @WayB_ReturnWayBill_Charge, @WayB_OilAddCharge_Flag, @WayB_Sign_Flag,
    @WayB_Sign_Datetime, @WayB_Sign_Person, @WayB_Sign_Recorder, @WayB_Saler_Code, @WayB_Saler_Name,
    @WayB_Safety_shengming, @WayB_ServerTime, @WayB_InvoiceNumber, @WayB_BalCompany_Code,
    @WayB_AdditiveCharge, @WayB_AdditiveChargeReason, @WayB_Currency, @WayB_TradeType, @WayB_TradeCity,
    @WayB_Rate, @WayB_TotalMaterialWeight, @WayB_PackList, @WayB_RouteCity_Code, @WayB_RouteCity_Name,
    @WayB_OrgCountry, @WayB_DestCountry, @WayB_PickUpMinCharge, @WayB_PickUpCharge, @WayB_DeliveryMinCharge,
    @WayB_DeliveryCharge, @RP_OilAddPrice, @WayB_Safety_MinCharge, @WayB_Safety_Rate, @WayB_Safety_Charge,
    @Wayb_Bork_Flag, @Wayb_Bork_Charge, @Wayb_Bork_Reason, @WayB_FirstTransCharge, @WayB_FirstBalancePrice,
    @WayB_SecondBalancePrice, @WayB_SecondTransCharge, @WayB_BalanceCharge, @WayB_TotalCharge,
    @WayB_TotalChargeRMB, @WayB_OilAddCharge, @WayB_Lowest, @WayB_TotalNetWeight, @WayB_TotalValue,
    @WayB_ValueCurrency, @WayB_SafttyAddFree, @WayB_Check, @WayB_Checkman, @WayB_Checkdate, @WayB_CustBill,
    @WayB_CustBillNum, @WayB_Type, @WayB_BusinOrigCity_Code, @WayB_BusinOrigCity_Name,
    @WayB_BusinRouteCity_Code, @WayB_BusinRouteCity_Name, @WayB_BusinDestCity_Code, @WayB_BusinDestCity_Name)
GO
CREATE PROCEDURE P_CsPortGoodsWayBill_Update
    @WayB_Code varchar(100), @WayB_BusinessType varchar(200), @WayB_MailDate datetime,
    @WayB_PriceMode nvarchar(200), @WayB_PriceType nvarchar(200), @WayB_PriceWay varchar(200),
    @WayB_BalanceCustCode nvarchar(200), @WayB_BalanceCust varchar(200), @WayB_Settlement varchar(200),
    @WayB_Payment varchar(200), @WayB_OrigCity_Code varchar(200), @WayB_OrigCity_Name varchar(200),
    @WayB_DestCity_Code varchar(200), @WayB_DestCity_Name varchar(200), @WayB_ShipperCode varchar(200),
    @WayB_ShipperCompany varchar(200), @WayB_ShipperPerson varchar(200), @WayB_ShipperTel varchar(200),
    @WayB_PickUpAddress varchar(200), @WayB_PickUpTime datetime, @WayB_PickUpPerson varchar(200),
    @WayB_PickUpTel varchar(200), @WayB_ConsigneeCode varchar(200), @WayB_ConsigneeCompany varchar(200),
    @WayB_ConsigneePerson varchar(200), @WayB_ConsigneeTel varchar(200), @WayB_ConsigneeAddress varchar(200),
    @WayB_ConsigneeTime datetime, @WayB_GoodsName varchar(200), @WayB_TotalCout decimal(18,4),
    @WayB_TotalVol decimal(18,4), @WayB_TotalWeight decimal(18,4), @WayB_TotalPlt decimal(18,4),
    @WayB_TotalCarton decimal(18,4), @WayB_PickUp_Flag varchar(200), @WayB_PickUpTruck varchar(200),
    @WayB_Delivery_Flag varchar(200), @WayB_DeliverTruck varchar(200), @WayB_ReturnWayBill_Flag nvarchar(200),
    @WayB_ReturnWayBill_Week nvarchar(200), @WayB_ReturnWayBill_Way nvarchar(200),
    @WayB_Safety_Flag varchar(200), @WayB_Safety_Mode varchar(200), @WayB_Safety_Person varchar(200),
    @WayB_Safety_shengmingyCurrency varchar(200), @WayB_BalanceUnit varchar(200),
    @WayB_BalanceQty decimal(18,4), @WayB_Remk varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @WayB_Audit varchar(200), @WayB_AuditingMan varchar(200),
    @WayB_AuditingDate datetime, @WayB_DisAuthorizedBy varchar(200), @WayB_DisAuthorizeDate datetime,
    @WayB_PackUnit nvarchar(200), @Way_PickUp_Area nvarchar(200), @Way_PickUp_AreaCode nvarchar(200),
    @Way_PickUp_EndAreaCode nvarchar(200), @Way_PickUp_EndArea varchar(200), @Way_Delivery_Area nvarchar(200),
    @Way_Delivery_AreaCode nvarchar(200), @Way_Delivery_EndAreaCode varchar(200),
    @Way_Delivery_EndArea varchar(200), @WayB_ReturnWayBill_Charge decimal(18,4),
    @WayB_OilAddCharge_Flag nvarchar(200), @WayB_Sign_Flag nvarchar(200), @WayB_Sign_Datetime datetime,
    @WayB_Sign_Person nvarchar(200), @WayB_Sign_Recorder nvarchar(200), @WayB_Saler_Code nvarchar(200),
    @WayB_Saler_Name nvarchar(200), @WayB_Safety_shengming decimal(18,4), @WayB_ServerTime int,
    @WayB_InvoiceNumber varchar(200), @WayB_BalCompany_Code varchar(200), @WayB_AdditiveCharge decimal(18,4),
    @WayB_AdditiveChargeReason varchar(200), @WayB_Currency varchar(200), @WayB_TradeType varchar(200),
    @WayB_TradeCity varchar(200), @WayB_Rate decimal(18,4), @WayB_TotalMaterialWeight decimal(18,4),
    @WayB_PackList varchar(200), @WayB_RouteCity_Code varchar(200), @WayB_RouteCity_Name varchar(200),
    @WayB_OrgCountry varchar(200), @WayB_DestCountry varchar(200), @WayB_PickUpMinCharge decimal(18,4),
    @WayB_PickUpCharge decimal(18,4), @WayB_DeliveryMinCharge decimal(18,4),
    @WayB_DeliveryCharge decimal(18,4), @RP_OilAddPrice decimal(18,4), @WayB_Safety_MinCharge decimal(18,4),
    @WayB_Safety_Rate decimal(18,4), @WayB_Safety_Charge decimal(18,4), @Wayb_Bork_Flag varchar(200),
    @Wayb_Bork_Charge decimal(18,4), @Wayb_Bork_Reason nvarchar(200), @WayB_FirstTransCharge decimal(18,4),
    @WayB_FirstBalancePrice decimal(18,4), @WayB_SecondBalancePrice decimal(18,4),
    @WayB_SecondTransCharge decimal(18,4), @WayB_BalanceCharge decimal(18,4), @WayB_TotalCharge decimal(18,4),
    @WayB_TotalChargeRMB decimal(18,4), @WayB_OilAddCharge decimal(18,4), @WayB_Lowest decimal(18,4),
    @WayB_TotalNetWeight decimal(18,4), @WayB_TotalValue decimal(18,4), @WayB_ValueCurrency nvarchar(200),
    @WayB_SafttyAddFree decimal(18,4), @WayB_Check nvarchar(200), @WayB_Checkman nvarchar(200),
    @WayB_Checkdate datetime, @WayB_CustBill datetime, @WayB_CustBillNum int, @WayB_Type nvarchar(200),
    @WayB_BusinOrigCity_Code nvarchar(200), @WayB_BusinOrigCity_Name nvarchar(200),
    @WayB_BusinRouteCity_Code nvarchar(200), @WayB_BusinRouteCity_Name nvarchar(200),
    @WayB_BusinDestCity_Code nvarchar(200), @WayB_BusinDestCity_Name nvarchar(200)
AS
UPDATE T_CsPortGoodsWayBill SET
    WayB_BusinessType = @WayB_BusinessType, WayB_MailDate = @WayB_MailDate,
    WayB_PriceMode = @WayB_PriceMode, WayB_PriceType = @WayB_PriceType, WayB_PriceWay = @WayB_PriceWay,
    WayB_BalanceCustCode = @WayB_BalanceCustCode, WayB_BalanceCust = @WayB_BalanceCust,
    WayB_Settlement = @WayB_Settlement, WayB_Payment = @WayB_Payment,
    WayB_OrigCity_Code = @WayB_OrigCity_Code, WayB_OrigCity_Name = @WayB_OrigCity_Name,
    WayB_DestCity_Code = @WayB_DestCity_Code, WayB_DestCity_Name = @WayB_DestCity_Name,
    WayB_ShipperCode = @WayB_ShipperCode, WayB_ShipperCompany = @WayB_ShipperCompany,
    WayB_ShipperPerson = @WayB_ShipperPerson, WayB_ShipperTel = @WayB_ShipperTel,
    WayB_PickUpAddress = @WayB_PickUpAddress, WayB_PickUpTime = @WayB_PickUpTime,
    WayB_PickUpPerson = @WayB_PickUpPerson, WayB_PickUpTel = @WayB_PickUpTel,
    WayB_ConsigneeCode = @WayB_ConsigneeCode, WayB_ConsigneeCompany = @WayB_ConsigneeCompany,
    WayB_ConsigneePerson = @WayB_ConsigneePerson, WayB_ConsigneeTel = @WayB_ConsigneeTel,
    WayB_ConsigneeAddress = @WayB_ConsigneeAddress, WayB_ConsigneeTime = @WayB_ConsigneeTime,
    WayB_GoodsName = @WayB_GoodsName, WayB_TotalCout = @WayB_TotalCout, WayB_TotalVol = @WayB_TotalVol,
    WayB_TotalWeight = @WayB_TotalWeight, WayB_TotalPlt = @WayB_TotalPlt,
    WayB_TotalCarton = @WayB_TotalCarton, WayB_PickUp_Flag = @WayB_PickUp_Flag,
    WayB_PickUpTruck = @WayB_PickUpTruck, WayB_Delivery_Flag = @WayB_Delivery_Flag,
    WayB_DeliverTruck = @WayB_DeliverTruck, WayB_ReturnWayBill_Flag = @WayB_ReturnWayBill_Flag,
    WayB_ReturnWayBill_Week = @WayB_ReturnWayBill_Week, WayB_ReturnWayBill_Way = @WayB_ReturnWayBill_Way,
    WayB_Safety_Flag = @WayB_Safety_Flag, WayB_Safety_Mode = @WayB_Safety_Mode,
    WayB_Safety_Person = @WayB_Safety_Person,
    WayB_Safety_shengmingyCurrency = @WayB_Safety_shengmingyCurrency, WayB_BalanceUnit = @WayB_BalanceUnit,
    WayB_BalanceQty = @WayB_BalanceQty, WayB_Remk = @WayB_Remk,
    WayB_OptCompany_Code = @WayB_OptCompany_Code, WayB_OptCompany_Name = @WayB_OptCompany_Name,
    WayB_Audit = @WayB_Audit, WayB_AuditingMan = @WayB_AuditingMan, WayB_AuditingDate = @WayB_AuditingDate,
    WayB_DisAuthorizedBy = @WayB_DisAuthorizedBy, WayB_DisAuthorizeDate = @WayB_DisAuthorizeDate,
    WayB_PackUnit = @WayB_PackUnit, Way_PickUp_Area = @Way_PickUp_Area,
    Way_PickUp_AreaCode = @Way_PickUp_AreaCode, Way_PickUp_EndAreaCode = @Way_PickUp_EndAreaCode,
    Way_PickUp_EndArea = @Way_PickUp_EndArea, Way_Delivery_Area = @Way_Delivery_Area,
    Way_Delivery_AreaCode = @Way_Delivery_AreaCode, Way_Delivery_EndAreaCode = @Way_Delivery_EndAreaCode,
    Way_Delivery_EndArea = @Way_Delivery_EndArea, WayB_ReturnWayBill_Charge = @WayB_ReturnWayBill_Charge,
    WayB_OilAddCharge_Flag = @WayB_OilAddCharge_Flag, WayB_Sign_Flag = @WayB_Sign_Flag,
    WayB_Sign_Datetime = @WayB_Sign_Datetime, WayB_Sign_Person = @WayB_Sign_Person,
    WayB_Sign_Recorder = @WayB_Sign_Recorder, WayB_Saler_Code = @WayB_Saler_Code,
    WayB_Saler_Name = @WayB_Saler_Name, WayB_Safety_shengming = @WayB_Safety_shengming,
    WayB_ServerTime = @WayB_ServerTime, WayB_InvoiceNumber = @WayB_InvoiceNumber,
    WayB_BalCompany_Code = @WayB_BalCompany_Code, WayB_AdditiveCharge = @WayB_AdditiveCharge,
    WayB_AdditiveChargeReason = @WayB_AdditiveChargeReason, WayB_Currency = @WayB_Currency,
    WayB_TradeType = @WayB_TradeType, WayB_TradeCity = @WayB_TradeCity, WayB_Rate = @WayB_Rate,
    WayB_TotalMaterialWeight = @WayB_TotalMaterialWeight, WayB_PackList = @WayB_PackList,
    WayB_RouteCity_Code = @WayB_RouteCity_Code, WayB_RouteCity_Name = @WayB_RouteCity_Name,
    WayB_OrgCountry = @WayB_OrgCountry, WayB_DestCountry = @WayB_DestCountry,
    WayB_PickUpMinCharge = @WayB_PickUpMinCharge, WayB_PickUpCharge = @WayB_PickUpCharge,
    WayB_DeliveryMinCharge = @WayB_DeliveryMinCharge, WayB_DeliveryCharge = @WayB_DeliveryCharge,
    RP_OilAddPrice = @RP_OilAddPrice, WayB_Safety_MinCharge = @WayB_Safety_MinCharge,
    WayB_Safety_Rate = @WayB_Safety_Rate, WayB_Safety_Charge = @WayB_Safety_Charge,
    Wayb_Bork_Flag = @Wayb_Bork_Flag, Wayb_Bork_Charge = @Wayb_Bork_Charge,
    Wayb_Bork_Reason = @Wayb_Bork_Reason, WayB_FirstTransCharge = @WayB_FirstTransCharge,
    WayB_FirstBalancePrice = @WayB_FirstBalancePrice, WayB_SecondBalancePrice = @WayB_SecondBalancePrice,
    WayB_SecondTransCharge = @WayB_SecondTransCharge, WayB_BalanceCharge = @WayB_BalanceCharge,
    WayB_TotalCharge = @WayB_TotalCharge, WayB_TotalChargeRMB = @WayB_TotalChargeRMB,
    WayB_OilAddCharge = @WayB_OilAddCharge, WayB_Lowest = @WayB_Lowest,
    WayB_TotalNetWeight = @WayB_TotalNetWeight, WayB_TotalValue = @WayB_TotalValue,
    WayB_ValueCurrency = @WayB_ValueCurrency, WayB_SafttyAddFree = @WayB_SafttyAddFree,
    WayB_Check = @WayB_Check, WayB_Checkman = @WayB_Checkman, WayB_Checkdate = @WayB_Checkdate,
    WayB_CustBill = @WayB_CustBill, WayB_CustBillNum = @WayB_CustBillNum, WayB_Type = @WayB_Type,
    WayB_BusinOrigCity_Code = @WayB_BusinOrigCity_Code, WayB_BusinOrigCity_Name = @WayB_BusinOrigCity_Name,
    WayB_BusinRouteCity_Code = @WayB_BusinRouteCity_Code,
    WayB_BusinRouteCity_Name = @WayB_BusinRouteCity_Name,
    WayB_BusinDestCity_Code = @WayB_BusinDestCity_Code, WayB_BusinDestCity_Name = @WayB_BusinDestCity_Name
WHERE WayB_Code = @WayB_Code
GO
CREATE PROCEDURE P_CsPortGoodsWayBill_Delete
    @WayB_Code varchar(100)
AS
DELETE FROM T_CsPortGoodsWayBill WHERE WayB_Code = @WayB_Code
GO

-- Additive charge lines: Wayb_Seq numbers the lines of one waybill from 1.
CREATE PROCEDURE P_CsPortGoodsAdditiveCharge_ADD
    @WayB_Code varchar(200), @WayB_FreeCode varchar(200), @WayB_FreeName varchar(200),
    @WayB_FreeMoney decimal(18,4), @WayB_OptCompany_Code varchar(200), @Wayb_Remk nvarchar(200),
    @WayB_Currency nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime, @WayB_ActiveDate datetime,
    @wayB_ActionPoint varchar(200)
AS
DECLARE @Seq int
SELECT @Seq = ISNULL(MAX(Wayb_Seq), 0) + 1 FROM T_CsPortGoodsAdditiveCharge WHERE WayB_Code = @WayB_Code
INSERT INTO T_CsPortGoodsAdditiveCharge (
    WayB_Code, WayB_FreeCode, WayB_FreeName, WayB_FreeMoney, WayB_OptCompany_Code, Wayb_Remk, WayB_Currency,
    Recorder, RecordDate, WayB_ActiveDate, wayB_ActionPoint, Wayb_Seq)
VALUES (
    @WayB_Code, @WayB_FreeCode, @WayB_FreeName, @WayB_FreeMoney, @WayB_OptCompany_Code, @Wayb_Remk,
    @WayB_Currency, @Recorder, @RecordDate, @WayB_ActiveDate, @wayB_ActionPoint, @Seq)
GO
CREATE PROCEDURE P_CsPortGoodsAdditiveCharge_Update
    @WayB_Code varchar(200), @Wayb_Seq int, @WayB_FreeCode varchar(200), @WayB_FreeName varchar(200),
    @WayB_FreeMoney decimal(18,4), @WayB_OptCompany_Code varchar(200), @Wayb_Remk nvarchar(200),
    @WayB_Currency nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime, @WayB_ActiveDate datetime,
    @wayB_ActionPoint varchar(200)
AS
UPDATE T_CsPortGoodsAdditiveCharge SET
    WayB_FreeCode = @WayB_FreeCode, WayB_FreeName = @WayB_FreeName, WayB_FreeMoney = @WayB_FreeMoney,
    WayB_OptCompany_Code = @WayB_OptCompany_Code, Wayb_Remk = @Wayb_Remk, WayB_Currency = @WayB_Currency,
    Recorder = @Recorder, RecordDate = @RecordDate, WayB_ActiveDate = @WayB_ActiveDate,
    wayB_ActionPoint = @wayB_ActionPoint
WHERE WayB_Code = @WayB_Code AND Wayb_Seq = @Wayb_Seq
GO
CREATE PROCEDURE P_CsPortGoodsAdditiveCharge_Delete
    @WayB_Code varchar(200), @Wayb_Seq int
AS
DELETE FROM T_CsPortGoodsAdditiveCharge WHERE WayB_Code = @WayB_Code AND Wayb_Seq = @Wayb_Seq
GO

-- Value-added charges: WaybSeq is the table's identity, returned on insert.
CREATE PROCEDURE P_CsPortGoodsAddValueCharge_ADD_zentadex
    @WaybSeq int OUTPUT, @WayBMainCode varchar(200), @WayBCode varchar(200), @WayBOrder varchar(200),
    @FreeCode varchar(200), @FreeName varchar(200), @CostCode decimal(18,4), @CostName varchar(200),
    @ActiveDate datetime, @HappenPlaceName varchar(200), @beginCityCode varchar(200), @beginCity varchar(200),
    @StartAreaCode varchar(200), @StartPlaceName varchar(200), @endcityCode varchar(200),
    @endcity varchar(200), @EndAreaCode varchar(200), @EndPlaceName varchar(200), @Unit varchar(200),
    @FreePrice decimal(18,4), @Count decimal(18,4), @Days decimal(18,4), @FreeMoney decimal(18,4),
    @FreeCurrency varchar(200), @CostPrice decimal(18,4), @CostCurrency varchar(200), @PriceType varchar(200),
    @ItmDay varchar(200), @ItmBY varchar(200), @IsCost varchar(200), @BalanceCustCode varchar(200),
    @BalanceCustName varchar(200), @FreeRemk varchar(200), @CostRemk varchar(200), @Source varchar(200),
    @Recorder varchar(200), @RecordDate datetime, @Opt_Company_Code varchar(200), @BillCode varchar(200),
    @MinPrice decimal(18,4), @AddPrice decimal(18,4)
AS
INSERT INTO T_CsPortGoodsAddValueCharge (
    WayBMainCode, WayBCode, WayBOrder, FreeCode, FreeName, CostCode, CostName, ActiveDate, HappenPlaceName,
    beginCityCode, beginCity, StartAreaCode, StartPlaceName, endcityCode, endcity, EndAreaCode, EndPlaceName,
    Unit, FreePrice, Count, Days, FreeMoney, FreeCurrency, CostPrice, CostCurrency, PriceType, ItmDay, ItmBY,
    IsCost, BalanceCustCode, BalanceCustName, FreeRemk, CostRemk, Source, Recorder, RecordDate,
    Opt_Company_Code, BillCode, MinPrice, AddPrice)
VALUES (
    @WayBMainCode, @WayBCode, @WayBOrder, @FreeCode, @FreeName, @CostCode, @CostName, @ActiveDate,
    @HappenPlaceName, @beginCityCode, @beginCity, @StartAreaCode, @StartPlaceName, @endcityCode, @endcity,
    @EndAreaCode, @EndPlaceName, @Unit, @FreePrice, @Count, @Days, @FreeMoney, @FreeCurrency, @CostPrice,
    @CostCurrency, @PriceType, @ItmDay, @ItmBY, @IsCost, @BalanceCustCode, @BalanceCustName, @FreeRemk,
    @CostRemk, @Source, @Recorder, @RecordDate, @Opt_Company_Code, @BillCode, @MinPrice, @AddPrice)
SET @WaybSeq = SCOPE_IDENTITY()
GO
CREATE PROCEDURE P_CsPortGoodsAddValueCharge_Update
    @WayBMainCode varchar(200), @WaybSeq int, @WayBCode varchar(200), @WayBOrder varchar(200),
    @FreeCode varchar(200), @FreeName varchar(200), @CostCode decimal(18,4), @CostName varchar(200),
    @ActiveDate datetime, @HappenPlaceName varchar(200), @beginCityCode varchar(200), @beginCity varchar(200),
    @StartAreaCode varchar(200), @StartPlaceName varchar(200), @endcityCode varchar(200),
    @endcity varchar(200), @EndAreaCode varchar(200), @EndPlaceName varchar(200), @Unit varchar(200),
    @FreePrice decimal(18,4), @Count decimal(18,4), @Days decimal(18,4), @FreeMoney decimal(18,4),
    @FreeCurrency varchar(200), @CostPrice decimal(18,4), @CostCurrency varchar(200), @PriceType varchar(200),
    @ItmDay varchar(200), @ItmBY varchar(200), @IsCost varchar(200), @BalanceCustCode varchar(200),
    @BalanceCustName varchar(200), @FreeRemk varchar(200), @CostRemk varchar(200), @Source varchar(200),
    @Recorder varchar(200), @RecordDate datetime, @Opt_Company_Code varchar(200), @BillCode varchar(200),
    @MinPrice decimal(18,4), @AddPrice decimal(18,4)
AS
UPDATE T_CsPortGoodsAddValueCharge SET
    WayBMainCode = @WayBMainCode, WayBCode = @WayBCode, WayBOrder = @WayBOrder, FreeCode = @FreeCode,
    FreeName = @FreeName, CostCode = @CostCode, CostName = @CostName, ActiveDate = @ActiveDate,
    HappenPlaceName = @HappenPlaceName, beginCityCode = @beginCityCode, beginCity = @beginCity,
    StartAreaCode = @StartAreaCode, StartPlaceName = @StartPlaceName, endcityCode = @endcityCode,
    endcity = @endcity, EndAreaCode = @EndAreaCode, EndPlaceName = @EndPlaceName, Unit = @Unit,
    FreePrice = @FreePrice, Count = @Count, Days = @Days, FreeMoney = @FreeMoney,
    FreeCurrency = @FreeCurrency, CostPrice = @CostPrice, CostCurrency = @CostCurrency,
    PriceType = @PriceType, ItmDay = @ItmDay, ItmBY = @ItmBY, IsCost = @IsCost,
    BalanceCustCode = @BalanceCustCode, BalanceCustName = @BalanceCustName, FreeRemk = @FreeRemk,
    CostRemk = @CostRemk, Source = @Source, Recorder = @Recorder, RecordDate = @RecordDate,
    Opt_Company_Code = @Opt_Company_Code, BillCode = @BillCode, MinPrice = @MinPrice, AddPrice = @AddPrice
WHERE WaybSeq = @WaybSeq
GO
CREATE PROCEDURE P_CsPortGoodsAddValueCharge_Delete
    @WaybSeq int
AS
DELETE FROM T_CsPortGoodsAddValueCharge WHERE WaybSeq = @WaybSeq
GO

-- Waybill sub-orders: Rowid is the table's identity.
CREATE PROCEDURE P_CsPortGoodWayBillSubOrder_ADD
    @Rowid decimal(18,0), @WayB_Code varchar(200), @WayB_SubCode varchar(200), @WayB_ChildCode int
AS
INSERT INTO T_CsPortGoodWayBillSubOrder (
    WayB_Code, WayB_SubCode, WayB_ChildCode)
VALUES (
    @WayB_Code, @WayB_SubCode, @WayB_ChildCode)
GO
CREATE PROCEDURE P_CsPortGoodWayBillSubOrder_Update
    @Rowid decimal(18,0), @WayB_Code varchar(200), @WayB_SubCode varchar(200), @WayB_ChildCode int
AS
UPDATE T_CsPortGoodWayBillSubOrder SET
    WayB_Code = @WayB_Code, WayB_SubCode = @WayB_SubCode, WayB_ChildCode = @WayB_ChildCode
WHERE Rowid = @Rowid
GO
CREATE PROCEDURE P_CsPortGoodWayBillSubOrder_Delete
    @Rowid decimal(18,0)
AS
DELETE FROM T_CsPortGoodWayBillSubOrder WHERE Rowid = @Rowid
GO

-- Waybill on the new schema; P_WayBill_ADD numbers it WB + six digits (DocType WB).
CREATE PROCEDURE P_WayBill_ADD
    @WayB_Code varchar(20) OUTPUT, @WayB_CustBill varchar(200), @WayB_CustBillNum int,
    @WayB_MailDate datetime, @WayB_TradeType varchar(200), @WayB_TradeCity varchar(200),
    @WayB_BalanceCustCode varchar(200), @WayB_BalanceCust varchar(200), @WayB_Payment varchar(200),
    @WayB_ServerTime int, @WayB_BusinOrigCity_Code varchar(200), @WayB_BusinOrigCity_Name varchar(200),
    @WayB_BusinRouteCity_Code varchar(200), @WayB_BusinRouteCity_Name varchar(200),
    @WayB_BusinDestCity_Code varchar(200), @WayB_BusinDestCity_Name varchar(200),
    @WayB_ShipperCode varchar(200), @WayB_ShipperCompany varchar(200), @WayB_ShipperPerson varchar(200),
    @WayB_ShipperTel varchar(200), @WayB_PickUpAddress varchar(200), @WayB_PickUpTime datetime,
    @WayB_PickUpPerson varchar(200), @WayB_PickUpTel varchar(200), @WayB_ConsigneeCode varchar(200),
    @WayB_ConsigneeCompany varchar(200), @WayB_ConsigneePerson varchar(200), @WayB_ConsigneeTel varchar(200),
    @WayB_ConsigneeAddress varchar(200), @WayB_ConsigneeTime datetime, @WayB_GoodsName varchar(200),
    @WayB_TotalPlt decimal(18,4), @WayB_TotalCarton decimal(18,4), @WayB_TotalCout decimal(18,4),
    @WayB_PackUnit varchar(200), @WayB_TotalVol decimal(18,4), @WayB_PackList varchar(200),
    @WayB_TotalWeight decimal(18,4), @WayB_TotalNetWeight decimal(18,4),
    @WayB_TotalMaterialWeight decimal(18,4), @WayB_TotalValue decimal(18,4), @WayB_ValueCurrency varchar(200),
    @WayB_Remk varchar(200), @WayB_BalCompany_Code varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @WayB_Audit varchar(200), @WayB_AuditingMan varchar(200),
    @WayB_AuditingDate datetime, @Wayb_Saler_Code varchar(200), @Wayb_Saler_Name varchar(200),
    @Wayb_Type varchar(200)
AS
DECLARE @n int
EXEC p_getSysDocNO @DocType = 'WB', @numMaxNO = @n OUTPUT
SET @WayB_Code = 'WB' + RIGHT('000000' + CAST(@n AS varchar(10)), 6)
INSERT INTO T_WayBill (
    WayB_Code, WayB_CustBill, WayB_CustBillNum, WayB_MailDate, WayB_TradeType, WayB_TradeCity,
    WayB_BalanceCustCode, WayB_BalanceCust, WayB_Payment, WayB_ServerTime, WayB_BusinOrigCity_Code,
    WayB_BusinOrigCity_Name, WayB_BusinRouteCity_Code, WayB_BusinRouteCity_Name, WayB_BusinDestCity_Code,
    WayB_BusinDestCity_Name, WayB_ShipperCode, WayB_ShipperCompany, WayB_ShipperPerson, WayB_ShipperTel,
    WayB_PickUpAddress, WayB_PickUpTime, WayB_PickUpPerson, WayB_PickUpTel, WayB_ConsigneeCode,
    WayB_ConsigneeCompany, WayB_ConsigneePerson, WayB_ConsigneeTel, WayB_ConsigneeAddress, WayB_ConsigneeTime,
    WayB_GoodsName, WayB_TotalPlt, WayB_TotalCarton, WayB_TotalCout, WayB_PackUnit, WayB_TotalVol,
    WayB_PackList, WayB_TotalWeight, WayB_TotalNetWeight, WayB_TotalMaterialWeight, WayB_TotalValue,
    WayB_ValueCurrency, WayB_Remk, WayB_BalCompany_Code, WayB_OptCompany_Code, WayB_OptCompany_Name,
    WayB_Audit, WayB_AuditingMan, WayB_AuditingDate, Wayb_Saler_Code, Wayb_Saler_Name, Wayb_Type)
VALUES (
    @WayB_Code, @WayB_CustBill, @WayB_CustBillNum, @WayB_MailDate, @WayB_TradeType, @WayB_TradeCity,
    @WayB_BalanceCustCode, @WayB_BalanceCust, @WayB_Payment, @WayB_ServerTime, @WayB_BusinOrigCity_Code,
    @WayB_BusinOrigCity_Name, @WayB_BusinRouteCity_Code, @WayB_BusinRouteCity_Name, @WayB_BusinDestCity_Code,
    @WayB_BusinDestCity_Name, @WayB_ShipperCode, @WayB_ShipperCompany, @WayB_ShipperPerson, @WayB_ShipperTel,
    @WayB_PickUpAddress, @WayB_PickUpTime, @WayB_PickUpPerson, @WayB_PickUpTel, @WayB_ConsigneeCode,
    @WayB_ConsigneeCompany, @WayB_ConsigneePerson, @WayB_ConsigneeTel, @WayB_ConsigneeAddress,
    @WayB_ConsigneeTime, @WayB_GoodsName, @WayB_TotalPlt, @WayB_TotalCarton, @WayB_TotalCout, @WayB_PackUnit,
    @WayB_TotalVol, @WayB_PackList, @WayB_TotalWeight, @WayB_TotalNetWeight, @WayB_TotalMaterialWeight,
    @WayB_TotalValue, @WayB_ValueCurrency, @WayB_Remk, @WayB_BalCompany_Code, @WayB_OptCompany_Code,
    @WayB_OptCompany_Name, @WayB_Audit, @WayB_AuditingMan, @WayB_AuditingDate, @Wayb_Saler_Code,
    @Wayb_Saler_Name, @Wayb_Type)
GO
CREATE PROCEDURE P_WayBill_Update
    @WayB_Code varchar(20), @WayB_CustBill varchar(200), @WayB_CustBillNum int,
    @WayB_MailDate datetime, @WayB_TradeType varchar(200), @WayB_TradeCity varchar(200),
    @WayB_BalanceCustCode varchar(200), @WayB_BalanceCust varchar(200), @WayB_Payment varchar(200),
    @WayB_ServerTime int, @WayB_BusinOrigCity_Code varchar(200), @WayB_BusinOrigCity_Name varchar(200),
    @WayB_BusinRouteCity_Code varchar(200), @WayB_BusinRouteCity_Name varchar(200),
    @WayB_BusinDestCity_Code varchar(200), @WayB_BusinDestCity_Name varchar(200),
    @WayB_ShipperCode varchar(200), @WayB_ShipperCompany varchar(200), @WayB_ShipperPerson varchar(200),
    @WayB_ShipperTel varchar(200), @WayB_PickUpAddress varchar(200), @WayB_PickUpTime datetime,
    @WayB_PickUpPerson varchar(200), @WayB_PickUpTel varchar(200), @WayB_ConsigneeCode varchar(200),
    @WayB_ConsigneeCompany varchar(200), @WayB_ConsigneePerson varchar(200), @WayB_ConsigneeTel varchar(200),
    @WayB_ConsigneeAddress varchar(200), @WayB_ConsigneeTime datetime, @WayB_GoodsName varchar(200),
    @WayB_TotalPlt decimal(18,4), @WayB_TotalCarton decimal(18,4), @WayB_TotalCout decimal(18,4),
    @WayB_PackUnit varchar(200), @WayB_TotalVol decimal(18,4), @WayB_PackList varchar(200),
    @WayB_TotalWeight decimal(18,4), @WayB_TotalNetWeight decimal(18,4),
    @WayB_TotalMaterialWeight decimal(18,4), @WayB_TotalValue decimal(18,4), @WayB_ValueCurrency varchar(200),
    @WayB_Remk varchar(200), @WayB_BalCompany_Code varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @WayB_Audit varchar(200), @WayB_AuditingMan varchar(200),
    @WayB_AuditingDate datetime, @Wayb_Saler_Code varchar(200), @Wayb_Saler_Name varchar(200),
    @Wayb_Type varchar(200)
AS
UPDATE T_WayBill SET
    WayB_CustBill = @WayB_CustBill, WayB_CustBillNum = @WayB_CustBillNum, WayB_MailDate = @WayB_MailDate,
    WayB_TradeType = @WayB_TradeType, WayB_TradeCity = @WayB_TradeCity,
    WayB_BalanceCustCode = @WayB_BalanceCustCode, WayB_BalanceCust = @WayB_BalanceCust,
    WayB_Payment = @WayB_Payment, WayB_ServerTime = @WayB_ServerTime,
    WayB_BusinOrigCity_Code = @WayB_BusinOrigCity_Code, WayB_BusinOrigCity_Name = @WayB_BusinOrigCity_Name,
    WayB_BusinRouteCity_Code = @WayB_BusinRouteCity_Code,
    WayB_BusinRouteCity_Name = @WayB_BusinRouteCity_Name,
    WayB_BusinDestCity_Code = @WayB_BusinDestCity_Code, WayB_BusinDestCity_Name = @WayB_BusinDestCity_Name,
    WayB_ShipperCode = @WayB_ShipperCode, WayB_ShipperCompany = @WayB_ShipperCompany,
    WayB_ShipperPerson = @WayB_ShipperPerson, WayB_ShipperTel = @WayB_ShipperTel,
    WayB_PickUpAddress = @WayB_PickUpAddress, WayB_PickUpTime = @WayB_PickUpTime,
    WayB_PickUpPerson = @WayB_PickUpPerson, WayB_PickUpTel = @WayB_PickUpTel,
    WayB_ConsigneeCode = @WayB_ConsigneeCode, WayB_ConsigneeCompany = @WayB_ConsigneeCompany,
    WayB_ConsigneePerson = @WayB_ConsigneePerson, WayB_ConsigneeTel = @WayB_ConsigneeTel,
    WayB_ConsigneeAddress = @WayB_ConsigneeAddress, WayB_ConsigneeTime = @WayB_ConsigneeTime,
    WayB_GoodsName = @WayB_GoodsName, WayB_TotalPlt = @WayB_TotalPlt, WayB_TotalCarton = @WayB_TotalCarton,
    WayB_TotalCout = @WayB_TotalCout, WayB_PackUnit = @WayB_PackUnit, WayB_TotalVol = @WayB_TotalVol,
    WayB_PackList = @WayB_PackList, WayB_TotalWeight = @WayB_TotalWeight,
    WayB_TotalNetWeight = @WayB_TotalNetWeight, WayB_TotalMaterialWeight = @WayB_TotalMaterialWeight,
    WayB_TotalValue = @WayB_TotalValue, WayB_ValueCurrency = @WayB_ValueCurrency, WayB_Remk = @WayB_Remk,
    WayB_BalCompany_Code = @WayB_BalCompany_Code, WayB_OptCompany_Code = @WayB_OptCompany_Code,
    WayB_OptCompany_Name = @WayB_OptCompany_Name, WayB_Audit = @WayB_Audit,
    WayB_AuditingMan = @WayB_AuditingMan, WayB_AuditingDate = @WayB_AuditingDate,
    Wayb_Saler_Code = @Wayb_Saler_Code, Wayb_Saler_Name = @Wayb_Saler_Name, Wayb_Type = @Wayb_Type
WHERE WayB_Code = @WayB_Code
GO
CREATE PROCEDURE P_WayBill_Delete
    @WayB_Code varchar(20)
AS
DELETE FROM T_WayBill WHERE WayB_Code = @WayB_Code
GO

-- Common-goods waybill (CG + six digits, DocType CG), its sub-waybill commands and charges.
CREATE PROCEDURE P_ComGoodsWayBill_ADD
    @WayB_Code varchar(100) OUTPUT, @WayB_MailDate datetime, @WayB_PriceMode nvarchar(200),
    @WayB_PriceType nvarchar(200), @WayB_BalanceCustCode nvarchar(200), @WayB_BalanceCust varchar(200),
    @WayB_Settlement varchar(200), @WayB_Payment varchar(200), @WayB_OrigCity_Code varchar(200),
    @WayB_OrigCity_Name varchar(200), @WayB_DestCity_Code varchar(200), @WayB_DestCity_Name varchar(200),
    @WayB_ShipperCode varchar(200), @WayB_ShipperCompany varchar(200), @WayB_ShipperPerson varchar(200),
    @WayB_ShipperTel varchar(200), @WayB_PickUpAddress varchar(200), @WayB_PickUpTime datetime,
    @WayB_PickUpPerson varchar(200), @WayB_PickUpTel varchar(200), @WayB_ConsigneeCode varchar(200),
    @WayB_ConsigneeCompany varchar(200), @WayB_ConsigneePerson varchar(200), @WayB_ConsigneeTel varchar(200),
    @WayB_ConsigneeAddress varchar(200), @WayB_ConsigneeTime datetime, @WayB_GoodsName varchar(200),
    @WayB_TotalCout decimal(18,4), @WayB_TotalVol decimal(18,4), @WayB_TotalWeight decimal(18,4),
    @WayB_TotalPlt decimal(18,4), @WayB_TotalCarton decimal(18,4), @WayB_PickUp_Flag varchar(200),
    @WayB_PickUpTruck varchar(200), @WayB_PickUpMinCharge decimal(18,4), @WayB_PickUpCharge decimal(18,4),
    @WayB_Delivery_Flag varchar(200), @WayB_DeliverTruck varchar(200), @WayB_DeliveryMinCharge decimal(18,4),
    @WayB_DeliveryCharge decimal(18,4), @WayB_OilAddCharge decimal(18,4),
    @WayB_ReturnWayBill_Flag decimal(18,4), @WayB_ReturnWayBill_Week varchar(200),
    @WayB_ReturnWayBill_Way varchar(200), @WayB_Safety_Flag varchar(200), @WayB_Safety_Mode varchar(200),
    @WayB_Safety_MinCharge decimal(18,4), @WayB_Safety_Ratge decimal(18,4), @WayB_Safety_Charge decimal(18,4),
    @WayB_Safety_Person varchar(200), @WayB_BalanceUnit varchar(200), @WayB_StandardPrice decimal(18,4),
    @WayB_BalancePrice decimal(18,4), @WayB_Discount decimal(18,4), @WayB_BalanceQty decimal(18,4),
    @WayB_Lowest decimal(18,4), @WayB_StandarCharge decimal(18,4), @WayB_BalanceCharge decimal(18,4),
    @WayB_TotalCharge decimal(18,4), @WayB_Remk varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @WayB_Audit varchar(200), @WayB_AuditingMan varchar(200),
    @WayB_AuditingDate datetime, @WayB_DisAuthorizedBy varchar(200), @WayB_DisAuthorizeDate datetime,
    @WayB_PackUnit nvarchar(200), @Way_PickUp_Area nvarchar(200), @Way_Delivery_Area nvarchar(200),
    @WayB_ReturnWayBill_Charge decimal(18,4), @WayB_OilAddCharge_Flag decimal(18,4),
    @WayB_Sign_Flag nvarchar(200), @WayB_Sign_Datetime datetime, @WayB_Sign_Person nvarchar(200),
    @WayB_Saler_Code nvarchar(200), @WayB_Saler_Name nvarchar(200), @Way_PickUp_AreaCode nvarchar(200),
    @Way_Delivery_AreaCode nvarchar(200), @WayB_Sign_Recorder nvarchar(200),
    @WayB_Safety_shengming decimal(18,4), @WayB_ServerTime int, @Way_PickUp_EndAreaCode nvarchar(200),
    @Way_PickUp_EndArea nvarchar(200), @Way_Delivery_EndAreaCode nvarchar(200),
    @Way_Delivery_EndArea nvarchar(200), @WayB_OilAddPrice decimal(18,4), @WayB_InvoiceNumber nvarchar(200),
    @WayB_BalCompany_Code nvarchar(200), @WayB_AdditiveCharge decimal(18,4),
    @WayB_AdditiveChargeReason nvarchar(200), @WayB_Currency nvarchar(200), @WayB_Rate decimal(18,4),
    @WayB_TotalChargeRMB decimal(18,4), @WayB_PackList nvarchar(200), @WayB_SafttyAddFree decimal(18,4),
    @WayB_TotalValue decimal(18,4), @WayB_ValueCurrency nvarchar(200), @WayB_Check nvarchar(200),
    @WayB_Checkman nvarchar(200), @WayB_Checkdate datetime, @WayB_PriceWay nvarchar(200)
AS
DECLARE @n int
EXEC p_getSysDocNO @DocType = 'CG', @numMaxNO = @n OUTPUT
SET @WayB_Code = 'CG' + RIGHT('000000' + CAST(@n AS varchar(10)), 6)
INSERT INTO T_ComGoodsWayBill (
    WayB_Code, WayB_MailDate, WayB_PriceMode, WayB_PriceType, WayB_BalanceCustCode, WayB_BalanceCust,
    WayB_Settlement, WayB_Payment, WayB_OrigCity_Code, WayB_OrigCity_Name, WayB_DestCity_Code,
    WayB_DestCity_Name, WayB_ShipperCode, WayB_ShipperCompany, WayB_ShipperPerson, WayB_ShipperTel,
    WayB_PickUpAddress, WayB_PickUpTime, WayB_PickUpPerson, WayB_PickUpTel, WayB_ConsigneeCode,
    WayB_ConsigneeCompany, WayB_ConsigneePerson, WayB_ConsigneeTel, WayB_ConsigneeAddress, WayB_ConsigneeTime,
    WayB_GoodsName, WayB_TotalCout, WayB_TotalVol, WayB_TotalWeight, WayB_TotalPlt, WayB_TotalCarton,
    WayB_PickUp_Flag, WayB_PickUpTruck, WayB_PickUpMinCharge, WayB_PickUpCharge, WayB_Delivery_Flag,
    WayB_DeliverTruck, WayB_DeliveryMinCharge, WayB_DeliveryCharge, WayB_OilAddCharge,
    WayB_ReturnWayBill_Flag, WayB_ReturnWayBill_Week, WayB_ReturnWayBill_Way, WayB_Safety_Flag,
    WayB_Safety_Mode, WayB_Safety_MinCharge, WayB_Safety_Ratge, WayB_Safety_Charge, WayB_Safety_Person,
    WayB_BalanceUnit, WayB_StandardPrice, WayB_BalancePrice, WayB_Discount, WayB_BalanceQty, WayB_Lowest,
    WayB_StandarCharge, WayB_BalanceCharge, WayB_TotalCharge, WayB_Remk, WayB_OptCompany_Code,
    WayB_OptCompany_Name, WayB_Audit, WayB_AuditingMan, WayB_AuditingDate, WayB_DisAuthorizedBy,
    WayB_DisAuthorizeDate, WayB_PackUnit, Way_PickUp_Area, Way_Delivery_Area, WayB_ReturnWayBill_Charge,
    WayB_OilAddCharge_Flag, WayB_Sign_Flag, WayB_Sign_Datetime, WayB_Sign_Person, WayB_Saler_Code,
    WayB_Saler_Name, Way_PickUp_AreaCode, Way_Delivery_AreaCode, WayB_Sign_Recorder, WayB_Safety_shengming,
    WayB_ServerTime, Way_PickUp_EndAreaCode, Way_PickUp_EndArea, Way_Delivery_EndAreaCode,
    Way_Delivery_EndArea, WayB_OilAddPrice, WayB_InvoiceNumber, WayB_BalCompany_Code, WayB_AdditiveCharge,
    WayB_AdditiveChargeReason, WayB_Currency, WayB_Rate, WayB_TotalChargeRMB, WayB_PackList,
    WayB_SafttyAddFree, WayB_TotalValue, WayB_ValueCurrency, WayB_Check, WayB_Checkman, WayB_Checkdate,
    WayB_PriceWay)
VALUES (
    @WayB_Code, @WayB_MailDate, @WayB_PriceMode, @WayB_PriceType, @WayB_BalanceCustCode, @WayB_BalanceCust,
    @WayB_Settlement, @WayB_Payment, @WayB_OrigCity_Code, @WayB_OrigCity_Name, @WayB_DestCity_Code,
    @WayB_DestCity_Name, @WayB_ShipperCode, @WayB_ShipperCompany, @WayB_ShipperPerson, @WayB_ShipperTel,
    @WayB_PickUpAddress, @WayB_PickUpTime, @WayB_PickUpPerson, @WayB_PickUpTel, @WayB_ConsigneeCode,
    @WayB_ConsigneeCompany, @WayB_ConsigneePerson, @WayB_ConsigneeTel, @WayB_ConsigneeAddress,
    @WayB_ConsigneeTime, @WayB_GoodsName, @WayB_TotalCout, @WayB_TotalVol, @WayB_TotalWeight, @WayB_TotalPlt,
    @WayB_TotalCarton, @WayB_PickUp_Flag, @WayB_PickUpTruck, @WayB_PickUpMinCharge, @WayB_PickUpCharge,
    @WayB_Delivery_Flag, @WayB_DeliverTruck, @WayB_DeliveryMinCharge, @WayB_DeliveryCharge,
    @WayB_OilAddCharge, @WayB_ReturnWayBill_Flag, @WayB_ReturnWayBill_Week, @WayB_ReturnWayBill_Way,
    @WayB_Safety_Flag, @WayB_Safety_Mode, @WayB_Safety_MinCharge, @WayB_Safety_Ratge, @WayB_Safety_Charge,
    @WayB_Safety_Person, @WayB_BalanceUnit, @WayB_StandardPrice, @WayB_BalancePrice, @WayB_Discount,
    @WayB_BalanceQty, @WayB_Lowest, @WayB_StandarCharge, @WayB_BalanceCharge, @WayB_TotalCharge, @WayB_Remk,
    @WayB_OptCompany_Code, @WayB_OptCompany_Name, @WayB_Audit, @WayB_AuditingMan, @WayB_AuditingDate,
    @WayB_DisAuthorizedBy, @WayB_DisAuthorizeDate, @WayB_PackUnit, @Way_PickUp_Area, @Way_Delivery_Area,
    @WayB_ReturnWayBill_Charge, @WayB_OilAddCharge_Flag, @WayB_Sign_Flag, @WayB_Sign_Datetime,
    @WayB_Sign_Person, @WayB_Saler_Code, @WayB_Saler_Name, @Way_PickUp_AreaCode, @Way_Delivery_AreaCode,
    @WayB_Sign_Recorder, @WayB_Safety_shengming, @WayB_ServerTime, @Way_PickUp_EndAreaCode,
    @Way_PickUp_EndArea, @Way_Delivery_EndAreaCode, @Way_Delivery_EndArea, @WayB_OilAddPrice,
    @WayB_InvoiceNumber, @WayB_BalCompany_Code, @WayB_AdditiveCharge, @WayB_AdditiveChargeReason,
    @WayB_Currency, @WayB_Rate, @WayB_TotalChargeRMB, @WayB_PackList, @WayB_SafttyAddFree, @WayB_TotalValue,
    @WayB_ValueCurrency, @WayB_Check, @WayB_Checkman, @WayB_Checkdate, @WayB_PriceWay)
GO
CREATE PROCEDURE P_ComGoodsWayBill_Update
    @WayB_Code varchar(100), @WayB_MailDate datetime, @WayB_PriceMode nvarchar(200),
    @WayB_PriceType nvarchar(200), @WayB_BalanceCustCode nvarchar(200), @WayB_BalanceCust varchar(200),
    @WayB_Settlement varchar(200), @WayB_Payment varchar(200), @WayB_OrigCity_Code varchar(200),
    @WayB_OrigCity_Name varchar(200), @WayB_DestCity_Code varchar(200), @WayB_DestCity_Name varchar(200),
    @WayB_ShipperCode varchar(200), @WayB_ShipperCompany varchar(200), @WayB_ShipperPerson varchar(200),
    @WayB_ShipperTel varchar(200), @WayB_PickUpAddress varchar(200), @WayB_PickUpTime datetime,
    @WayB_PickUpPerson varchar(200), @WayB_PickUpTel varchar(200), @WayB_ConsigneeCode varchar(200),
    @WayB_ConsigneeCompany varchar(200), @WayB_ConsigneePerson varchar(200), @WayB_ConsigneeTel varchar(200),
    @WayB_ConsigneeAddress varchar(200), @WayB_ConsigneeTime datetime, @WayB_GoodsName varchar(200),
    @WayB_TotalCout decimal(18,4), @WayB_TotalVol decimal(18,4), @WayB_TotalWeight decimal(18,4),
    @WayB_TotalPlt decimal(18,4), @WayB_TotalCarton decimal(18,4), @WayB_PickUp_Flag varchar(200),
    @WayB_PickUpTruck varchar(200), @WayB_PickUpMinCharge decimal(18,4), @WayB_PickUpCharge decimal(18,4),
    @WayB_Delivery_Flag varchar(200), @WayB_DeliverTruck varchar(200), @WayB_DeliveryMinCharge decimal(18,4),
    @WayB_DeliveryCharge decimal(18,4), @WayB_OilAddCharge decimal(18,4),
    @WayB_ReturnWayBill_Flag decimal(18,4), @WayB_ReturnWayBill_Week varchar(200),
    @WayB_ReturnWayBill_Way varchar(200), @WayB_Safety_Flag varchar(200), @WayB_Safety_Mode varchar(200),
    @WayB_Safety_MinCharge decimal(18,4), @WayB_Safety_Ratge decimal(18,4), @WayB_Safety_Charge decimal(18,4),
    @WayB_Safety_Person varchar(200), @WayB_BalanceUnit varchar(200), @WayB_StandardPrice decimal(18,4),
    @WayB_BalancePrice decimal(18,4), @WayB_Discount decimal(18,4), @WayB_BalanceQty decimal(18,4),
    @WayB_Lowest decimal(18,4), @WayB_StandarCharge decimal(18,4), @WayB_BalanceCharge decimal(18,4),
    @WayB_TotalCharge decimal(18,4), @WayB_Remk varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @WayB_Audit varchar(200), @WayB_AuditingMan varchar(200),
    @WayB_AuditingDate datetime, @WayB_DisAuthorizedBy varchar(200), @WayB_DisAuthorizeDate datetime,
    @WayB_PackUnit nvarchar(200), @Way_PickUp_Area nvarchar(200), @Way_Delivery_Area nvarchar(200),
    @WayB_ReturnWayBill_Charge decimal(18,4), @WayB_OilAddCharge_Flag decimal(18,4),
    @WayB_Sign_Flag nvarchar(200), @WayB_Sign_Datetime datetime, @WayB_Sign_Person nvarchar(200),
    @WayB_Saler_Code nvarchar(200), @WayB_Saler_Name nvarchar(200), @Way_PickUp_AreaCode nvarchar(200),
    @Way_Delivery_AreaCode nvarchar(200), @WayB_Sign_Recorder nvarchar(200),
    @WayB_Safety_shengming decimal(18,4), @WayB_ServerTime int, @Way_PickUp_EndAreaCode nvarchar(200),
    @Way_PickUp_EndArea nvarchar(200), @Way_Delivery_EndAreaCode nvarchar(200),
    @Way_Delivery_EndArea nvarchar(200), @WayB_OilAddPrice decimal(18,4), @WayB_InvoiceNumber nvarchar(200),
    @WayB_BalCompany_Code nvarchar(200), @WayB_AdditiveCharge decimal(18,4),
    @WayB_AdditiveChargeReason nvarchar(200), @WayB_Currency nvarchar(200), @WayB_Rate decimal(18,4),
    @WayB_TotalChargeRMB decimal(18,4), @WayB_PackList nvarchar(200), @WayB_SafttyAddFree decimal(18,4),
    @WayB_TotalValue decimal(18,4), @WayB_ValueCurrency nvarchar(200), @WayB_Check nvarchar(200),
    @WayB_Checkman nvarchar(200), @WayB_Checkdate datetime, @WayB_PriceWay nvarchar(200)
AS
UPDATE T_ComGoodsWayBill SET
    WayB_MailDate = @WayB_MailDate, WayB_PriceMode = @WayB_PriceMode, WayB_PriceType = @WayB_PriceType,
    WayB_BalanceCustCode = @WayB_BalanceCustCode, WayB_BalanceCust = @WayB_BalanceCust,
    WayB_Settlement = @WayB_Settlement, WayB_Payment = @WayB_Payment,
    WayB_OrigCity_Code = @WayB_OrigCity_Code, WayB_OrigCity_Name = @WayB_OrigCity_Name,
    WayB_DestCity_Code = @WayB_DestCity_Code, WayB_DestCity_Name = @WayB_DestCity_Name,
    WayB_ShipperCode = @WayB_ShipperCode, WayB_ShipperCompany = @WayB_ShipperCompany,
    WayB_ShipperPerson = @WayB_ShipperPerson, WayB_ShipperTel = @WayB_ShipperTel,
    WayB_PickUpAddress = @WayB_PickUpAddress, WayB_PickUpTime = @WayB_PickUpTime,
    WayB_PickUpPerson = @WayB_PickUpPerson, WayB_PickUpTel = @WayB_PickUpTel,
    WayB_ConsigneeCode = @WayB_ConsigneeCode, WayB_ConsigneeCompany = @WayB_ConsigneeCompany,
    WayB_ConsigneePerson = @WayB_ConsigneePerson, WayB_ConsigneeTel = @WayB_ConsigneeTel,
    WayB_ConsigneeAddress = @WayB_ConsigneeAddress, WayB_ConsigneeTime = @WayB_ConsigneeTime,
    WayB_GoodsName = @WayB_GoodsName, WayB_TotalCout = @WayB_TotalCout, WayB_TotalVol = @WayB_TotalVol,
    WayB_TotalWeight = @WayB_TotalWeight, WayB_TotalPlt = @WayB_TotalPlt,
    WayB_TotalCarton = @WayB_TotalCarton, WayB_PickUp_Flag = @WayB_PickUp_Flag,
    WayB_PickUpTruck = @WayB_PickUpTruck, WayB_PickUpMinCharge = @WayB_PickUpMinCharge,
    WayB_PickUpCharge = @WayB_PickUpCharge, WayB_Delivery_Flag = @WayB_Delivery_Flag,
    WayB_DeliverTruck = @WayB_DeliverTruck, WayB_DeliveryMinCharge = @WayB_DeliveryMinCharge,
    WayB_DeliveryCharge = @WayB_DeliveryCharge, WayB_OilAddCharge = @WayB_OilAddCharge,
    WayB_ReturnWayBill_Flag = @WayB_ReturnWayBill_Flag, WayB_ReturnWayBill_Week = @WayB_ReturnWayBill_Week,
    WayB_ReturnWayBill_Way = @WayB_ReturnWayBill_Way, WayB_Safety_Flag = @WayB_Safety_Flag,
    WayB_Safety_Mode = @WayB_Safety_Mode, WayB_Safety_MinCharge = @WayB_Safety_MinCharge,
    WayB_Safety_Ratge = @WayB_Safety_Ratge, WayB_Safety_Charge = @WayB_Safety_Charge,
    WayB_Safety_Person = @WayB_Safety_Person, WayB_BalanceUnit = @WayB_BalanceUnit,
    WayB_StandardPrice = @WayB_StandardPrice, WayB_BalancePrice = @WayB_BalancePrice,
    WayB_Discount = @WayB_Discount, WayB_BalanceQty = @WayB_BalanceQty, WayB_Lowest = @WayB_Lowest,
    WayB_StandarCharge = @WayB_StandarCharge, WayB_BalanceCharge = @WayB_BalanceCharge,
    WayB_TotalCharge = @WayB_TotalCharge, WayB_Remk = @WayB_Remk,
    WayB_OptCompany_Code = @WayB_OptCompany_Code, WayB_OptCompany_Name = @WayB_OptCompany_Name,
    WayB_Audit = @WayB_Audit, WayB_AuditingMan = @WayB_AuditingMan, WayB_AuditingDate = @WayB_AuditingDate,
    WayB_DisAuthorizedBy = @WayB_DisAuthorizedBy, WayB_DisAuthorizeDate = @WayB_DisAuthorizeDate,
    WayB_PackUnit = @WayB_PackUnit, Way_PickUp_Area = @Way_PickUp_Area,
    Way_Delivery_Area = @Way_Delivery_Area, WayB_ReturnWayBill_Charge = @WayB_ReturnWayBill_Charge,
    WayB_OilAddCharge_Flag = @WayB_OilAddCharge_Flag, WayB_Sign_Flag = @WayB_Sign_Flag,
    WayB_Sign_Datetime = @WayB_Sign_Datetime, WayB_Sign_Person = @WayB_Sign_Person,
    WayB_Saler_Code = @WayB_Saler_Code, WayB_Saler_Name = @WayB_Saler_Name,
    Way_PickUp_AreaCode = @Way_PickUp_AreaCode, Way_Delivery_AreaCode = @Way_Delivery_AreaCode,
    WayB_Sign_Recorder = @WayB_Sign_Recorder, WayB_Safety_shengming = @WayB_Safety_shengming,
    WayB_ServerTime = @WayB_ServerTime, Way_PickUp_EndAreaCode = @Way_PickUp_EndAreaCode,
    Way_PickUp_EndArea = @Way_PickUp_EndArea, Way_Delivery_EndAreaCode = @Way_Delivery_EndAreaCode,
    Way_Delivery_EndArea = @Way_Delivery_EndArea, WayB_OilAddPrice = @WayB_OilAddPrice,
    WayB_InvoiceNumber = @WayB_InvoiceNumber, WayB_BalCompany_Code = @WayB_BalCompany_Code,
    WayB_AdditiveCharge = @WayB_AdditiveCharge, WayB_AdditiveChargeReason = @WayB_AdditiveChargeReason,
    WayB_Currency = @WayB_Currency, WayB_Rate = @WayB_Rate, WayB_TotalChargeRMB = @WayB_TotalChargeRMB,
    WayB_PackList = @WayB_PackList, WayB_SafttyAddFree = @WayB_SafttyAddFree,
    WayB_TotalValue = @WayB_TotalValue, WayB_ValueCurrency = @WayB_ValueCurrency, WayB_Check = @WayB_Check,
    WayB_Checkman = @WayB_Checkman, WayB_Checkdate = @WayB_Checkdate, WayB_PriceWay = @WayB_PriceWay
WHERE WayB_Code = @WayB_Code
GO
CREATE PROCEDURE P_ComGoodsWayBill_Delete
    @WayB_Code varchar(100)
AS
DELETE FROM T_ComGoodsWayBill WHERE WayB_Code = @WayB_Code
GO
CREATE PROCEDURE P_ComGoodsServiceCommand_ADD
    @WayB_Code nvarchar(200), @WayB_OrderCode nvarchar(200), @WayB_OrderKind nvarchar(200),
    @WayB_ComState nvarchar(200), @WayB_ChildCode int, @WayB_TruckType varchar(200),
    @WayB_BeginAreaName nvarchar(200), @WayB_BetwenAreaName nvarchar(200), @WayB_BetwenAreaCode nvarchar(200),
    @WayB_EndAreaCode nvarchar(200), @WayB_EndAreaName nvarchar(200), @WayB_InWareHouseName nvarchar(200),
    @WayB_InWareHouseCode nvarchar(200), @WayB_InWareHous nvarchar(200), @WayB_OutWareHouseName nvarchar(200),
    @WayB_OutWareHouseCode nvarchar(200), @WayB_OutWareHous nvarchar(200), @WayB_BeginAreaCode nvarchar(200),
    @WayB_ComType nvarchar(200), @WayB_Cout decimal(18,4), @WayB_PackUnit nvarchar(200),
    @WayB_Volume decimal(18,4), @WayB_Weight decimal(18,4), @WayB_Value decimal(18,4),
    @WayB_Plt decimal(18,4), @WayB_Carton decimal(18,4), @WayB_TotalCout decimal(18,4),
    @WayB_TotalVol decimal(18,4), @WayB_TotalCarton decimal(18,4), @WayB_TotalPlt decimal(18,4),
    @WayB_TotalWeight decimal(18,4), @WayB_Safety_shengming decimal(18,4), @WayB_Remk nvarchar(200),
    @WayB_OptCompany_Code nvarchar(200), @WayB_OptCompany_Name nvarchar(200), @Recorder nvarchar(200),
    @RecordDate datetime
AS
INSERT INTO T_ComGoodsServiceCommand (
    WayB_Code, WayB_OrderCode, WayB_OrderKind, WayB_ComState, WayB_ChildCode, WayB_TruckType,
    WayB_BeginAreaName, WayB_BetwenAreaName, WayB_BetwenAreaCode, WayB_EndAreaCode, WayB_EndAreaName,
    WayB_InWareHouseName, WayB_InWareHouseCode, WayB_InWareHous, WayB_OutWareHouseName, WayB_OutWareHouseCode,
    WayB_OutWareHous, WayB_BeginAreaCode, WayB_ComType, WayB_Cout, WayB_PackUnit, WayB_Volume, WayB_Weight,
    WayB_Value, WayB_Plt, WayB_Carton, WayB_TotalCout, WayB_TotalVol, WayB_TotalCarton, WayB_TotalPlt,
    WayB_TotalWeight, WayB_Safety_shengming, WayB_Remk, WayB_OptCompany_Code, WayB_OptCompany_Name, Recorder,
    RecordDate)
VALUES (
    @WayB_Code, @WayB_OrderCode, @WayB_OrderKind, @WayB_ComState, @WayB_ChildCode, @WayB_TruckType,
    @WayB_BeginAreaName, @WayB_BetwenAreaName, @WayB_BetwenAreaCode, @WayB_EndAreaCode, @WayB_EndAreaName,
    @WayB_InWareHouseName, @WayB_InWareHouseCode, @WayB_InWareHous, @WayB_OutWareHouseName,
    @WayB_OutWareHouseCode, @WayB_OutWareHous, @WayB_BeginAreaCode, @WayB_ComType, @WayB_Cout, @WayB_PackUnit,
    @WayB_Volume, @WayB_Weight, @WayB_Value, @WayB_Plt, @WayB_Carton, @WayB_TotalCout, @WayB_TotalVol,
    @WayB_TotalCarton, @WayB_TotalPlt, @WayB_TotalWeight, @WayB_Safety_shengming, @WayB_Remk,
    @WayB_OptCompany_Code, @WayB_OptCompany_Name, @Recorder, @RecordDate)
GO
CREATE PROCEDURE P_ComGoodsServiceCommand_Update
    @WayB_Code nvarchar(200), @WayB_OrderCode nvarchar(200), @WayB_OrderKind nvarchar(200),
    @WayB_ComState nvarchar(200), @WayB_TruckType varchar(200), @WayB_ChildCode int,
    @WayB_BeginAreaName nvarchar(200), @WayB_BetwenAreaName nvarchar(200), @WayB_BetwenAreaCode nvarchar(200),
    @WayB_EndAreaCode nvarchar(200), @WayB_EndAreaName nvarchar(200), @WayB_InWareHouseName nvarchar(200),
    @WayB_InWareHouseCode nvarchar(200), @WayB_InWareHous nvarchar(200), @WayB_OutWareHouseName nvarchar(200),
    @WayB_OutWareHouseCode nvarchar(200), @WayB_OutWareHous nvarchar(200), @WayB_BeginAreaCode nvarchar(200),
    @WayB_ComType nvarchar(200), @WayB_Cout decimal(18,4), @WayB_PackUnit nvarchar(200),
    @WayB_Volume decimal(18,4), @WayB_Weight decimal(18,4), @WayB_Plt decimal(18,4),
    @WayB_Carton decimal(18,4), @WayB_Value decimal(18,4), @WayB_TotalCout decimal(18,4),
    @WayB_TotalVol decimal(18,4), @WayB_TotalCarton decimal(18,4), @WayB_TotalPlt decimal(18,4),
    @WayB_TotalWeight decimal(18,4), @WayB_Safety_shengming decimal(18,4), @WayB_Remk nvarchar(200),
    @WayB_OptCompany_Code nvarchar(200), @WayB_OptCompany_Name nvarchar(200), @Recorder nvarchar(200),
    @RecordDate datetime
AS
UPDATE T_ComGoodsServiceCommand SET
    WayB_OrderCode = @WayB_OrderCode, WayB_OrderKind = @WayB_OrderKind, WayB_ComState = @WayB_ComState,
    WayB_TruckType = @WayB_TruckType, WayB_BeginAreaName = @WayB_BeginAreaName,
    WayB_BetwenAreaName = @WayB_BetwenAreaName, WayB_BetwenAreaCode = @WayB_BetwenAreaCode,
    WayB_EndAreaCode = @WayB_EndAreaCode, WayB_EndAreaName = @WayB_EndAreaName,
    WayB_InWareHouseName = @WayB_InWareHouseName, WayB_InWareHouseCode = @WayB_InWareHouseCode,
    WayB_InWareHous = @WayB_InWareHous, WayB_OutWareHouseName = @WayB_OutWareHouseName,
    WayB_OutWareHouseCode = @WayB_OutWareHouseCode, WayB_OutWareHous = @WayB_OutWareHous,
    WayB_BeginAreaCode = @WayB_BeginAreaCode, WayB_ComType = @WayB_ComType, WayB_Cout = @WayB_Cout,
    WayB_PackUnit = @WayB_PackUnit, WayB_Volume = @WayB_Volume, WayB_Weight = @WayB_Weight,
    WayB_Plt = @WayB_Plt, WayB_Carton = @WayB_Carton, WayB_Value = @WayB_Value,
    WayB_TotalCout = @WayB_TotalCout, WayB_TotalVol = @WayB_TotalVol, WayB_TotalCarton = @WayB_TotalCarton,
    WayB_TotalPlt = @WayB_TotalPlt, WayB_TotalWeight = @WayB_TotalWeight,
    WayB_Safety_shengming = @WayB_Safety_shengming, WayB_Remk = @WayB_Remk,
    WayB_OptCompany_Code = @WayB_OptCompany_Code, WayB_OptCompany_Name = @WayB_OptCompany_Name,
    Recorder = @Recorder, RecordDate = @RecordDate
WHERE WayB_Code = @WayB_Code AND WayB_ChildCode = @WayB_ChildCode
GO
CREATE PROCEDURE P_ComGoodsServiceCommand_Delete
    @WayB_Code nvarchar(200), @WayB_ChildCode int
AS
DELETE FROM T_ComGoodsServiceCommand WHERE WayB_Code = @WayB_Code AND WayB_ChildCode = @WayB_ChildCode
GO
CREATE PROCEDURE P_ComGoodsAdditiveCharge_ADD
    @WayB_Code varchar(200), @WayB_FreeCode varchar(200), @WayB_FreeName varchar(200),
    @WayB_FreeMoney decimal(18,4), @WayB_OptCompany_Code varchar(200), @Wayb_Remk nvarchar(200),
    @WayB_Currency nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime, @WayB_ActiveDate datetime,
    @wayB_ActionPoint varchar(200)
AS
DECLARE @Seq int
SELECT @Seq = ISNULL(MAX(Wayb_Seq), 0) + 1 FROM T_ComGoodsAdditiveCharge WHERE WayB_Code = @WayB_Code
INSERT INTO T_ComGoodsAdditiveCharge (
    WayB_Code, WayB_FreeCode, WayB_FreeName, WayB_FreeMoney, WayB_OptCompany_Code, Wayb_Remk, WayB_Currency,
    Recorder, RecordDate, WayB_ActiveDate, wayB_ActionPoint, Wayb_Seq)
VALUES (
    @WayB_Code, @WayB_FreeCode, @WayB_FreeName, @WayB_FreeMoney, @WayB_OptCompany_Code, @Wayb_Remk,
    @WayB_Currency, @Recorder, @RecordDate, @WayB_ActiveDate, @wayB_ActionPoint, @Seq)
GO
CREATE PROCEDURE P_ComGoodsAdditiveCharge_Update
    @WayB_Code varchar(200), @Wayb_Seq int, @WayB_FreeCode varchar(200), @WayB_FreeName varchar(200),
    @WayB_FreeMoney decimal(18,4), @WayB_OptCompany_Code varchar(200), @Wayb_Remk nvarchar(200),
    @WayB_Currency nvarchar(200), @Recorder nvarchar(200), @RecordDate datetime, @WayB_ActiveDate datetime,
    @wayB_ActionPoint varchar(200)
AS
UPDATE T_ComGoodsAdditiveCharge SET
    WayB_FreeCode = @WayB_FreeCode, WayB_FreeName = @WayB_FreeName, WayB_FreeMoney = @WayB_FreeMoney,
    WayB_OptCompany_Code = @WayB_OptCompany_Code, Wayb_Remk = @Wayb_Remk, WayB_Currency = @WayB_Currency,
    Recorder = @Recorder, RecordDate = @RecordDate, WayB_ActiveDate = @WayB_ActiveDate,
    wayB_ActionPoint = @wayB_ActionPoint
WHERE WayB_Code = @WayB_Code AND Wayb_Seq = @Wayb_Seq
GO
CREATE PROCEDURE P_ComGoodsAdditiveCharge_Delete
    @WayB_Code varchar(200), @Wayb_Seq int
AS
DELETE FROM T_ComGoodsAdditiveCharge WHERE WayB_Code = @WayB_Code AND Wayb_Seq = @Wayb_Seq
GO

-- Service and transport commands with their detail lines (old schema).
CREATE PROCEDURE P_CsPortGoodsServiceTransDetail_ADD
    @WayB_Code varchar(200), @WayB_ChildCode int, @WayB_Seq int, @WayB_MaterialsIssue varchar(200),
    @WayB_HSCode varchar(200), @WayB_HSNo varchar(200), @WayB_HSGoodsName varchar(200),
    @BooksNumeber varchar(200), @WayB_HSGoodsUnit varchar(200), @WayB_HSGoodsCount varchar(200),
    @WayB_MaterialWeight decimal(18,4), @WayB_Plt decimal(18,4), @WayB_Carton decimal(18,4),
    @WayB_Cout decimal(18,4), @WayB_PackUnit varchar(200), @WayB_Volume decimal(18,4),
    @WayB_Weight decimal(18,4), @WayB_NetWeight decimal(18,4), @WayB_Value decimal(18,4),
    @WayB_ValueCurrency varchar(200), @WayB_OrgCountry varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @WayB_DestCountry varchar(200), @WayB_Remk varchar(200),
    @Wayb_StockID decimal(18,4), @WayB_Code_Old varchar(200), @WayB_OrderCode_Old varchar(200),
    @Wayb_GoodsRowID decimal(18,4), @Brand nvarchar(200), @Prices decimal(18,4), @Position_Code nvarchar(200),
    @FatherOrderDetailsRowID decimal(18,4)
AS
INSERT INTO T_CsPortGoodsServiceTransDetail (
    WayB_Code, WayB_ChildCode, WayB_Seq, WayB_MaterialsIssue, WayB_HSCode, WayB_HSNo, WayB_HSGoodsName,
    BooksNumeber, WayB_HSGoodsUnit, WayB_HSGoodsCount, WayB_MaterialWeight, WayB_Plt, WayB_Carton, WayB_Cout,
    WayB_PackUnit, WayB_Volume, WayB_Weight, WayB_NetWeight, WayB_Value, WayB_ValueCurrency, WayB_OrgCountry,
    WayB_OptCompany_Code, WayB_OptCompany_Name, WayB_DestCountry, WayB_Remk, Wayb_StockID, WayB_Code_Old,
    WayB_OrderCode_Old, Wayb_GoodsRowID, Brand, Prices, Position_Code, FatherOrderDetailsRowID)
VALUES (
    @WayB_Code, @WayB_ChildCode, @WayB_Seq, @WayB_MaterialsIssue, @WayB_HSCode, @WayB_HSNo, @WayB_HSGoodsName,
    @BooksNumeber, @WayB_HSGoodsUnit, @WayB_HSGoodsCount, @WayB_MaterialWeight, @WayB_Plt, @WayB_Carton,
    @WayB_Cout, @WayB_PackUnit, @WayB_Volume, @WayB_Weight, @WayB_NetWeight, @WayB_Value, @WayB_ValueCurrency,
    @WayB_OrgCountry, @WayB_OptCompany_Code, @WayB_OptCompany_Name, @WayB_DestCountry, @WayB_Remk,
    @Wayb_StockID, @WayB_Code_Old, @WayB_OrderCode_Old, @Wayb_GoodsRowID, @Brand, @Prices, @Position_Code,
    @FatherOrderDetailsRowID)
GO
CREATE PROCEDURE P_CsPortGoodsServiceTransDetail_Update
    @WayB_Code varchar(200), @WayB_ChildCode int, @WayB_Seq int, @WayB_MaterialsIssue varchar(200),
    @WayB_HSCode varchar(200), @WayB_HSNo varchar(200), @WayB_HSGoodsName varchar(200),
    @BooksNumeber varchar(200), @WayB_HSGoodsUnit varchar(200), @WayB_HSGoodsCount varchar(200),
    @WayB_MaterialWeight decimal(18,4), @WayB_Plt decimal(18,4), @WayB_Carton decimal(18,4),
    @WayB_Cout decimal(18,4), @WayB_PackUnit varchar(200), @WayB_Volume decimal(18,4),
    @WayB_Weight decimal(18,4), @WayB_NetWeight decimal(18,4), @WayB_Value decimal(18,4),
    @WayB_ValueCurrency varchar(200), @WayB_OrgCountry varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @WayB_DestCountry varchar(200), @WayB_Remk varchar(200),
    @Wayb_StockID decimal(18,4), @WayB_Code_Old varchar(200), @WayB_OrderCode_Old varchar(200)
AS
UPDATE T_CsPortGoodsServiceTransDetail SET
    WayB_MaterialsIssue = @WayB_MaterialsIssue, WayB_HSCode = @WayB_HSCode, WayB_HSNo = @WayB_HSNo,
    WayB_HSGoodsName = @WayB_HSGoodsName, BooksNumeber = @BooksNumeber, WayB_HSGoodsUnit = @WayB_HSGoodsUnit,
    WayB_HSGoodsCount = @WayB_HSGoodsCount, WayB_MaterialWeight = @WayB_MaterialWeight, WayB_Plt = @WayB_Plt,
    WayB_Carton = @WayB_Carton, WayB_Cout = @WayB_Cout, WayB_PackUnit = @WayB_PackUnit,
    WayB_Volume = @WayB_Volume, WayB_Weight = @WayB_Weight, WayB_NetWeight = @WayB_NetWeight,
    WayB_Value = @WayB_Value, WayB_ValueCurrency = @WayB_ValueCurrency, WayB_OrgCountry = @WayB_OrgCountry,
    WayB_OptCompany_Code = @WayB_OptCompany_Code, WayB_OptCompany_Name = @WayB_OptCompany_Name,
    WayB_DestCountry = @WayB_DestCountry, WayB_Remk = @WayB_Remk, Wayb_StockID = @Wayb_StockID,
    WayB_Code_Old = @WayB_Code_Old, WayB_OrderCode_Old = @WayB_OrderCode_Old
WHERE WayB_Code = @WayB_Code AND WayB_ChildCode = @WayB_ChildCode AND WayB_Seq = @WayB_Seq
GO
CREATE PROCEDURE P_CsPortGoodsServiceTransDetail_Delete
    @WayB_Code varchar(200), @WayB_ChildCode int, @WayB_Seq int
AS
DELETE FROM T_CsPortGoodsServiceTransDetail WHERE WayB_Code = @WayB_Code AND WayB_ChildCode = @WayB_ChildCode AND WayB_Seq = @WayB_Seq
GO
CREATE PROCEDURE P_CsPortGoodsServiceTransCommand_ADD
    @WayB_Code varchar(200), @WayB_ChildCode int, @Wayb_BusinessType int, @WayB_OrderCode varchar(200),
    @WayB_OrderKind varchar(200), @WayB_ComType varchar(200), @WayB_BeginAreaCode varchar(200),
    @WayB_BeginAreaName varchar(200), @WayB_BetwenAreaCode varchar(200), @WayB_BetwenAreaName varchar(200),
    @WayB_EndAreaCode varchar(200), @WayB_EndAreaName varchar(200), @WayB_OutWareHous varchar(200),
    @WayB_OutWareHouseCode varchar(200), @WayB_OutWareHouseName varchar(200), @WayB_InWareHous varchar(200),
    @WayB_InWareHouseCode varchar(200), @WayB_InWareHouseName varchar(200), @WayB_TruckType varchar(200),
    @WayB_BorkType varchar(200), @WayB_SuperviseType varchar(200), @WayB_Plt decimal(18,4),
    @WayB_Carton decimal(18,4), @WayB_Cout decimal(18,4), @WayB_Volume decimal(18,4),
    @WayB_Weight decimal(18,4), @WayB_NetWeight decimal(18,4), @WayB_MaterialWeight decimal(18,4),
    @WayB_Value decimal(18,4), @WayB_TotalPlt decimal(18,4), @WayB_TotalCarton decimal(18,4),
    @WayB_TotalCout decimal(18,4), @WayB_PackUnit varchar(200), @WayB_TotalVol decimal(18,4),
    @WayB_TotalWeight decimal(18,4), @WayB_TotalNetWeight decimal(18,4),
    @WayB_TotalMaterialWeight decimal(18,4), @WayB_TotalValue decimal(18,4), @WayB_ValueCurrency varchar(200),
    @WayB_Remk varchar(200), @WayB_PickDeliveryState varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @Recorder varchar(200), @RecordDate datetime, @Operationtime datetime,
    @Wayb_ShptNumber varchar(200), @Wayb_DeliveryNumber varchar(200), @WayB_ChkCompanyCode varchar(200),
    @WayB_ChkCompany varchar(200), @WayB_ChkAddress varchar(200), @WayB_ChkTime datetime,
    @Wayb_ChkPerson varchar(200), @WayB_ChkTel varchar(200), @WayB_NoteMan varchar(200),
    @WayB_NoteTel varchar(200), @WayB_MainCode varchar(200), @WayB_BalanceCustCode varchar(200),
    @WayB_BalanceCust varchar(200), @WayB_Payment varchar(200), @CustInStock varchar(200)
AS
INSERT INTO T_CsPortGoodsServiceTransCommand (
    WayB_Code, WayB_ChildCode, Wayb_BusinessType, WayB_OrderCode, WayB_OrderKind, WayB_ComType,
    WayB_BeginAreaCode, WayB_BeginAreaName, WayB_BetwenAreaCode, WayB_BetwenAreaName, WayB_EndAreaCode,
    WayB_EndAreaName, WayB_OutWareHous, WayB_OutWareHouseCode, WayB_OutWareHouseName, WayB_InWareHous,
    WayB_InWareHouseCode, WayB_InWareHouseName, WayB_TruckType, WayB_BorkType, WayB_SuperviseType, WayB_Plt,
    WayB_Carton, WayB_Cout, WayB_Volume, WayB_Weight, WayB_NetWeight, WayB_MaterialWeight, WayB_Value,
    WayB_TotalPlt, WayB_TotalCarton, WayB_TotalCout, WayB_PackUnit, WayB_TotalVol, WayB_TotalWeight,
    WayB_TotalNetWeight, WayB_TotalMaterialWeight, WayB_TotalValue, WayB_ValueCurrency, WayB_Remk,
    WayB_PickDeliveryState, WayB_OptCompany_Code, WayB_OptCompany_Name, Recorder, RecordDate, Operationtime,
    Wayb_ShptNumber, Wayb_DeliveryNumber, WayB_ChkCompanyCode, WayB_ChkCompany, WayB_ChkAddress, WayB_ChkTime,
    Wayb_ChkPerson, WayB_ChkTel, WayB_NoteMan, WayB_NoteTel, WayB_MainCode, WayB_BalanceCustCode,
    WayB_BalanceCust, WayB_Payment, CustInStock)
VALUES (
    @WayB_Code, @WayB_ChildCode, @Wayb_BusinessType, @WayB_OrderCode, @WayB_OrderKind, @WayB_ComType,
    @WayB_BeginAreaCode, @WayB_BeginAreaName, @WayB_BetwenAreaCode, @WayB_BetwenAreaName, @WayB_EndAreaCode,
    @WayB_EndAreaName, @WayB_OutWareHous, @WayB_OutWareHouseCode, @WayB_OutWareHouseName, @WayB_InWareHous,
    @WayB_InWareHouseCode, @WayB_InWareHouseName, @WayB_TruckType, @WayB_BorkType, @WayB_SuperviseType,
    @WayB_Plt, @WayB_Carton, @WayB_Cout, @WayB_Volume, @WayB_Weight, @WayB_NetWeight, @WayB_MaterialWeight,
    @WayB_Value, @WayB_TotalPlt, @WayB_TotalCarton, @WayB_TotalCout, @WayB_PackUnit, @WayB_TotalVol,
    @WayB_TotalWeight, @WayB_TotalNetWeight, @WayB_TotalMaterialWeight, @WayB_TotalValue, @WayB_ValueCurrency,
    @WayB_Remk, @WayB_PickDeliveryState, @WayB_OptCompany_Code, @WayB_OptCompany_Name, @Recorder, @RecordDate,
    @Operationtime, @Wayb_ShptNumber, @Wayb_DeliveryNumber, @WayB_ChkCompanyCode, @WayB_ChkCompany,
    @WayB_ChkAddress, @WayB_ChkTime, @Wayb_ChkPerson, @WayB_ChkTel, @WayB_NoteMan, @WayB_NoteTel,
    @WayB_MainCode, @WayB_BalanceCustCode, @WayB_BalanceCust, @WayB_Payment, @CustInStock)
GO
CREATE PROCEDURE P_CsPortGoodsServiceTransCommand_Update
    @WayB_Code varchar(200), @WayB_ChildCode int, @Wayb_BusinessType int, @WayB_OrderCode varchar(200),
    @WayB_OrderKind varchar(200), @WayB_ComType varchar(200), @WayB_BeginAreaCode varchar(200),
    @WayB_BeginAreaName varchar(200), @WayB_BetwenAreaCode varchar(200), @WayB_BetwenAreaName varchar(200),
    @WayB_EndAreaCode varchar(200), @WayB_EndAreaName varchar(200), @WayB_OutWareHous varchar(200),
    @WayB_OutWareHouseCode varchar(200), @WayB_OutWareHouseName varchar(200), @WayB_InWareHous varchar(200),
    @WayB_InWareHouseCode varchar(200), @WayB_InWareHouseName varchar(200), @WayB_TruckType varchar(200),
    @WayB_BorkType varchar(200), @WayB_SuperviseType varchar(200), @WayB_Plt decimal(18,4),
    @WayB_Carton decimal(18,4), @WayB_Cout decimal(18,4), @WayB_Volume decimal(18,4),
    @WayB_Weight decimal(18,4), @WayB_NetWeight decimal(18,4), @WayB_MaterialWeight decimal(18,4),
    @WayB_Value decimal(18,4), @WayB_TotalPlt decimal(18,4), @WayB_TotalCarton decimal(18,4),
    @WayB_TotalCout decimal(18,4), @WayB_PackUnit varchar(200), @WayB_TotalVol decimal(18,4),
    @WayB_TotalWeight decimal(18,4), @WayB_TotalNetWeight decimal(18,4),
    @WayB_TotalMaterialWeight decimal(18,4), @WayB_TotalValue decimal(18,4), @WayB_ValueCurrency varchar(200),
    @WayB_Remk varchar(200), @WayB_PickDeliveryState varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @Recorder varchar(200), @RecordDate datetime, @Operationtime datetime,
    @Wayb_ShptNumber varchar(200), @Wayb_DeliveryNumber varchar(200), @WayB_ChkCompanyCode varchar(200),
    @WayB_ChkCompany varchar(200), @WayB_ChkAddress varchar(200), @WayB_ChkTime datetime,
    @Wayb_ChkPerson varchar(200), @WayB_ChkTel varchar(200), @WayB_NoteMan varchar(200),
    @WayB_NoteTel varchar(200), @WayB_MainCode varchar(200), @WayB_BalanceCustCode varchar(200),
    @WayB_BalanceCust varchar(200), @WayB_Payment varchar(200), @CustInStock varchar(200)
AS
UPDATE T_CsPortGoodsServiceTransCommand SET
    Wayb_BusinessType = @Wayb_BusinessType, WayB_OrderCode = @WayB_OrderCode,
    WayB_OrderKind = @WayB_OrderKind, WayB_ComType = @WayB_ComType, WayB_BeginAreaCode = @WayB_BeginAreaCode,
    WayB_BeginAreaName = @WayB_BeginAreaName, WayB_BetwenAreaCode = @WayB_BetwenAreaCode,
    WayB_BetwenAreaName = @WayB_BetwenAreaName, WayB_EndAreaCode = @WayB_EndAreaCode,
    WayB_EndAreaName = @WayB_EndAreaName, WayB_OutWareHous = @WayB_OutWareHous,
    WayB_OutWareHouseCode = @WayB_OutWareHouseCode, WayB_OutWareHouseName = @WayB_OutWareHouseName,
    WayB_InWareHous = @WayB_InWareHous, WayB_InWareHouseCode = @WayB_InWareHouseCode,
    WayB_InWareHouseName = @WayB_InWareHouseName, WayB_TruckType = @WayB_TruckType,
    WayB_BorkType = @WayB_BorkType, WayB_SuperviseType = @WayB_SuperviseType, WayB_Plt = @WayB_Plt,
    WayB_Carton = @WayB_Carton, WayB_Cout = @WayB_Cout, WayB_Volume = @WayB_Volume,
    WayB_Weight = @WayB_Weight, WayB_NetWeight = @WayB_NetWeight, WayB_MaterialWeight = @WayB_MaterialWeight,
    WayB_Value = @WayB_Value, WayB_TotalPlt = @WayB_TotalPlt, WayB_TotalCarton = @WayB_TotalCarton,
    WayB_TotalCout = @WayB_TotalCout, WayB_PackUnit = @WayB_PackUnit, WayB_TotalVol = @WayB_TotalVol,
    WayB_TotalWeight = @WayB_TotalWeight, WayB_TotalNetWeight = @WayB_TotalNetWeight,
    WayB_TotalMaterialWeight = @WayB_TotalMaterialWeight, WayB_TotalValue = @WayB_TotalValue,
    WayB_ValueCurrency = @WayB_ValueCurrency, WayB_Remk = @WayB_Remk,
    WayB_PickDeliveryState = @WayB_PickDeliveryState, WayB_OptCompany_Code = @WayB_OptCompany_Code,
    WayB_OptCompany_Name = @WayB_OptCompany_Name, Recorder = @Recorder, RecordDate = @RecordDate,
    Operationtime = @Operationtime, Wayb_ShptNumber = @Wayb_ShptNumber,
    Wayb_DeliveryNumber = @Wayb_DeliveryNumber, WayB_ChkCompanyCode = @WayB_ChkCompanyCode,
    WayB_ChkCompany = @WayB_ChkCompany, WayB_ChkAddress = @WayB_ChkAddress, WayB_ChkTime = @WayB_ChkTime,
    Wayb_ChkPerson = @Wayb_ChkPerson, WayB_ChkTel = @WayB_ChkTel, WayB_NoteMan = @WayB_NoteMan,
    WayB_NoteTel = @WayB_NoteTel, WayB_MainCode = @WayB_MainCode,
    WayB_BalanceCustCode = @WayB_BalanceCustCode, WayB_BalanceCust = @WayB_BalanceCust,
    WayB_Payment = @WayB_Payment, CustInStock = @CustInStock
WHERE WayB_Code = @WayB_Code AND WayB_ChildCode = @WayB_ChildCode
GO
CREATE PROCEDURE P_CsPortGoodsServiceTransCommand_Delete
    @WayB_Code varchar(200), @WayB_ChildCode int
AS
DELETE FROM T_CsPortGoodsServiceTransCommand WHERE WayB_Code = @WayB_Code AND WayB_ChildCode = @WayB_ChildCode
GO

-- The same on the new schema, with the pick/deliver (TP) commands;
-- ID is the identity of T_WayBillCommand_TP.
CREATE PROCEDURE P_WayBillDetail_ADD
    @WayB_Code varchar(200), @WayB_ChildCode int, @WayB_Seq int, @WayB_MaterialsIssue varchar(200),
    @WayB_HSCode varchar(200), @WayB_HSNo varchar(200), @WayB_HSGoodsName varchar(200),
    @BooksNumeber varchar(200), @WayB_HSGoodsUnit varchar(200), @WayB_HSGoodsCount varchar(200),
    @WayB_MaterialWeight decimal(18,4), @WayB_Plt decimal(18,4), @WayB_Carton decimal(18,4),
    @WayB_Cout decimal(18,4), @WayB_PackUnit varchar(200), @WayB_Volume decimal(18,4),
    @WayB_Weight decimal(18,4), @WayB_NetWeight decimal(18,4), @WayB_Value decimal(18,4),
    @WayB_ValueCurrency varchar(200), @WayB_OrgCountry varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @WayB_DestCountry varchar(200), @WayB_Remk varchar(200),
    @Wayb_StockID decimal(18,4), @WayB_Code_Old varchar(200), @WayB_OrderCode_Old varchar(200),
    @Wayb_GoodsRowID decimal(18,4), @Position_Code nvarchar(200), @FatherOrderDetailsRowID decimal(18,4),
    @WayB_PackList nvarchar(200), @WayB_ExpensesWeight decimal(18,4), @WayB_GoodsName nvarchar(200),
    @WayB_ConsigneeMaterials nvarchar(200), @WayB_Band nvarchar(200), @WayB_Price decimal(18,4),
    @PODCode nvarchar(200), @WayB_HSGoodsSpec nvarchar(200)
AS
INSERT INTO T_WayBillDetail (
    WayB_Code, WayB_ChildCode, WayB_Seq, WayB_MaterialsIssue, WayB_HSCode, WayB_HSNo, WayB_HSGoodsName,
    BooksNumeber, WayB_HSGoodsUnit, WayB_HSGoodsCount, WayB_MaterialWeight, WayB_Plt, WayB_Carton, WayB_Cout,
    WayB_PackUnit, WayB_Volume, WayB_Weight, WayB_NetWeight, WayB_Value, WayB_ValueCurrency, WayB_OrgCountry,
    WayB_OptCompany_Code, WayB_OptCompany_Name, WayB_DestCountry, WayB_Remk, Wayb_StockID, WayB_Code_Old,
    WayB_OrderCode_Old, Wayb_GoodsRowID, Position_Code, FatherOrderDetailsRowID, WayB_PackList,
    WayB_ExpensesWeight, WayB_GoodsName, WayB_ConsigneeMaterials, WayB_Band, WayB_Price, PODCode,
    WayB_HSGoodsSpec)
VALUES (
    @WayB_Code, @WayB_ChildCode, @WayB_Seq, @WayB_MaterialsIssue, @WayB_HSCode, @WayB_HSNo, @WayB_HSGoodsName,
    @BooksNumeber, @WayB_HSGoodsUnit, @WayB_HSGoodsCount, @WayB_MaterialWeight, @WayB_Plt, @WayB_Carton,
    @WayB_Cout, @WayB_PackUnit, @WayB_Volume, @WayB_Weight, @WayB_NetWeight, @WayB_Value, @WayB_ValueCurrency,
    @WayB_OrgCountry, @WayB_OptCompany_Code, @WayB_OptCompany_Name, @WayB_DestCountry, @WayB_Remk,
    @Wayb_StockID, @WayB_Code_Old, @WayB_OrderCode_Old, @Wayb_GoodsRowID, @Position_Code,
    @FatherOrderDetailsRowID, @WayB_PackList, @WayB_ExpensesWeight, @WayB_GoodsName, @WayB_ConsigneeMaterials,
    @WayB_Band, @WayB_Price, @PODCode, @WayB_HSGoodsSpec)
GO
CREATE PROCEDURE P_WayBillDetail_Update
    @WayB_Code varchar(200), @WayB_ChildCode int, @WayB_Seq int, @WayB_MaterialsIssue varchar(200),
    @WayB_HSCode varchar(200), @WayB_HSNo varchar(200), @WayB_HSGoodsName varchar(200),
    @BooksNumeber varchar(200), @WayB_HSGoodsUnit varchar(200), @WayB_HSGoodsCount varchar(200),
    @WayB_MaterialWeight decimal(18,4), @WayB_Plt decimal(18,4), @WayB_Carton decimal(18,4),
    @WayB_Cout decimal(18,4), @WayB_PackUnit varchar(200), @WayB_Volume decimal(18,4),
    @WayB_Weight decimal(18,4), @WayB_NetWeight decimal(18,4), @WayB_Value decimal(18,4),
    @WayB_ValueCurrency varchar(200), @WayB_OrgCountry varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @WayB_DestCountry varchar(200), @WayB_Remk varchar(200),
    @Wayb_StockID decimal(18,4), @WayB_Code_Old varchar(200), @WayB_OrderCode_Old varchar(200),
    @Wayb_GoodsRowID decimal(18,4), @WayB_PackList nvarchar(200), @WayB_ExpensesWeight decimal(18,4),
    @WayB_GoodsName nvarchar(200), @WayB_ConsigneeMaterials nvarchar(200), @WayB_Band nvarchar(200),
    @WayB_Price decimal(18,4), @WayB_HSGoodsSpec nvarchar(200)
AS
UPDATE T_WayBillDetail SET
    WayB_MaterialsIssue = @WayB_MaterialsIssue, WayB_HSCode = @WayB_HSCode, WayB_HSNo = @WayB_HSNo,
    WayB_HSGoodsName = @WayB_HSGoodsName, BooksNumeber = @BooksNumeber, WayB_HSGoodsUnit = @WayB_HSGoodsUnit,
    WayB_HSGoodsCount = @WayB_HSGoodsCount, WayB_MaterialWeight = @WayB_MaterialWeight, WayB_Plt = @WayB_Plt,
    WayB_Carton = @WayB_Carton, WayB_Cout = @WayB_Cout, WayB_PackUnit = @WayB_PackUnit,
    WayB_Volume = @WayB_Volume, WayB_Weight = @WayB_Weight, WayB_NetWeight = @WayB_NetWeight,
    WayB_Value = @WayB_Value, WayB_ValueCurrency = @WayB_ValueCurrency, WayB_OrgCountry = @WayB_OrgCountry,
    WayB_OptCompany_Code = @WayB_OptCompany_Code, WayB_OptCompany_Name = @WayB_OptCompany_Name,
    WayB_DestCountry = @WayB_DestCountry, WayB_Remk = @WayB_Remk, Wayb_StockID = @Wayb_StockID,
    WayB_Code_Old = @WayB_Code_Old, WayB_OrderCode_Old = @WayB_OrderCode_Old,
    Wayb_GoodsRowID = @Wayb_GoodsRowID, WayB_PackList = @WayB_PackList,
    WayB_ExpensesWeight = @WayB_ExpensesWeight, WayB_GoodsName = @WayB_GoodsName,
    WayB_ConsigneeMaterials = @WayB_ConsigneeMaterials, WayB_Band = @WayB_Band, WayB_Price = @WayB_Price,
    WayB_HSGoodsSpec = @WayB_HSGoodsSpec
WHERE WayB_Code = @WayB_Code AND WayB_ChildCode = @WayB_ChildCode AND WayB_Seq = @WayB_Seq
GO
CREATE PROCEDURE P_WayBillDetail_Delete
    @WayB_Code varchar(200), @WayB_ChildCode int, @WayB_Seq int
AS
DELETE FROM T_WayBillDetail WHERE WayB_Code = @WayB_Code AND WayB_ChildCode = @WayB_ChildCode AND WayB_Seq = @WayB_Seq
GO
CREATE PROCEDURE P_WayBillCommand_ADD
    @WayB_Code varchar(200), @WayB_ChildCode int, @WayB_BalanceCustCode varchar(200),
    @WayB_BalanceCust varchar(200), @WayB_ServerTime int, @WayB_Payment varchar(200),
    @WayB_OrderCode varchar(200), @WayB_PriceMode varchar(200), @WayB_TruckType varchar(200),
    @WayB_ComType varchar(200), @Wayb_BusinessType varchar(200), @WayB_BeginAreaCode varchar(200),
    @WayB_BeginAreaName varchar(200), @WayB_BetwenAreaCode varchar(200), @WayB_BetwenAreaName varchar(200),
    @WayB_EndAreaCode varchar(200), @WayB_EndAreaName varchar(200), @WayB_OutWareHous varchar(200),
    @WayB_OutWareHouseCode varchar(200), @WayB_OutWareHouseName varchar(200), @WayB_InWareHous varchar(200),
    @WayB_InWareHouseCode varchar(200), @WayB_InWareHouseName varchar(200), @WayB_NoteMan varchar(200),
    @WayB_NoteTel varchar(200), @WayB_BorkType varchar(200), @WayB_SuperviseType varchar(200),
    @WayB_TradeType varchar(200), @WayB_Plt decimal(18,4), @WayB_Carton decimal(18,4),
    @WayB_Cout decimal(18,4), @WayB_Volume decimal(18,4), @WayB_Weight decimal(18,4),
    @WayB_NetWeight decimal(18,4), @WayB_MaterialWeight decimal(18,4), @WayB_Value decimal(18,4),
    @Wayb_ShptNumber varchar(200), @Wayb_DeliveryNumber varchar(200), @WayB_ChkCompanyCode varchar(200),
    @WayB_ChkCompany varchar(200), @WayB_ChkAddress varchar(200), @WayB_ChkTime datetime,
    @Wayb_ChkPerson varchar(200), @WayB_ChkTel varchar(200), @WayB_PackUnit varchar(200),
    @WayB_ExpensesWeight decimal(18,4), @WayB_ValueCurrency varchar(200), @WayB_Remk varchar(200),
    @WayB_PickDeliveryState varchar(200), @WayB_OrderKind varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @Recorder varchar(200), @RecordDate datetime,
    @WayB_BalCompany_Code nvarchar(200), @BlbeginCityCode nvarchar(200), @BlbeginCity nvarchar(200),
    @BltransferCityCode nvarchar(200), @BltransferCity nvarchar(200), @BlendcityCode nvarchar(200),
    @Blendcity nvarchar(200), @PriceMode nvarchar(200), @STruckType nvarchar(200),
    @SlbeginCityCode nvarchar(200), @SlbeginCity nvarchar(200), @SltransferCityCode nvarchar(200),
    @SltransferCity nvarchar(200), @SlendcityCode nvarchar(200), @Slendcity nvarchar(200),
    @CustInStock nvarchar(200), @ByWarehouse nvarchar(200), @IsIntegration nvarchar(200)
AS
INSERT INTO T_WayBillCommand (
    WayB_Code, WayB_ChildCode, WayB_BalanceCustCode, WayB_BalanceCust, WayB_ServerTime, WayB_Payment,
    WayB_OrderCode, WayB_PriceMode, WayB_TruckType, WayB_ComType, Wayb_BusinessType, WayB_BeginAreaCode,
    WayB_BeginAreaName, WayB_BetwenAreaCode, WayB_BetwenAreaName, WayB_EndAreaCode, WayB_EndAreaName,
    WayB_OutWareHous, WayB_OutWareHouseCode, WayB_OutWareHouseName, WayB_InWareHous, WayB_InWareHouseCode,
    WayB_InWareHouseName, WayB_NoteMan, WayB_NoteTel, WayB_BorkType, WayB_SuperviseType, WayB_TradeType,
    WayB_Plt, WayB_Carton, WayB_Cout, WayB_Volume, WayB_Weight, WayB_NetWeight, WayB_MaterialWeight,
    WayB_Value, Wayb_ShptNumber, Wayb_DeliveryNumber, WayB_ChkCompanyCode, WayB_ChkCompany, WayB_ChkAddress,
    WayB_ChkTime, Wayb_ChkPerson, WayB_ChkTel, WayB_PackUnit, WayB_ExpensesWeight, WayB_ValueCurrency,
    WayB_Remk, WayB_PickDeliveryState, WayB_OrderKind, WayB_OptCompany_Code, WayB_OptCompany_Name, Recorder,
    RecordDate, WayB_BalCompany_Code, BlbeginCityCode, BlbeginCity, BltransferCityCode, BltransferCity,
    BlendcityCode, Blendcity, PriceMode, STruckType, SlbeginCityCode, SlbeginCity, SltransferCityCode,
    SltransferCity, SlendcityCode, Slendcity, CustInStock, ByWarehouse, IsIntegration)
VALUES (
    @WayB_Code, @WayB_ChildCode, @WayB_BalanceCustCode, @WayB_BalanceCust, @WayB_ServerTime, @WayB_Payment,
    @WayB_OrderCode, @WayB_PriceMode, @WayB_TruckType, @WayB_ComType, @Wayb_BusinessType, @WayB_BeginAreaCode,
    @WayB_BeginAreaName, @WayB_BetwenAreaCode, @WayB_BetwenAreaName, @WayB_EndAreaCode, @WayB_EndAreaName,
    @WayB_OutWareHous, @WayB_OutWareHouseCode, @WayB_OutWareHouseName, @WayB_InWareHous,
    @WayB_InWareHouseCode, @WayB_InWareHouseName, @WayB_NoteMan, @WayB_NoteTel, @WayB_BorkType,
    @WayB_SuperviseType, @WayB_TradeType, @WayB_Plt, @WayB_Carton, @WayB_Cout, @WayB_Volume, @WayB_Weight,
    @WayB_NetWeight, @WayB_MaterialWeight, @WayB_Value, @Wayb_ShptNumber, @Wayb_DeliveryNumber,
    @WayB_ChkCompanyCode, @WayB_ChkCompany, @WayB_ChkAddress, @WayB_ChkTime, @Wayb_ChkPerson, @WayB_ChkTel,
    @WayB_PackUnit, @WayB_ExpensesWeight, @WayB_ValueCurrency, @WayB_Remk, @WayB_PickDeliveryState,
    @WayB_OrderKind, @WayB_OptCompany_Code, @WayB_OptCompany_Name, @Recorder, @RecordDate,
    @WayB_BalCompany_Code, @BlbeginCityCode, @BlbeginCity, @BltransferCityCode, @BltransferCity,
    @BlendcityCode, @Blendcity, @PriceMode, @STruckType, @SlbeginCityCode, @SlbeginCity, @SltransferCityCode,
    @SltransferCity, @SlendcityCode, @Slendcity, @CustInStock, @ByWarehouse, @IsIntegration)
GO
CREATE PROCEDURE P_WayBillCommand_Update
    @WayB_Code varchar(200), @WayB_ChildCode int, @WayB_BalanceCustCode varchar(200),
    @WayB_BalanceCust varchar(200), @WayB_ServerTime int, @WayB_Payment varchar(200),
    @WayB_OrderCode varchar(200), @WayB_PriceMode varchar(200), @WayB_TruckType varchar(200),
    @WayB_ComType varchar(200), @Wayb_BusinessType varchar(200), @WayB_BeginAreaCode varchar(200),
    @WayB_BeginAreaName varchar(200), @WayB_BetwenAreaCode varchar(200), @WayB_BetwenAreaName varchar(200),
    @WayB_EndAreaCode varchar(200), @WayB_EndAreaName varchar(200), @WayB_OutWareHous varchar(200),
    @WayB_OutWareHouseCode varchar(200), @WayB_OutWareHouseName varchar(200), @WayB_InWareHous varchar(200),
    @WayB_InWareHouseCode varchar(200), @WayB_InWareHouseName varchar(200), @WayB_NoteMan varchar(200),
    @WayB_NoteTel varchar(200), @WayB_BorkType varchar(200), @WayB_SuperviseType varchar(200),
    @WayB_TradeType varchar(200), @WayB_Plt decimal(18,4), @WayB_Carton decimal(18,4),
    @WayB_Cout decimal(18,4), @WayB_Volume decimal(18,4), @WayB_Weight decimal(18,4),
    @WayB_NetWeight decimal(18,4), @WayB_MaterialWeight decimal(18,4), @WayB_Value decimal(18,4),
    @Wayb_ShptNumber varchar(200), @Wayb_DeliveryNumber varchar(200), @WayB_ChkCompanyCode varchar(200),
    @WayB_ChkCompany varchar(200), @WayB_ChkAddress varchar(200), @WayB_ChkTime datetime,
    @Wayb_ChkPerson varchar(200), @WayB_ChkTel varchar(200), @WayB_PackUnit varchar(200),
    @WayB_ExpensesWeight decimal(18,4), @WayB_ValueCurrency varchar(200), @WayB_Remk varchar(200),
    @WayB_PickDeliveryState varchar(200), @WayB_OrderKind varchar(200), @WayB_OptCompany_Code varchar(200),
    @WayB_OptCompany_Name varchar(200), @Recorder varchar(200), @RecordDate datetime,
    @WayB_BalCompany_Code nvarchar(200), @BlbeginCityCode nvarchar(200), @BlbeginCity nvarchar(200),
    @BltransferCityCode nvarchar(200), @BltransferCity nvarchar(200), @BlendcityCode nvarchar(200),
    @Blendcity nvarchar(200), @PriceMode nvarchar(200), @STruckType nvarchar(200),
    @SlbeginCityCode nvarchar(200), @SlbeginCity nvarchar(200), @SltransferCityCode nvarchar(200),
    @SltransferCity nvarchar(200), @SlendcityCode nvarchar(200), @Slendcity nvarchar(200),
    @CustInStock nvarchar(200), @ByWarehouse nvarchar(200), @IsIntegration nvarchar(200)
AS
UPDATE T_WayBillCommand SET
    WayB_BalanceCustCode = @WayB_BalanceCustCode, WayB_BalanceCust = @WayB_BalanceCust,
    WayB_ServerTime = @WayB_ServerTime, WayB_Payment = @WayB_Payment, WayB_OrderCode = @WayB_OrderCode,
    WayB_PriceMode = @WayB_PriceMode, WayB_TruckType = @WayB_TruckType, WayB_ComType = @WayB_ComType,
    Wayb_BusinessType = @Wayb_BusinessType, WayB_BeginAreaCode = @WayB_BeginAreaCode,
    WayB_BeginAreaName = @WayB_BeginAreaName, WayB_BetwenAreaCode = @WayB_BetwenAreaCode,
    WayB_BetwenAreaName = @WayB_BetwenAreaName, WayB_EndAreaCode = @WayB_EndAreaCode,
    WayB_EndAreaName = @WayB_EndAreaName, WayB_OutWareHous = @WayB_OutWareHous,
    WayB_OutWareHouseCode = @WayB_OutWareHouseCode, WayB_OutWareHouseName = @WayB_OutWareHouseName,
    WayB_InWareHous = @WayB_InWareHous, WayB_InWareHouseCode = @WayB_InWareHouseCode,
    WayB_InWareHouseName = @WayB_InWareHouseName, WayB_NoteMan = @WayB_NoteMan, WayB_NoteTel = @WayB_NoteTel,
    WayB_BorkType = @WayB_BorkType, WayB_SuperviseType = @WayB_SuperviseType,
    WayB_TradeType = @WayB_TradeType, WayB_Plt = @WayB_Plt, WayB_Carton = @WayB_Carton,
    WayB_Cout = @WayB_Cout, WayB_Volume = @WayB_Volume, WayB_Weight = @WayB_Weight,
    WayB_NetWeight = @WayB_NetWeight, WayB_MaterialWeight = @WayB_MaterialWeight, WayB_Value = @WayB_Value,
    Wayb_ShptNumber = @Wayb_ShptNumber, Wayb_DeliveryNumber = @Wayb_DeliveryNumber,
    WayB_ChkCompanyCode = @WayB_ChkCompanyCode, WayB_ChkCompany = @WayB_ChkCompany,
    WayB_ChkAddress = @WayB_ChkAddress, WayB_ChkTime = @WayB_ChkTime, Wayb_ChkPerson = @Wayb_ChkPerson,
    WayB_ChkTel = @WayB_ChkTel, WayB_PackUnit = @WayB_PackUnit, WayB_ExpensesWeight = @WayB_ExpensesWeight,
    WayB_ValueCurrency = @WayB_ValueCurrency, WayB_Remk = @WayB_Remk,
    WayB_PickDeliveryState = @WayB_PickDeliveryState, WayB_OrderKind = @WayB_OrderKind,
    WayB_OptCompany_Code = @WayB_OptCompany_Code, WayB_OptCompany_Name = @WayB_OptCompany_Name,
    Recorder = @Recorder, RecordDate = @RecordDate, WayB_BalCompany_Code = @WayB_BalCompany_Code,
    BlbeginCityCode = @BlbeginCityCode, BlbeginCity = @BlbeginCity, BltransferCityCode = @BltransferCityCode,
    BltransferCity = @BltransferCity, BlendcityCode = @BlendcityCode, Blendcity = @Blendcity,
    PriceMode = @PriceMode, STruckType = @STruckType, SlbeginCityCode = @SlbeginCityCode,
    SlbeginCity = @SlbeginCity, SltransferCityCode = @SltransferCityCode, SltransferCity = @SltransferCity,
    SlendcityCode = @SlendcityCode, Slendcity = @Slendcity, CustInStock = @CustInStock,
    ByWarehouse = @ByWarehouse, IsIntegration = @IsIntegration
WHERE WayB_Code = @WayB_Code AND WayB_ChildCode = @WayB_ChildCode
GO
CREATE PROCEDURE P_WayBillCommand_Delete
    @WayB_Code varchar(200), @WayB_ChildCode int
AS
DELETE FROM T_WayBillCommand WHERE WayB_Code = @WayB_Code AND WayB_ChildCode = @WayB_ChildCode
GO
CREATE PROCEDURE P_WayBillCommand_TP_ADD
    @ID int OUTPUT, @DispatchingCode varchar(200), @WayB_Code varchar(200), @WayB_ChildCode int,
    @WayB_BalanceCustCode varchar(200), @WayB_BalanceCust varchar(200), @WayB_OrderCode varchar(200),
    @TP_Address varchar(200), @TP_Address_End varchar(200), @TP_Time datetime, @TP_Person varchar(200),
    @TP_Tel varchar(200), @TP_Type varchar(200), @TP_TruckType varchar(200),
    @TP_BLBeginAreaCode nvarchar(200), @TP_BLBeginAreaName nvarchar(200), @TP_BLEndAreaCode nvarchar(200),
    @TP_BLEndAreaName nvarchar(200), @TP_IsContainCharge varchar(200), @Recorder varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200), @TP_Repeat varchar(200),
    @TP_Carry varchar(200), @TP_Remark varchar(200)
AS
INSERT INTO T_WayBillCommand_TP (
    DispatchingCode, WayB_Code, WayB_ChildCode, WayB_BalanceCustCode, WayB_BalanceCust, WayB_OrderCode,
    TP_Address, TP_Address_End, TP_Time, TP_Person, TP_Tel, TP_Type, TP_TruckType, TP_BLBeginAreaCode,
    TP_BLBeginAreaName, TP_BLEndAreaCode, TP_BLEndAreaName, TP_IsContainCharge, Recorder,
    Operation_Company_Code, Sys_Company_Code, TP_Repeat, TP_Carry, TP_Remark)
VALUES (
    @DispatchingCode, @WayB_Code, @WayB_ChildCode, @WayB_BalanceCustCode, @WayB_BalanceCust, @WayB_OrderCode,
    @TP_Address, @TP_Address_End, @TP_Time, @TP_Person, @TP_Tel, @TP_Type, @TP_TruckType, @TP_BLBeginAreaCode,
    @TP_BLBeginAreaName, @TP_BLEndAreaCode, @TP_BLEndAreaName, @TP_IsContainCharge, @Recorder,
    @Operation_Company_Code, @Sys_Company_Code, @TP_Repeat, @TP_Carry, @TP_Remark)
SET @ID = SCOPE_IDENTITY()
GO
CREATE PROCEDURE P_WayBillCommand_TP_Update
    @ID int, @DispatchingCode varchar(200), @WayB_Code varchar(200), @WayB_ChildCode int,
    @WayB_BalanceCustCode varchar(200), @WayB_BalanceCust varchar(200), @WayB_OrderCode varchar(200),
    @TP_Address varchar(200), @TP_Address_End varchar(200), @TP_Time datetime, @TP_Person varchar(200),
    @TP_Tel varchar(200), @TP_Type varchar(200), @TP_TruckType varchar(200),
    @TP_BLBeginAreaCode nvarchar(200), @TP_BLBeginAreaName nvarchar(200), @TP_BLEndAreaCode nvarchar(200),
    @TP_BLEndAreaName nvarchar(200), @TP_IsContainCharge varchar(200), @Modifier varchar(200),
    @ModifyDate datetime, @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @TP_Repeat varchar(200), @TP_Carry varchar(200), @TP_Remark varchar(200)
AS
UPDATE T_WayBillCommand_TP SET
    DispatchingCode = @DispatchingCode, WayB_Code = @WayB_Code, WayB_ChildCode = @WayB_ChildCode,
    WayB_BalanceCustCode = @WayB_BalanceCustCode, WayB_BalanceCust = @WayB_BalanceCust,
    WayB_OrderCode = @WayB_OrderCode, TP_Address = @TP_Address, TP_Address_End = @TP_Address_End,
    TP_Time = @TP_Time, TP_Person = @TP_Person, TP_Tel = @TP_Tel, TP_Type = @TP_Type,
    TP_TruckType = @TP_TruckType, TP_BLBeginAreaCode = @TP_BLBeginAreaCode,
    TP_BLBeginAreaName = @TP_BLBeginAreaName, TP_BLEndAreaCode = @TP_BLEndAreaCode,
    TP_BLEndAreaName = @TP_BLEndAreaName, TP_IsContainCharge = @TP_IsContainCharge, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code, TP_Repeat = @TP_Repeat, TP_Carry = @TP_Carry, TP_Remark = @TP_Remark
WHERE ID = @ID
GO
CREATE PROCEDURE P_WayBillCommand_TP_Delete
    @ID int
AS
DELETE FROM T_WayBillCommand_TP WHERE ID = @ID
GO

-- Pick-up/delivery dispatch bill (TP + number, taken by the caller), written to the short-transfer main.
CREATE PROCEDURE P_WayBillCommandTPDC_ADD
    @BillCode varchar(200), @DC_DingCheFangShi varchar(200), @DC_KindName varchar(200),
    @DC_Model varchar(200), @DC_IsGoFreeway varchar(200), @DC_ComputeVehicleDate datetime,
    @DC_ComputeFinishDate datetime, @DC_Remark varchar(200), @DC_Recorder varchar(200),
    @DC_StartPlaceName varchar(200), @DC_TransferPlaceName varchar(200), @DC_EndPlaceName varchar(200)
AS
INSERT INTO T_ShortTransShipMain (
    BillCode, DC_DingCheFangShi, DC_KindName, DC_Model, DC_IsGoFreeway, DC_ComputeVehicleDate,
    DC_ComputeFinishDate, DC_Remark, DC_Recorder, DC_StartPlaceName, DC_TransferPlaceName, DC_EndPlaceName)
VALUES (
    @BillCode, @DC_DingCheFangShi, @DC_KindName, @DC_Model, @DC_IsGoFreeway, @DC_ComputeVehicleDate,
    @DC_ComputeFinishDate, @DC_Remark, @DC_Recorder, @DC_StartPlaceName, @DC_TransferPlaceName,
    @DC_EndPlaceName)
GO

-- Sub-orders of a value-added charge.
CREATE PROCEDURE p_T_CsPortGoodsAddValueSubOrder_add
    @WaybSeq int, @WayB_Code varchar(200), @WayB_SubCode varchar(200), @WayB_ChildCode int,
    @WayB_OrderCode varchar(200)
AS
INSERT INTO T_CsPortGoodsAddValueSubOrder (
    WaybSeq, WayB_Code, WayB_SubCode, WayB_ChildCode, WayB_OrderCode, RowID)
VALUES (
    @WaybSeq, @WayB_Code, @WayB_SubCode, @WayB_ChildCode, @WayB_OrderCode, NEWID())
GO
CREATE PROCEDURE p_T_CsPortGoodsAddValueSubOrder_delete
    @RowID uniqueidentifier
AS
DELETE FROM T_CsPortGoodsAddValueSubOrder WHERE RowID = @RowID
GO

-- POD / transaction comparison sheet; p_T_CsPortGoodsPODMain_add numbers it POD + six digits
-- (DocType POD); p_T_CsPortGoodsPODDetail_add answers a line without goods name in @er_out and skips it.
CREATE PROCEDURE p_T_CsPortGoodsPODMain_add
    @PODCode varchar(50) OUTPUT, @BeginArea varchar(200), @EndArea varchar(200), @ShipperCode varchar(200),
    @ShipperCompany varchar(200), @ConsigneeCode varchar(200), @ConsigneeCompany varchar(200),
    @IsWareHous varchar(200), @WareHouseCode varchar(200), @WareHouseName varchar(200),
    @InvoiceNo varchar(200), @Plt decimal(18,4), @Carton decimal(18,4), @Weight decimal(18,4),
    @NetWeight decimal(18,4), @Volume decimal(18,4), @OptCompany_Code varchar(200),
    @OptCompany_Name varchar(200), @Recorder varchar(200), @RecordDate datetime
AS
DECLARE @n int
EXEC p_getSysDocNO @DocType = 'POD', @numMaxNO = @n OUTPUT
SET @PODCode = 'POD' + RIGHT('000000' + CAST(@n AS varchar(10)), 6)
INSERT INTO T_CsPortGoodsPODMain (
    PODCode, BeginArea, EndArea, ShipperCode, ShipperCompany, ConsigneeCode, ConsigneeCompany, IsWareHous,
    WareHouseCode, WareHouseName, InvoiceNo, Plt, Carton, Weight, NetWeight, Volume, OptCompany_Code,
    OptCompany_Name, Recorder, RecordDate)
VALUES (
    @PODCode, @BeginArea, @EndArea, @ShipperCode, @ShipperCompany, @ConsigneeCode, @ConsigneeCompany,
    @IsWareHous, @WareHouseCode, @WareHouseName, @InvoiceNo, @Plt, @Carton, @Weight, @NetWeight, @Volume,
    @OptCompany_Code, @OptCompany_Name, @Recorder, @RecordDate)
GO
CREATE PROCEDURE p_T_CsPortGoodsPODMain_update
    @PODCode varchar(50), @BeginArea varchar(200), @EndArea varchar(200), @ShipperCode varchar(200),
    @ShipperCompany varchar(200), @ConsigneeCode varchar(200), @ConsigneeCompany varchar(200),
    @IsWareHous varchar(200), @WareHouseCode varchar(200), @WareHouseName varchar(200),
    @InvoiceNo varchar(200), @Plt decimal(18,4), @Carton decimal(18,4), @Weight decimal(18,4),
    @NetWeight decimal(18,4), @Volume decimal(18,4), @OptCompany_Code varchar(200),
    @OptCompany_Name varchar(200), @Recorder varchar(200), @RecordDate datetime
AS
UPDATE T_CsPortGoodsPODMain SET
    BeginArea = @BeginArea, EndArea = @EndArea, ShipperCode = @ShipperCode, ShipperCompany = @ShipperCompany,
    ConsigneeCode = @ConsigneeCode, ConsigneeCompany = @ConsigneeCompany, IsWareHous = @IsWareHous,
    WareHouseCode = @WareHouseCode, WareHouseName = @WareHouseName, InvoiceNo = @InvoiceNo, Plt = @Plt,
    Carton = @Carton, Weight = @Weight, NetWeight = @NetWeight, Volume = @Volume,
    OptCompany_Code = @OptCompany_Code, OptCompany_Name = @OptCompany_Name, Recorder = @Recorder,
    RecordDate = @RecordDate
WHERE PODCode = @PODCode
GO
CREATE PROCEDURE p_T_CsPortGoodsPODMain_delete
    @PODCode varchar(50)
AS
DELETE FROM T_CsPortGoodsPODMain WHERE PODCode = @PODCode
GO
CREATE PROCEDURE p_T_CsPortGoodsPODDetail_add
    @er_out varchar(2000) OUTPUT, @PODCode varchar(200), @Seq int, @HSCode varchar(200), @HSNo varchar(200),
    @BooksNumeber varchar(200), @GoodsName varchar(200), @MaterialsIssue varchar(200), @Unit varchar(200),
    @Count decimal(18,4), @Carton decimal(18,4), @Plate decimal(18,4), @Weight decimal(18,4),
    @NetWeight decimal(18,4), @Volume decimal(18,4), @Prices decimal(18,4), @Money decimal(18,4),
    @Brand varchar(200), @CustCode varchar(200), @CIQGoodsSpecs varchar(200), @Currency varchar(200),
    @OrgCountry varchar(200), @DestCountry varchar(200)
AS
IF ISNULL(@GoodsName, '') = ''
BEGIN
    SET @er_out = '第' + CAST(@Seq AS varchar(10)) + '行品名不能为空。'
    RETURN
END
SET @er_out = ''
INSERT INTO T_CsPortGoodsPODDetail (
    PODCode, Seq, HSCode, HSNo, BooksNumeber, GoodsName, MaterialsIssue, Unit, Count, Carton, Plate, Weight,
    NetWeight, Volume, Prices, Money, Brand, CustCode, CIQGoodsSpecs, Currency, OrgCountry, DestCountry)
VALUES (
    @PODCode, @Seq, @HSCode, @HSNo, @BooksNumeber, @GoodsName, @MaterialsIssue, @Unit, @Count, @Carton,
    @Plate, @Weight, @NetWeight, @Volume, @Prices, @Money, @Brand, @CustCode, @CIQGoodsSpecs, @Currency,
    @OrgCountry, @DestCountry)
GO
CREATE PROCEDURE p_T_CsPortGoodsPODDetail_update
    @PODCode varchar(200), @Seq int, @HSCode varchar(200), @HSNo varchar(200), @BooksNumeber varchar(200),
    @GoodsName varchar(200), @MaterialsIssue varchar(200), @Unit varchar(200), @Count decimal(18,4),
    @Carton decimal(18,4), @Plate decimal(18,4), @Weight decimal(18,4), @NetWeight decimal(18,4),
    @Volume decimal(18,4), @Prices decimal(18,4), @Money decimal(18,4), @Brand varchar(200)
AS
UPDATE T_CsPortGoodsPODDetail SET
    HSCode = @HSCode, HSNo = @HSNo, BooksNumeber = @BooksNumeber, GoodsName = @GoodsName,
    MaterialsIssue = @MaterialsIssue, Unit = @Unit, Count = @Count, Carton = @Carton, Plate = @Plate,
    Weight = @Weight, NetWeight = @NetWeight, Volume = @Volume, Prices = @Prices, Money = @Money,
    Brand = @Brand
WHERE PODCode = @PODCode AND Seq = @Seq
GO
CREATE PROCEDURE p_T_CsPortGoodsPODDetail_delete
    @PODCode varchar(50)
AS
DELETE FROM T_CsPortGoodsPODDetail WHERE PODCode = @PODCode
GO
CREATE VIEW V_T_CsPortGoodsPODDetail AS
SELECT d.*, m.ShipperCompany, m.ConsigneeCompany, m.InvoiceNo
FROM T_CsPortGoodsPODDetail d INNER JOIN T_CsPortGoodsPODMain m ON m.PODCode = d.PODCode
GO

-- Customer bookings; a booking (BK_NO) has detail lines (BK_LINENO) and packing lines (BK_Line).
CREATE PROCEDURE P_TB_CustBookingInfo_ADD
    @BK_NO varchar(200), @BK_TYPE varchar(200), @BK_Date varchar(200), @BK_WB_NO varchar(200),
    @BK_Old_WB_NO varchar(200), @BK_BusinessType varchar(200), @BK_OptSel varchar(200),
    @BK_BillCustCode varchar(200), @BK_BillCustName varchar(200), @BK_PAYMENT varchar(200),
    @BK_ACCT_COMPANY varchar(200), @BK_RP_NO varchar(200), @BK_PriceType varchar(200),
    @BK_RTCODE_F varchar(200), @BK_RTNAME_F varchar(200), @BK_RTCODE_S varchar(200),
    @BK_RTNAME_S varchar(200), @BK_CHGUNIT_F varchar(200), @BK_CHGQTY_F decimal(18,4),
    @BK_CHGUNIT_S varchar(200), @BK_CHGQTY_S decimal(18,4), @BK_BROKER_SEL varchar(200),
    @BK_BROKER_CutDateTime varchar(200), @BK_BeginCity_Name varchar(200), @BK_PickAllFlag varchar(200),
    @BK_DeliAllFlag varchar(200), @BK_Pick_Flag varchar(200), @BK_Pick_Cust_Flag varchar(200),
    @BK_INSTOCK_CODE varchar(200), @BK_PickDateTime varchar(200), @BK_ShipperCode varchar(200),
    @BK_ShipperName varchar(200), @BK_ShipperPerson varchar(200), @BK_ShipperTel varchar(200),
    @BK_PickAddrInfo varchar(200), @BK_PickOptInfo varchar(200), @BK_EndCity_Name varchar(200),
    @BK_ConsigneeCode varchar(200), @BK_ConsigneeName varchar(200), @BK_Deli_Flag varchar(200),
    @BK_Deli_Cust_Flag varchar(200), @BK_DeliDateTime varchar(200), @BK_ConsigneePerson varchar(200),
    @BK_ConsigneeTel varchar(200), @BK_DeliAddrInfo varchar(200), @BK_DeliOptInfo varchar(200),
    @BK_Insurance_Flag varchar(200), @BK_InvNo_List varchar(200), @BK_SUM_ITM_NAME varchar(200),
    @BK_TOT_PCS decimal(18,4), @BK_TOT_PLT decimal(18,4), @BK_TOT_CTN decimal(18,4),
    @BK_TOT_QTY decimal(18,4), @BK_TOT_QTY_UNIT varchar(200), @BK_ToT_VOL decimal(18,4),
    @BK_ToT_NT decimal(18,4), @BK_ToT_WT decimal(18,4), @BK_VOL_XISHU decimal(18,4),
    @BK_ToT_VOL_WT decimal(18,4), @BK_ToT_CHG_WT decimal(18,4), @BK_ToT_Value decimal(18,4),
    @BK_Value_Ccy varchar(200), @BK_Sales varchar(200), @BK_Rmk varchar(200), @BK_WB_FLAG varchar(200),
    @BK_STATUS varchar(200), @Recorder varchar(200), @RecordDate varchar(200), @Modifier varchar(200),
    @ModifyDate varchar(200)
AS
INSERT INTO TB_CustBookingInfo (
    BK_NO, BK_TYPE, BK_Date, BK_WB_NO, BK_Old_WB_NO, BK_BusinessType, BK_OptSel, BK_BillCustCode,
    BK_BillCustName, BK_PAYMENT, BK_ACCT_COMPANY, BK_RP_NO, BK_PriceType, BK_RTCODE_F, BK_RTNAME_F,
    BK_RTCODE_S, BK_RTNAME_S, BK_CHGUNIT_F, BK_CHGQTY_F, BK_CHGUNIT_S, BK_CHGQTY_S, BK_BROKER_SEL,
    BK_BROKER_CutDateTime, BK_BeginCity_Name, BK_PickAllFlag, BK_DeliAllFlag, BK_Pick_Flag, BK_Pick_Cust_Flag,
    BK_INSTOCK_CODE, BK_PickDateTime, BK_ShipperCode, BK_ShipperName, BK_ShipperPerson, BK_ShipperTel,
    BK_PickAddrInfo, BK_PickOptInfo, BK_EndCity_Name, BK_ConsigneeCode, BK_ConsigneeName, BK_Deli_Flag,
    BK_Deli_Cust_Flag, BK_DeliDateTime, BK_ConsigneePerson, BK_ConsigneeTel, BK_DeliAddrInfo, BK_DeliOptInfo,
    BK_Insurance_Flag, BK_InvNo_List, BK_SUM_ITM_NAME, BK_TOT_PCS, BK_TOT_PLT, BK_TOT_CTN, BK_TOT_QTY,
    BK_TOT_QTY_UNIT, BK_ToT_VOL, BK_ToT_NT, BK_ToT_WT, BK_VOL_XISHU, BK_ToT_VOL_WT, BK_ToT_CHG_WT,
    BK_ToT_Value, BK_Value_Ccy, BK_Sales, BK_Rmk, BK_WB_FLAG, BK_STATUS, Recorder, RecordDate, Modifier,
    ModifyDate)
VALUES (
    @BK_NO, @BK_TYPE, @BK_Date, @BK_WB_NO, @BK_Old_WB_NO, @BK_BusinessType, @BK_OptSel, @BK_BillCustCode,
    @BK_BillCustName, @BK_PAYMENT, @BK_ACCT_COMPANY, @BK_RP_NO, @BK_PriceType, @BK_RTCODE_F, @BK_RTNAME_F,
    @BK_RTCODE_S, @BK_RTNAME_S, @BK_CHGUNIT_F, @BK_CHGQTY_F, @BK_CHGUNIT_S, @BK_CHGQTY_S, @BK_BROKER_SEL,
    @BK_BROKER_CutDateTime, @BK_BeginCity_Name, @BK_PickAllFlag, @BK_DeliAllFlag, @BK_Pick_Flag,
    @BK_Pick_Cust_Flag, @BK_INSTOCK_CODE, @BK_PickDateTime, @BK_ShipperCode, @BK_ShipperName,
    @BK_ShipperPerson, @BK_ShipperTel, @BK_PickAddrInfo, @BK_PickOptInfo, @BK_EndCity_Name, @BK_ConsigneeCode,
    @BK_ConsigneeName, @BK_Deli_Flag, @BK_Deli_Cust_Flag, @BK_DeliDateTime, @BK_ConsigneePerson,
    @BK_ConsigneeTel, @BK_DeliAddrInfo, @BK_DeliOptInfo, @BK_Insurance_Flag, @BK_InvNo_List, @BK_SUM_ITM_NAME,
    @BK_TOT_PCS, @BK_TOT_PLT, @BK_TOT_CTN, @BK_TOT_QTY, @BK_TOT_QTY_UNIT, @BK_ToT_VOL, @BK_ToT_NT, @BK_ToT_WT,
    @BK_VOL_XISHU, @BK_ToT_VOL_WT, @BK_ToT_CHG_WT, @BK_ToT_Value, @BK_Value_Ccy, @BK_Sales, @BK_Rmk,
    @BK_WB_FLAG, @BK_STATUS, @Recorder, @RecordDate, @Modifier, @ModifyDate)
GO
CREATE PROCEDURE P_TB_CustBookingInfo_Update
    @BK_NO varchar(200), @BK_TYPE varchar(200), @BK_Date varchar(200), @BK_WB_NO varchar(200),
    @BK_Old_WB_NO varchar(200), @BK_BusinessType varchar(200), @BK_OptSel varchar(200),
    @BK_BillCustCode varchar(200), @BK_BillCustName varchar(200), @BK_PAYMENT varchar(200),
    @BK_ACCT_COMPANY varchar(200), @BK_RP_NO varchar(200), @BK_PriceType varchar(200),
    @BK_RTCODE_F varchar(200), @BK_RTNAME_F varchar(200), @BK_RTCODE_S varchar(200),
    @BK_RTNAME_S varchar(200), @BK_CHGUNIT_F varchar(200), @BK_CHGQTY_F decimal(18,4),
    @BK_CHGUNIT_S varchar(200), @BK_CHGQTY_S decimal(18,4), @BK_BROKER_SEL varchar(200),
    @BK_BROKER_CutDateTime varchar(200), @BK_BeginCity_Name varchar(200), @BK_PickAllFlag varchar(200),
    @BK_DeliAllFlag varchar(200), @BK_Pick_Flag varchar(200), @BK_Pick_Cust_Flag varchar(200),
    @BK_INSTOCK_CODE varchar(200), @BK_PickDateTime varchar(200), @BK_ShipperCode varchar(200),
    @BK_ShipperName varchar(200), @BK_ShipperPerson varchar(200), @BK_ShipperTel varchar(200),
    @BK_PickAddrInfo varchar(200), @BK_PickOptInfo varchar(200), @BK_EndCity_Name varchar(200),
    @BK_ConsigneeCode varchar(200), @BK_ConsigneeName varchar(200), @BK_Deli_Flag varchar(200),
    @BK_Deli_Cust_Flag varchar(200), @BK_DeliDateTime varchar(200), @BK_ConsigneePerson varchar(200),
    @BK_ConsigneeTel varchar(200), @BK_DeliAddrInfo varchar(200), @BK_DeliOptInfo varchar(200),
    @BK_Insurance_Flag varchar(200), @BK_InvNo_List varchar(200), @BK_SUM_ITM_NAME varchar(200),
    @BK_TOT_PCS decimal(18,4), @BK_TOT_PLT decimal(18,4), @BK_TOT_CTN decimal(18,4),
    @BK_TOT_QTY decimal(18,4), @BK_TOT_QTY_UNIT varchar(200), @BK_ToT_VOL decimal(18,4),
    @BK_ToT_NT decimal(18,4), @BK_ToT_WT decimal(18,4), @BK_VOL_XISHU decimal(18,4),
    @BK_ToT_VOL_WT decimal(18,4), @BK_ToT_CHG_WT decimal(18,4), @BK_ToT_Value decimal(18,4),
    @BK_Value_Ccy varchar(200), @BK_Sales varchar(200), @BK_Rmk varchar(200), @BK_WB_FLAG varchar(200),
    @BK_STATUS varchar(200), @Recorder varchar(200), @RecordDate varchar(200), @Modifier varchar(200),
    @ModifyDate varchar(200)
AS
UPDATE TB_CustBookingInfo SET
    BK_TYPE = @BK_TYPE, BK_Date = @BK_Date, BK_WB_NO = @BK_WB_NO, BK_Old_WB_NO = @BK_Old_WB_NO,
    BK_BusinessType = @BK_BusinessType, BK_OptSel = @BK_OptSel, BK_BillCustCode = @BK_BillCustCode,
    BK_BillCustName = @BK_BillCustName, BK_PAYMENT = @BK_PAYMENT, BK_ACCT_COMPANY = @BK_ACCT_COMPANY,
    BK_RP_NO = @BK_RP_NO, BK_PriceType = @BK_PriceType, BK_RTCODE_F = @BK_RTCODE_F,
    BK_RTNAME_F = @BK_RTNAME_F, BK_RTCODE_S = @BK_RTCODE_S, BK_RTNAME_S = @BK_RTNAME_S,
    BK_CHGUNIT_F = @BK_CHGUNIT_F, BK_CHGQTY_F = @BK_CHGQTY_F, BK_CHGUNIT_S = @BK_CHGUNIT_S,
    BK_CHGQTY_S = @BK_CHGQTY_S, BK_BROKER_SEL = @BK_BROKER_SEL,
    BK_BROKER_CutDateTime = @BK_BROKER_CutDateTime, BK_BeginCity_Name = @BK_BeginCity_Name,
    BK_PickAllFlag = @BK_PickAllFlag, BK_DeliAllFlag = @BK_DeliAllFlag, BK_Pick_Flag = @BK_Pick_Flag,
    BK_Pick_Cust_Flag = @BK_Pick_Cust_Flag, BK_INSTOCK_CODE = @BK_INSTOCK_CODE,
    BK_PickDateTime = @BK_PickDateTime, BK_ShipperCode = @BK_ShipperCode, BK_ShipperName = @BK_ShipperName,
    BK_ShipperPerson = @BK_ShipperPerson, BK_ShipperTel = @BK_ShipperTel, BK_PickAddrInfo = @BK_PickAddrInfo,
    BK_PickOptInfo = @BK_PickOptInfo, BK_EndCity_Name = @BK_EndCity_Name,
    BK_ConsigneeCode = @BK_ConsigneeCode, BK_ConsigneeName = @BK_ConsigneeName, BK_Deli_Flag = @BK_Deli_Flag,
    BK_Deli_Cust_Flag = @BK_Deli_Cust_Flag, BK_DeliDateTime = @BK_DeliDateTime,
    BK_ConsigneePerson = @BK_ConsigneePerson, BK_ConsigneeTel = @BK_ConsigneeTel,
    BK_DeliAddrInfo = @BK_DeliAddrInfo, BK_DeliOptInfo = @BK_DeliOptInfo,
    BK_Insurance_Flag = @BK_Insurance_Flag, BK_InvNo_List = @BK_InvNo_List,
    BK_SUM_ITM_NAME = @BK_SUM_ITM_NAME, BK_TOT_PCS = @BK_TOT_PCS, BK_TOT_PLT = @BK_TOT_PLT,
    BK_TOT_CTN = @BK_TOT_CTN, BK_TOT_QTY = @BK_TOT_QTY, BK_TOT_QTY_UNIT = @BK_TOT_QTY_UNIT,
    BK_ToT_VOL = @BK_ToT_VOL, BK_ToT_NT = @BK_ToT_NT, BK_ToT_WT = @BK_ToT_WT, BK_VOL_XISHU = @BK_VOL_XISHU,
    BK_ToT_VOL_WT = @BK_ToT_VOL_WT, BK_ToT_CHG_WT = @BK_ToT_CHG_WT, BK_ToT_Value = @BK_ToT_Value,
    BK_Value_Ccy = @BK_Value_Ccy, BK_Sales = @BK_Sales, BK_Rmk = @BK_Rmk, BK_WB_FLAG = @BK_WB_FLAG,
    BK_STATUS = @BK_STATUS, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate
WHERE BK_NO = @BK_NO
GO
CREATE PROCEDURE P_TB_CustBookingInfo_Delete
    @BK_NO varchar(200)
AS
DELETE FROM TB_CustBookingInfo WHERE BK_NO = @BK_NO
GO
CREATE PROCEDURE P_TB_CustBookingDetail_ADD
    @BK_NO varchar(200), @BK_LINENO int, @BK_OLD_NO varchar(200), @BK_ITM_NO varchar(200),
    @BK_ITM_NAME varchar(200), @BK_PO_NO varchar(200), @BK_INV_NO varchar(200), @BK_ITM_QTY decimal(18,4),
    @BK_ITM_QTY_UNIT varchar(200), @BK_ITM_PRICE decimal(18,4), @BK_ITM_AMT decimal(18,4),
    @BK_ITM_CcyCode varchar(200), @BK_ITM_PLT decimal(18,4), @BK_ITM_CTN decimal(18,4),
    @BK_ITM_WT decimal(18,4), @BK_ITM_NT decimal(18,4), @BK_ITM_VOL decimal(18,4)
AS
INSERT INTO TB_CustBookingDetail (
    BK_NO, BK_LINENO, BK_OLD_NO, BK_ITM_NO, BK_ITM_NAME, BK_PO_NO, BK_INV_NO, BK_ITM_QTY, BK_ITM_QTY_UNIT,
    BK_ITM_PRICE, BK_ITM_AMT, BK_ITM_CcyCode, BK_ITM_PLT, BK_ITM_CTN, BK_ITM_WT, BK_ITM_NT, BK_ITM_VOL)
VALUES (
    @BK_NO, @BK_LINENO, @BK_OLD_NO, @BK_ITM_NO, @BK_ITM_NAME, @BK_PO_NO, @BK_INV_NO, @BK_ITM_QTY,
    @BK_ITM_QTY_UNIT, @BK_ITM_PRICE, @BK_ITM_AMT, @BK_ITM_CcyCode, @BK_ITM_PLT, @BK_ITM_CTN, @BK_ITM_WT,
    @BK_ITM_NT, @BK_ITM_VOL)
GO
CREATE PROCEDURE P_TB_CustBookingDetail_Update
    @BK_NO varchar(200), @BK_LINENO int, @BK_OLD_NO varchar(200), @BK_ITM_NO varchar(200),
    @BK_ITM_NAME varchar(200), @BK_PO_NO varchar(200), @BK_INV_NO varchar(200), @BK_ITM_QTY decimal(18,4),
    @BK_ITM_QTY_UNIT varchar(200), @BK_ITM_PRICE decimal(18,4), @BK_ITM_AMT decimal(18,4),
    @BK_ITM_CcyCode varchar(200), @BK_ITM_PLT decimal(18,4), @BK_ITM_CTN decimal(18,4),
    @BK_ITM_WT decimal(18,4), @BK_ITM_NT decimal(18,4), @BK_ITM_VOL decimal(18,4)
AS
UPDATE TB_CustBookingDetail SET
    BK_OLD_NO = @BK_OLD_NO, BK_ITM_NO = @BK_ITM_NO, BK_ITM_NAME = @BK_ITM_NAME, BK_PO_NO = @BK_PO_NO,
    BK_INV_NO = @BK_INV_NO, BK_ITM_QTY = @BK_ITM_QTY, BK_ITM_QTY_UNIT = @BK_ITM_QTY_UNIT,
    BK_ITM_PRICE = @BK_ITM_PRICE, BK_ITM_AMT = @BK_ITM_AMT, BK_ITM_CcyCode = @BK_ITM_CcyCode,
    BK_ITM_PLT = @BK_ITM_PLT, BK_ITM_CTN = @BK_ITM_CTN, BK_ITM_WT = @BK_ITM_WT, BK_ITM_NT = @BK_ITM_NT,
    BK_ITM_VOL = @BK_ITM_VOL
WHERE BK_NO = @BK_NO AND BK_LINENO = @BK_LINENO
GO
CREATE PROCEDURE P_TB_CustBookingDetail_Delete
    @BK_NO varchar(200)
AS
DELETE FROM TB_CustBookingDetail WHERE BK_NO = @BK_NO
GO
CREATE PROCEDURE P_TB_CustBookingPacking_ADD
    @BK_NO varchar(200), @BK_Line int, @BK_PK_TYPE varchar(200), @BK_PLT_NO varchar(200),
    @BK_PK_LH decimal(18,4), @BK_PK_WH decimal(18,4), @BK_PK_HH decimal(18,4), @BK_PK_QTY decimal(18,4),
    @BK_PK_VOL decimal(18,4)
AS
INSERT INTO TB_CustBookingPacking (
    BK_NO, BK_Line, BK_PK_TYPE, BK_PLT_NO, BK_PK_LH, BK_PK_WH, BK_PK_HH, BK_PK_QTY, BK_PK_VOL)
VALUES (
    @BK_NO, @BK_Line, @BK_PK_TYPE, @BK_PLT_NO, @BK_PK_LH, @BK_PK_WH, @BK_PK_HH, @BK_PK_QTY, @BK_PK_VOL)
GO
CREATE PROCEDURE P_TB_CustBookingPacking_Update
    @BK_NO varchar(200), @BK_Line int, @BK_PK_TYPE varchar(200), @BK_PLT_NO varchar(200),
    @BK_PK_LH decimal(18,4), @BK_PK_WH decimal(18,4), @BK_PK_HH decimal(18,4), @BK_PK_QTY decimal(18,4),
    @BK_PK_VOL decimal(18,4)
AS
UPDATE TB_CustBookingPacking SET
    BK_PK_TYPE = @BK_PK_TYPE, BK_PLT_NO = @BK_PLT_NO, BK_PK_LH = @BK_PK_LH, BK_PK_WH = @BK_PK_WH,
    BK_PK_HH = @BK_PK_HH, BK_PK_QTY = @BK_PK_QTY, BK_PK_VOL = @BK_PK_VOL
WHERE BK_NO = @BK_NO AND BK_Line = @BK_Line
GO
CREATE PROCEDURE P_TB_CustBookingPacking_Delete
    @BK_NO varchar(200)
AS
DELETE FROM TB_CustBookingPacking WHERE BK_NO = @BK_NO
GO


-- Pickers. Stock free to pick (not locked) and all stock, numbered by Seq.
CREATE VIEW V_ExpectEnterSelectWarehouseStock_xxj AS
SELECT * FROM T_warehouseStock WHERE ISNULL(Locked, '') <> 'Y'
GO
CREATE VIEW V_Warehouse_WayStock AS
SELECT * FROM T_warehouseStock
GO
CREATE PROCEDURE P_SelectWaybCommandDetails
    @Wayb_Code varchar(200), @WayB_ChildCode int
AS
SELECT * FROM T_WayBillDetail WHERE WayB_Code = @Wayb_Code AND WayB_ChildCode = @WayB_ChildCode ORDER BY WayB_Seq
GO

-- The TP commands seen by the dispatch bill, and the bill code written back to one of them.
CREATE VIEW V_T_WayBillCommand_TP AS
SELECT * FROM T_WayBillCommand_TP
GO
CREATE PROCEDURE P_WayBillCommandTP_BillCode_Update
    @ID int, @BillCode varchar(200)
AS
UPDATE T_WayBillCommand_TP SET BillCode = @BillCode WHERE ID = @ID
GO

-- Dispatch print data: the dispatch, its lines, its pick/deliver commands, their waybills and goods.
CREATE PROCEDURE P_SelectReportHandoverMain_Order
    @InDispatchingCode varchar(20)
AS
SELECT * FROM T_trafficRegisterVehicleInfo WHERE DispatchingCode = @InDispatchingCode
SELECT * FROM T_trafficRegisterVehicleInfoDetails WHERE DispatchingCode = @InDispatchingCode
SELECT * FROM T_WayBillCommand_TP WHERE DispatchingCode = @InDispatchingCode ORDER BY ID
SELECT * FROM T_WayBill WHERE WayB_Code IN (SELECT WayB_Code FROM T_WayBillCommand_TP WHERE DispatchingCode = @InDispatchingCode)
SELECT * FROM T_WayBillDetail WHERE WayB_Code IN (SELECT WayB_Code FROM T_WayBillCommand_TP WHERE DispatchingCode = @InDispatchingCode)
ORDER BY WayB_Code, WayB_ChildCode, WayB_Seq
GO
