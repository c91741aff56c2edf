-- Customer area: customer master, linkmen, sales owners, notify parties, suppliers,
-- freight sales prices, contract quotes and value-added service prices.

-- Customer master (DALT_custExisting). P_LatentCust_ADD_new gives the customer its code,
-- 'KH' + a six-digit running number from p_getSysDocNO, and hands it back in @Cust_Code.
CREATE PROCEDURE P_LatentCust_ADD_new
    @Cust_Code varchar(20) OUTPUT,
    @Cust_Type varchar(200), @Cust_BalanceType varchar(200), @Cust_Name varchar(200), @Cust_Name_Eng varchar(200),
    @Cust_Name_Short varchar(200), @Cust_Name_Short_Eng varchar(200), @Cust_Address varchar(200), @Cust_Address_Eng varchar(200),
    @Legal_Person varchar(200), @Link_Man varchar(200), @Cust_Business_Enrol varchar(200), @Business_Check varchar(200),
    @Cust_Bank varchar(200), @Cust_Bank_Eng varchar(200), @Cust_Bank_Address varchar(200), @Cust_Bank_Address_Eng varchar(200),
    @Cust_Bank_Code varchar(200), @Cust_Internet varchar(200), @Cust_Email varchar(200), @Cust_Phone varchar(200),
    @Cust_Fax varchar(200), @Cust_Post_Code varchar(200), @Cust_CIQ_Code varchar(200), @Cust_CIQ_Area varchar(200),
    @CustCity varchar(200), @CustState varchar(200), @CustCountry varchar(200), @Cust_Area varchar(200),
    @Area_ID decimal(18,4), @Cust_State varchar(200), @Cust_Credit varchar(200), @Cust_Calling varchar(200),
    @Cust_Big varchar(200), @Cust_Kind varchar(200), @System_State varchar(200), @Relation_State varchar(200),
    @Mostly_Product varchar(200), @Operate_Condition varchar(200), @Port_Condition varchar(200), @Balance_Condition varchar(200),
    @Main_Business_Man varchar(200), @MainBusinessUserName varchar(200), @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime,
    @IsCommission varchar(200), @CommissionDate datetime, @DeductScale decimal(18,4), @RepeatIsAuditing varchar(200),
    @CurrencyType varchar(200), @BalanceDays int
AS
DECLARE @No int
EXEC p_getSysDocNO @DocType = 'KH', @numMaxNO = @No OUTPUT
SET @Cust_Code = 'KH' + RIGHT('000000' + CAST(@No AS varchar(10)), 6)
INSERT INTO T_custExisting (Cust_Code,
    Cust_Type, Cust_BalanceType, Cust_Name, Cust_Name_Eng, Cust_Name_Short, Cust_Name_Short_Eng,
    Cust_Address, Cust_Address_Eng, Legal_Person, Link_Man, Cust_Business_Enrol, Business_Check,
    Cust_Bank, Cust_Bank_Eng, Cust_Bank_Address, Cust_Bank_Address_Eng, Cust_Bank_Code, Cust_Internet,
    Cust_Email, Cust_Phone, Cust_Fax, Cust_Post_Code, Cust_CIQ_Code, Cust_CIQ_Area,
    CustCity, CustState, CustCountry, Cust_Area, Area_ID, Cust_State,
    Cust_Credit, Cust_Calling, Cust_Big, Cust_Kind, System_State, Relation_State,
    Mostly_Product, Operate_Condition, Port_Condition, Balance_Condition, Main_Business_Man, MainBusinessUserName,
    Operation_Company_Code, Sys_Company_Code, Recorder, RecordDate, Modifier, ModifyDate,
    IsCommission, CommissionDate, DeductScale, RepeatIsAuditing, CurrencyType, BalanceDays)
VALUES (@Cust_Code,
    @Cust_Type, @Cust_BalanceType, @Cust_Name, @Cust_Name_Eng, @Cust_Name_Short, @Cust_Name_Short_Eng,
    @Cust_Address, @Cust_Address_Eng, @Legal_Person, @Link_Man, @Cust_Business_Enrol, @Business_Check,
    @Cust_Bank, @Cust_Bank_Eng, @Cust_Bank_Address, @Cust_Bank_Address_Eng, @Cust_Bank_Code, @Cust_Internet,
    @Cust_Email, @Cust_Phone, @Cust_Fax, @Cust_Post_Code, @Cust_CIQ_Code, @Cust_CIQ_Area,
    @CustCity, @CustState, @CustCountry, @Cust_Area, @Area_ID, @Cust_State,
    @Cust_Credit, @Cust_Calling, @Cust_Big, @Cust_Kind, @System_State, @Relation_State,
    @Mostly_Product, @Operate_Condition, @Port_Condition, @Balance_Condition, @Main_Business_Man, @MainBusinessUserName,
    @Operation_Company_Code, @Sys_Company_Code, @Recorder, @RecordDate, @Modifier, @ModifyDate,
    @IsCommission, @CommissionDate, @DeductScale, @RepeatIsAuditing, @CurrencyType, @BalanceDays)
GO

CREATE PROCEDURE P_LatentCust_Update_new
    @Cust_Code varchar(20),
    @Cust_Type varchar(200), @Cust_BalanceType varchar(200), @Cust_Name varchar(200), @Cust_Name_Eng varchar(200),
    @Cust_Name_Short varchar(200), @Cust_Name_Short_Eng varchar(200), @Cust_Address varchar(200), @Cust_Address_Eng varchar(200),
    @Legal_Person varchar(200), @Link_Man varchar(200), @Cust_Business_Enrol varchar(200), @Business_Check varchar(200),
    @Cust_Bank varchar(200), @Cust_Bank_Eng varchar(200), @Cust_Bank_Address varchar(200), @Cust_Bank_Address_Eng varchar(200),
    @Cust_Bank_Code varchar(200), @Cust_Internet varchar(200), @Cust_Email varchar(200), @Cust_Phone varchar(200),
    @Cust_Fax varchar(200), @Cust_Post_Code varchar(200), @Cust_CIQ_Code varchar(200), @Cust_CIQ_Area varchar(200),
    @CustCity varchar(200), @CustState varchar(200), @CustCountry varchar(200), @Cust_Area varchar(200),
    @Area_ID decimal(18,4), @Cust_State varchar(200), @Cust_Credit varchar(200), @Cust_Calling varchar(200),
    @Cust_Big varchar(200), @Cust_Kind varchar(200), @System_State varchar(200), @Relation_State varchar(200),
    @Mostly_Product varchar(200), @Operate_Condition varchar(200), @Port_Condition varchar(200), @Balance_Condition varchar(200),
    @Main_Business_Man varchar(200), @MainBusinessUserName varchar(200), @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime,
    @IsCommission varchar(200), @CommissionDate datetime, @DeductScale decimal(18,4), @RepeatIsAuditing varchar(200),
    @CurrencyType varchar(200), @BalanceDays int
AS
UPDATE T_custExisting SET
    Cust_Type = @Cust_Type, Cust_BalanceType = @Cust_BalanceType, Cust_Name = @Cust_Name, Cust_Name_Eng = @Cust_Name_Eng,
    Cust_Name_Short = @Cust_Name_Short, Cust_Name_Short_Eng = @Cust_Name_Short_Eng, Cust_Address = @Cust_Address, Cust_Address_Eng = @Cust_Address_Eng,
    Legal_Person = @Legal_Person, Link_Man = @Link_Man, Cust_Business_Enrol = @Cust_Business_Enrol, Business_Check = @Business_Check,
    Cust_Bank = @Cust_Bank, Cust_Bank_Eng = @Cust_Bank_Eng, Cust_Bank_Address = @Cust_Bank_Address, Cust_Bank_Address_Eng = @Cust_Bank_Address_Eng,
    Cust_Bank_Code = @Cust_Bank_Code, Cust_Internet = @Cust_Internet, Cust_Email = @Cust_Email, Cust_Phone = @Cust_Phone,
    Cust_Fax = @Cust_Fax, Cust_Post_Code = @Cust_Post_Code, Cust_CIQ_Code = @Cust_CIQ_Code, Cust_CIQ_Area = @Cust_CIQ_Area,
    CustCity = @CustCity, CustState = @CustState, CustCountry = @CustCountry, Cust_Area = @Cust_Area,
    Area_ID = @Area_ID, Cust_State = @Cust_State, Cust_Credit = @Cust_Credit, Cust_Calling = @Cust_Calling,
    Cust_Big = @Cust_Big, Cust_Kind = @Cust_Kind, System_State = @System_State, Relation_State = @Relation_State,
    Mostly_Product = @Mostly_Product, Operate_Condition = @Operate_Condition, Port_Condition = @Port_Condition, Balance_Condition = @Balance_Condition,
    Main_Business_Man = @Main_Business_Man, MainBusinessUserName = @MainBusinessUserName, Operation_Company_Code = @Operation_Company_Code, Sys_Company_Code = @Sys_Company_Code,
    Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate,
    IsCommission = @IsCommission, CommissionDate = @CommissionDate, DeductScale = @DeductScale, RepeatIsAuditing = @RepeatIsAuditing,
    CurrencyType = @CurrencyType, BalanceDays = @BalanceDays
WHERE Cust_Code = @Cust_Code
GO

CREATE PROCEDURE P_LatentCust_Delete_new
    @Cust_Code varchar(20)
AS
DELETE FROM T_custExisting WHERE Cust_Code = @Cust_Code
GO

-- Customer linkmen (DALT_custExisting_Linkman), keyed by RowID.
CREATE PROCEDURE P_custExisting_Linkman_ADD_new
    @Cust_Code varchar(20), @Linkman_Name varchar(200), @Linkman_Age decimal(18,4), @Linkman_Gender varchar(200),
    @Native_Place varchar(200), @Linkman_Mobile varchar(200), @Education varchar(200), @Linkman_Department varchar(200),
    @Linkman_Headship varchar(200), @Link_Phone varchar(200), @Link_Fax varchar(200), @Link_Address varchar(200),
    @Link_Email varchar(200), @Marriaged varchar(200), @Remark varchar(200), @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime
AS
INSERT INTO T_custExisting_Linkman (
    Cust_Code, Linkman_Name, Linkman_Age, Linkman_Gender, Native_Place, Linkman_Mobile,
    Education, Linkman_Department, Linkman_Headship, Link_Phone, Link_Fax, Link_Address,
    Link_Email, Marriaged, Remark, Operation_Company_Code, Sys_Company_Code, Recorder,
    RecordDate, Modifier, ModifyDate)
VALUES (
    @Cust_Code, @Linkman_Name, @Linkman_Age, @Linkman_Gender, @Native_Place, @Linkman_Mobile,
    @Education, @Linkman_Department, @Linkman_Headship, @Link_Phone, @Link_Fax, @Link_Address,
    @Link_Email, @Marriaged, @Remark, @Operation_Company_Code, @Sys_Company_Code, @Recorder,
    @RecordDate, @Modifier, @ModifyDate)
GO

CREATE PROCEDURE P_custExisting_Linkman_Update_new
    @RowID decimal(18,0),
    @Cust_Code varchar(20), @Linkman_Name varchar(200), @Linkman_Age decimal(18,4), @Linkman_Gender varchar(200),
    @Native_Place varchar(200), @Linkman_Mobile varchar(200), @Education varchar(200), @Linkman_Department varchar(200),
    @Linkman_Headship varchar(200), @Link_Phone varchar(200), @Link_Fax varchar(200), @Link_Address varchar(200),
    @Link_Email varchar(200), @Marriaged varchar(200), @Remark varchar(200), @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime
AS
UPDATE T_custExisting_Linkman SET
    Cust_Code = @Cust_Code, Linkman_Name = @Linkman_Name, Linkman_Age = @Linkman_Age, Linkman_Gender = @Linkman_Gender,
    Native_Place = @Native_Place, Linkman_Mobile = @Linkman_Mobile, Education = @Education, Linkman_Department = @Linkman_Department,
    Linkman_Headship = @Linkman_Headship, Link_Phone = @Link_Phone, Link_Fax = @Link_Fax, Link_Address = @Link_Address,
    Link_Email = @Link_Email, Marriaged = @Marriaged, Remark = @Remark, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_custExisting_Linkman_Delete_new
    @RowID decimal(18,0)
AS
DELETE FROM T_custExisting_Linkman WHERE RowID = @RowID
GO

-- Customer sales owners (DALT_CustBusinessInfo, read back by
-- DALBCustExisting.SelectLatentCustSaleManLevel) and the potential customer's sales man
-- (DALVeditionPotentialConsumer), one per customer.
CREATE PROCEDURE P_CustBusinessInfo_ADD_new
    @Cust_Code varchar(20), @BusinessUserName varchar(200), @Business_Name varchar(200), @Business_Type varchar(200),
    @OperationArea varchar(200), @enddate datetime, @Startdate datetime, @status int
AS
INSERT INTO T_CustBusinessInfo (Cust_Code, BusinessUserName, Business_Name, Business_Type, OperationArea, enddate, Startdate, status)
VALUES (@Cust_Code, @BusinessUserName, @Business_Name, @Business_Type, @OperationArea, @enddate, @Startdate, @status)
GO

CREATE PROCEDURE P_CustBusinessInfo_Update_new
    @RowID int,
    @Cust_Code varchar(20), @BusinessUserName varchar(200), @Business_Name varchar(200), @Business_Type varchar(200),
    @OperationArea varchar(200), @enddate datetime, @Startdate datetime, @status int
AS
UPDATE T_CustBusinessInfo SET
    Cust_Code = @Cust_Code, BusinessUserName = @BusinessUserName, Business_Name = @Business_Name, Business_Type = @Business_Type,
    OperationArea = @OperationArea, enddate = @enddate, Startdate = @Startdate, status = @status
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_CustBusinessInfo_Delete_new
    @RowID int
AS
DELETE FROM T_CustBusinessInfo WHERE RowID = @RowID
GO

CREATE PROCEDURE P_Insert_baseSale_CustMan
    @Cust_Code varchar(20), @Sale_Name varchar(200), @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200), @Recorder varchar(200)
AS
INSERT INTO T_baseSale_CustMan (Cust_Code, Sale_Name, Operation_Company_Code, Sys_Company_Code, Recorder)
VALUES (@Cust_Code, @Sale_Name, @Operation_Company_Code, @Sys_Company_Code, @Recorder)
GO

CREATE PROCEDURE P_Update_baseSale_CustMan
    @Cust_Code varchar(20), @Sale_Name varchar(200), @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200), @Recorder varchar(200)
AS
UPDATE T_baseSale_CustMan SET Sale_Name = @Sale_Name, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code, Recorder = @Recorder
WHERE Cust_Code = @Cust_Code
GO

CREATE PROCEDURE P_Delete_baseSale_CustMan
    @Cust_Code varchar(20)
AS
DELETE FROM T_baseSale_CustMan WHERE Cust_Code = @Cust_Code
GO

-- Customers with their linkmen, one row per linkman (BLaTentCustManager.SelectBusinessDeal_View).
CREATE VIEW V_custExisting_Linkman AS
SELECT c.*, l.RowID AS Linkman_RowID, l.Linkman_Name, l.Linkman_Mobile, l.Link_Phone, l.Link_Email,
    l.Linkman_Department, l.Linkman_Headship
FROM T_custExisting c LEFT JOIN T_custExisting_Linkman l ON l.Cust_Code = c.Cust_Code
GO

-- Customer notify parties (DALCustNotify), keyed by a generated RowID.
CREATE PROCEDURE P_CustNotify_ADD
    @Notify_Party varchar(200), @Linkman_Name varchar(200), @Notify_Fax varchar(200), @Notify_Phone varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200), @Recorder varchar(200), @RecordDate datetime,
    @Modifier varchar(200), @ModifyDate datetime
AS
INSERT INTO T_CustNotify (RowID, Notify_Party, Linkman_Name, Notify_Fax, Notify_Phone, Operation_Company_Code, Sys_Company_Code, Recorder, RecordDate, Modifier, ModifyDate)
VALUES (NEWID(), @Notify_Party, @Linkman_Name, @Notify_Fax, @Notify_Phone, @Operation_Company_Code, @Sys_Company_Code, @Recorder, @RecordDate, @Modifier, @ModifyDate)
GO

CREATE PROCEDURE P_CustNotify_Update
    @RowID uniqueidentifier,
    @Notify_Party varchar(200), @Linkman_Name varchar(200), @Notify_Fax varchar(200), @Notify_Phone varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200), @Recorder varchar(200), @RecordDate datetime,
    @Modifier varchar(200), @ModifyDate datetime
AS
UPDATE T_CustNotify SET
    Notify_Party = @Notify_Party, Linkman_Name = @Linkman_Name, Notify_Fax = @Notify_Fax, Notify_Phone = @Notify_Phone,
    Operation_Company_Code = @Operation_Company_Code, Sys_Company_Code = @Sys_Company_Code, Recorder = @Recorder, RecordDate = @RecordDate,
    Modifier = @Modifier, ModifyDate = @ModifyDate
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_CustNotify_Delete
    @RowID uniqueidentifier
AS
DELETE FROM T_CustNotify WHERE RowID = @RowID
GO

-- Suppliers (DALServerSupplier), keyed by the Code the caller gives.
CREATE PROCEDURE P_ServerSupplier_ADD
    @Code varchar(50),
    @Name varchar(200), @Tel varchar(200), @Address varchar(200), @BankName varchar(200),
    @BankNumber varchar(200), @Licence varchar(200), @Remk varchar(200), @ShortName varchar(200),
    @BusinessArea varchar(200), @OperationArea varchar(200), @IsAuditing varchar(200)
AS
INSERT INTO T_ServerSupplier (Code, Name, Tel, Address, BankName, BankNumber, Licence, Remk, ShortName, BusinessArea, OperationArea, IsAuditing)
VALUES (@Code, @Name, @Tel, @Address, @BankName, @BankNumber, @Licence, @Remk, @ShortName, @BusinessArea, @OperationArea, @IsAuditing)
GO

CREATE PROCEDURE P_ServerSupplier_Update
    @Code varchar(50),
    @Name varchar(200), @Tel varchar(200), @Address varchar(200), @BankName varchar(200),
    @BankNumber varchar(200), @Licence varchar(200), @Remk varchar(200), @ShortName varchar(200),
    @BusinessArea varchar(200), @OperationArea varchar(200), @IsAuditing varchar(200)
AS
UPDATE T_ServerSupplier SET
    Name = @Name, Tel = @Tel, Address = @Address, BankName = @BankName,
    BankNumber = @BankNumber, Licence = @Licence, Remk = @Remk, ShortName = @ShortName,
    BusinessArea = @BusinessArea, OperationArea = @OperationArea, IsAuditing = @IsAuditing
WHERE Code = @Code
GO

CREATE PROCEDURE P_ServerSupplier_Delete
    @Code varchar(50)
AS
DELETE FROM T_ServerSupplier WHERE Code = @Code
GO

-- Contract quote (BPactQuoteManage.SelectPactQuote): the quote's detail lines, one result
-- set per DetailKind, then the quote itself, in the order the caller names the result sets.
CREATE PROCEDURE P_SelectPactQuoteCount_Info
    @QuoteType varchar(50),
    @RowID decimal(18,0)
AS
SELECT d.* FROM T_pactQuoteDetails d JOIN T_pactQuote q ON q.RowID = d.PactRowID
    WHERE q.RowID = @RowID AND q.QuoteType = @QuoteType AND d.DetailKind = 'DispatchingAll'
SELECT d.* FROM T_pactQuoteDetails d JOIN T_pactQuote q ON q.RowID = d.PactRowID
    WHERE q.RowID = @RowID AND q.QuoteType = @QuoteType AND d.DetailKind = 'DispatchingScrap'
SELECT d.* FROM T_pactQuoteDetails d JOIN T_pactQuote q ON q.RowID = d.PactRowID
    WHERE q.RowID = @RowID AND q.QuoteType = @QuoteType AND d.DetailKind = 'TrafficAll'
SELECT d.* FROM T_pactQuoteDetails d JOIN T_pactQuote q ON q.RowID = d.PactRowID
    WHERE q.RowID = @RowID AND q.QuoteType = @QuoteType AND d.DetailKind = 'TrafficScrap'
SELECT d.* FROM T_pactQuoteDetails d JOIN T_pactQuote q ON q.RowID = d.PactRowID
    WHERE q.RowID = @RowID AND q.QuoteType = @QuoteType AND d.DetailKind = 'WarehouseFull'
SELECT d.* FROM T_pactQuoteDetails d JOIN T_pactQuote q ON q.RowID = d.PactRowID
    WHERE q.RowID = @RowID AND q.QuoteType = @QuoteType AND d.DetailKind = 'WarehouseScrap'
SELECT d.* FROM T_pactQuoteDetails d JOIN T_pactQuote q ON q.RowID = d.PactRowID
    WHERE q.RowID = @RowID AND q.QuoteType = @QuoteType AND d.DetailKind = 'WarehouseService'
SELECT * FROM T_pactQuote WHERE RowID = @RowID AND QuoteType = @QuoteType
GO

-- The value-added service price's detail lines (DALT_CsPortGoodsAddValuePriceAndDetails).
CREATE VIEW v_T_CsPortGoodsAddValueDetail AS
SELECT * FROM T_CsPortGoodsAddValueDetail
GO
