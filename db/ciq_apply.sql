-- CIQ declaration area: the customs declaration (报关申请) with its goods,
-- order relations and fees, the packing list (装箱单), the in/out goods list (进出货物清单), the
-- orders offered for declaring and the views the queries of DALCIQLogisticsDeclareAll read.
-- Generated keys (VirtualApplyCode, BillNum) are a prefix and the next number of p_getSysDocNO
-- (system.sql) for that prefix.

-- The declaration. P_CIQApplyMain_New_ADD returns the new VirtualApplyCode, which
-- DALCIQLogisticsDeclareAll stamps into the goods, relation and fee rows before saving them.
CREATE PROCEDURE P_CIQApplyMain_New_ADD
    @VirtualApplyCode varchar(20) OUTPUT,
    @ApplyType varchar(200),
    @ApplyCode varchar(200),
    @ApplyMan varchar(200),
    @ApplyTel varchar(200),
    @ApplyWarehouseType varchar(200),
    @CIQApplyType varchar(200),
    @CIQInstructionCode varchar(200),
    @ApplyTime datetime,
    @OperatingAgency varchar(200),
    @PickupCode varchar(200),
    @PortName varchar(200),
    @PortDate datetime,
    @RecordCode varchar(200),
    @TranType_Code varchar(200),
    @TranTools varchar(200),
    @ShipperUnitsName varchar(200),
    @SaleMode varchar(200),
    @ImposeType varchar(200),
    @ExchangeType varchar(200),
    @Licence varchar(200),
    @Country varchar(200),
    @Haven varchar(200),
    @ChurchyardPlace varchar(200),
    @PassMark varchar(200),
    @Type varchar(200),
    @Carriage decimal(18,4),
    @Insurance decimal(18,4),
    @IncidentalExpenses decimal(18,4),
    @PactCode varchar(200),
    @Piece decimal(18,4),
    @PackKind varchar(200),
    @NetWeight decimal(18,4),
    @GrossWeight decimal(18,4),
    @AlongWithCard varchar(200),
    @ContainerCode varchar(200),
    @Purpose varchar(200),
    @MarksAndRemark varchar(200),
    @DirectionOfFlow varchar(200),
    @CancelafterverificationCode varchar(200),
    @RecedeOrderDate datetime,
    @DeclareCompany varchar(200),
    @Recorder varchar(200),
    @RecordDate datetime,
    @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200),
    @ApplyWay varchar(200),
    @EbooksNumber varchar(200),
    @WarehouseCode varchar(200),
    @CIQWarehouseCode varchar(200),
    @BillNum varchar(200),
    @ListNum varchar(200),
    @DeclarationPlaceCode varchar(200),
    @DeclarationPlaceName varchar(200),
    @baoguanHang varchar(200),
    @BalanceCust varchar(200)
AS
DECLARE @No int
EXEC p_getSysDocNO @DocType = 'VA', @numMaxNO = @No OUTPUT
SET @VirtualApplyCode = 'VA' + RIGHT('00000000' + CAST(@No AS varchar(10)), 8)
INSERT INTO T_CIQApplyMain_New (VirtualApplyCode, ApplyType, ApplyCode, ApplyMan, ApplyTel,
    ApplyWarehouseType, CIQApplyType, CIQInstructionCode, ApplyTime, OperatingAgency, PickupCode,
    PortName, PortDate, RecordCode, TranType_Code, TranTools, ShipperUnitsName, SaleMode,
    ImposeType, ExchangeType, Licence, Country, Haven, ChurchyardPlace, PassMark, Type, Carriage,
    Insurance, IncidentalExpenses, PactCode, Piece, PackKind, NetWeight, GrossWeight,
    AlongWithCard, ContainerCode, Purpose, MarksAndRemark, DirectionOfFlow,
    CancelafterverificationCode, RecedeOrderDate, DeclareCompany, Recorder, RecordDate,
    Operation_Company_Code, Sys_Company_Code, ApplyWay, EbooksNumber, WarehouseCode,
    CIQWarehouseCode, BillNum, ListNum, DeclarationPlaceCode, DeclarationPlaceName, baoguanHang,
    BalanceCust)
VALUES (@VirtualApplyCode, @ApplyType, @ApplyCode, @ApplyMan, @ApplyTel, @ApplyWarehouseType,
    @CIQApplyType, @CIQInstructionCode, @ApplyTime, @OperatingAgency, @PickupCode, @PortName,
    @PortDate, @RecordCode, @TranType_Code, @TranTools, @ShipperUnitsName, @SaleMode, @ImposeType,
    @ExchangeType, @Licence, @Country, @Haven, @ChurchyardPlace, @PassMark, @Type, @Carriage,
    @Insurance, @IncidentalExpenses, @PactCode, @Piece, @PackKind, @NetWeight, @GrossWeight,
    @AlongWithCard, @ContainerCode, @Purpose, @MarksAndRemark, @DirectionOfFlow,
    @CancelafterverificationCode, @RecedeOrderDate, @DeclareCompany, @Recorder, @RecordDate,
    @Operation_Company_Code, @Sys_Company_Code, @ApplyWay, @EbooksNumber, @WarehouseCode,
    @CIQWarehouseCode, @BillNum, @ListNum, @DeclarationPlaceCode, @DeclarationPlaceName,
    @baoguanHang, @BalanceCust)
GO

CREATE PROCEDURE P_CIQApplyMain_New_Update
    @VirtualApplyCode varchar(20),
    @ApplyType varchar(200),
    @ApplyCode varchar(200),
    @ApplyMan varchar(200),
    @ApplyTel varchar(200),
    @ApplyWarehouseType varchar(200),
    @CIQApplyType varchar(200),
    @CIQInstructionCode varchar(200),
    @ApplyTime datetime,
    @OperatingAgency varchar(200),
    @PickupCode varchar(200),
    @PortName varchar(200),
    @PortDate datetime,
    @RecordCode varchar(200),
    @TranType_Code varchar(200),
    @TranTools varchar(200),
    @ShipperUnitsName varchar(200),
    @SaleMode varchar(200),
    @ImposeType varchar(200),
    @ExchangeType varchar(200),
    @Licence varchar(200),
    @Country varchar(200),
    @Haven varchar(200),
    @ChurchyardPlace varchar(200),
    @PassMark varchar(200),
    @Type varchar(200),
    @Carriage decimal(18,4),
    @Insurance decimal(18,4),
    @IncidentalExpenses decimal(18,4),
    @PactCode varchar(200),
    @Piece decimal(18,4),
    @PackKind varchar(200),
    @NetWeight decimal(18,4),
    @GrossWeight decimal(18,4),
    @AlongWithCard varchar(200),
    @ContainerCode varchar(200),
    @Purpose varchar(200),
    @MarksAndRemark varchar(200),
    @DirectionOfFlow varchar(200),
    @CancelafterverificationCode varchar(200),
    @RecedeOrderDate datetime,
    @DeclareCompany varchar(200),
    @Recorder varchar(200),
    @RecordDate datetime,
    @Modifier varchar(200),
    @ModifyDate datetime,
    @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200),
    @ApplyWay varchar(200),
    @EbooksNumber varchar(200),
    @WarehouseCode varchar(200),
    @CIQWarehouseCode varchar(200),
    @BillNum varchar(200),
    @ListNum varchar(200),
    @DeclarationPlaceCode varchar(200),
    @DeclarationPlaceName varchar(200),
    @baoguanHang varchar(200),
    @BalanceCust varchar(200)
AS
UPDATE T_CIQApplyMain_New SET
    ApplyType = @ApplyType,
    ApplyCode = @ApplyCode,
    ApplyMan = @ApplyMan,
    ApplyTel = @ApplyTel,
    ApplyWarehouseType = @ApplyWarehouseType,
    CIQApplyType = @CIQApplyType,
    CIQInstructionCode = @CIQInstructionCode,
    ApplyTime = @ApplyTime,
    OperatingAgency = @OperatingAgency,
    PickupCode = @PickupCode,
    PortName = @PortName,
    PortDate = @PortDate,
    RecordCode = @RecordCode,
    TranType_Code = @TranType_Code,
    TranTools = @TranTools,
    ShipperUnitsName = @ShipperUnitsName,
    SaleMode = @SaleMode,
    ImposeType = @ImposeType,
    ExchangeType = @ExchangeType,
    Licence = @Licence,
    Country = @Country,
    Haven = @Haven,
    ChurchyardPlace = @ChurchyardPlace,
    PassMark = @PassMark,
    Type = @Type,
    Carriage = @Carriage,
    Insurance = @Insurance,
    IncidentalExpenses = @IncidentalExpenses,
    PactCode = @PactCode,
    Piece = @Piece,
    PackKind = @PackKind,
    NetWeight = @NetWeight,
    GrossWeight = @GrossWeight,
    AlongWithCard = @AlongWithCard,
    ContainerCode = @ContainerCode,
    Purpose = @Purpose,
    MarksAndRemark = @MarksAndRemark,
    DirectionOfFlow = @DirectionOfFlow,
    CancelafterverificationCode = @CancelafterverificationCode,
    RecedeOrderDate = @RecedeOrderDate,
    DeclareCompany = @DeclareCompany,
    Recorder = @Recorder,
    RecordDate = @RecordDate,
    Modifier = @Modifier,
    ModifyDate = @ModifyDate,
    Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code,
    ApplyWay = @ApplyWay,
    EbooksNumber = @EbooksNumber,
    WarehouseCode = @WarehouseCode,
    CIQWarehouseCode = @CIQWarehouseCode,
    BillNum = @BillNum,
    ListNum = @ListNum,
    DeclarationPlaceCode = @DeclarationPlaceCode,
    DeclarationPlaceName = @DeclarationPlaceName,
    baoguanHang = @baoguanHang,
    BalanceCust = @BalanceCust
WHERE VirtualApplyCode = @VirtualApplyCode
GO

-- Deleting a declaration deletes its goods, order relations and fees with it.
CREATE PROCEDURE P_CIQApplyMain_New_Delete
    @VirtualApplyCode varchar(20)
AS
DELETE FROM T_CIQApplyGoodsInfo WHERE VirtualApplyCode = @VirtualApplyCode
DELETE FROM T_CIQOrderRelation WHERE VirtualApplyCode = @VirtualApplyCode
DELETE FROM T_CIQApplyFee WHERE VirtualApplyCode = @VirtualApplyCode
DELETE FROM T_CIQApplyMain_New WHERE VirtualApplyCode = @VirtualApplyCode
GO

CREATE PROCEDURE P_CIQApplyGoodsInfo_ADD
    @VirtualApplyCode varchar(20),
    @ItemID varchar(50),
    @GoodsCode varchar(200),
    @CIQGoodsNumber varchar(200),
    @GoodsName varchar(200),
    @GoodsType varchar(200),
    @GoodsNum decimal(18,4),
    @GoodsUnit varchar(200),
    @GoodsNum2 decimal(18,4),
    @GoodsUnit2 varchar(200),
    @GoodsNum3 decimal(18,4),
    @GoodsUnit3 varchar(200),
    @OriginCountry varchar(200),
    @UnitPrice decimal(18,4),
    @TotalPrice decimal(18,4),
    @Currency_Type_Name varchar(200),
    @Exemption varchar(200),
    @Country varchar(200),
    @KeyID varchar(200),
    @PackingType varchar(200),
    @OrderDetailRowID varchar(200),
    @Carton decimal(18,4),
    @NetWeight decimal(18,4),
    @GrossWeight decimal(18,4)
AS
INSERT INTO T_CIQApplyGoodsInfo (VirtualApplyCode, ItemID, GoodsCode, CIQGoodsNumber, GoodsName,
    GoodsType, GoodsNum, GoodsUnit, GoodsNum2, GoodsUnit2, GoodsNum3, GoodsUnit3, OriginCountry,
    UnitPrice, TotalPrice, Currency_Type_Name, Exemption, Country, KeyID, PackingType,
    OrderDetailRowID, Carton, NetWeight, GrossWeight)
VALUES (@VirtualApplyCode, @ItemID, @GoodsCode, @CIQGoodsNumber, @GoodsName, @GoodsType, @GoodsNum,
    @GoodsUnit, @GoodsNum2, @GoodsUnit2, @GoodsNum3, @GoodsUnit3, @OriginCountry, @UnitPrice,
    @TotalPrice, @Currency_Type_Name, @Exemption, @Country, @KeyID, @PackingType,
    @OrderDetailRowID, @Carton, @NetWeight, @GrossWeight)
GO

CREATE PROCEDURE P_CIQApplyGoodsInfo_Update
    @RowID decimal(18,0),
    @VirtualApplyCode varchar(20),
    @ItemID varchar(50),
    @GoodsCode varchar(200),
    @CIQGoodsNumber varchar(200),
    @GoodsNameAndType varchar(200),
    @GoodsNum decimal(18,4),
    @GoodsUnit varchar(200),
    @GoodsNum2 decimal(18,4),
    @GoodsUnit2 varchar(200),
    @GoodsNum3 decimal(18,4),
    @GoodsUnit3 varchar(200),
    @OriginCountry varchar(200),
    @UnitPrice decimal(18,4),
    @TotalPrice decimal(18,4),
    @Currency_Type_Name varchar(200),
    @Exemption varchar(200),
    @Country varchar(200),
    @PackingType varchar(200),
    @OrderDetailRowID varchar(200),
    @Carton decimal(18,4),
    @NetWeight decimal(18,4),
    @GrossWeight decimal(18,4)
AS
UPDATE T_CIQApplyGoodsInfo SET
    VirtualApplyCode = @VirtualApplyCode,
    ItemID = @ItemID,
    GoodsCode = @GoodsCode,
    CIQGoodsNumber = @CIQGoodsNumber,
    GoodsNameAndType = @GoodsNameAndType,
    GoodsNum = @GoodsNum,
    GoodsUnit = @GoodsUnit,
    GoodsNum2 = @GoodsNum2,
    GoodsUnit2 = @GoodsUnit2,
    GoodsNum3 = @GoodsNum3,
    GoodsUnit3 = @GoodsUnit3,
    OriginCountry = @OriginCountry,
    UnitPrice = @UnitPrice,
    TotalPrice = @TotalPrice,
    Currency_Type_Name = @Currency_Type_Name,
    Exemption = @Exemption,
    Country = @Country,
    PackingType = @PackingType,
    OrderDetailRowID = @OrderDetailRowID,
    Carton = @Carton,
    NetWeight = @NetWeight,
    GrossWeight = @GrossWeight
WHERE RowID = @RowID
GO

-- Deletes every goods line of the declaration (the modify path deletes them all, then saves
-- the lines it holds anew).
CREATE PROCEDURE P_CIQApplyGoodsInfo_Delete
    @VirtualApplyCode varchar(20)
AS
DELETE FROM T_CIQApplyGoodsInfo WHERE VirtualApplyCode = @VirtualApplyCode
GO

CREATE PROCEDURE P_CIQOrderRelation_ADD
    @VirtualApplyCode varchar(20),
    @OrderCode varchar(200)
AS
INSERT INTO T_CIQOrderRelation (VirtualApplyCode, OrderCode)
VALUES (@VirtualApplyCode, @OrderCode)
GO

CREATE PROCEDURE P_CIQOrderRelation_Update
    @RowID decimal(18,0),
    @VirtualApplyCode varchar(20),
    @OrderCode varchar(200)
AS
UPDATE T_CIQOrderRelation SET
    VirtualApplyCode = @VirtualApplyCode,
    OrderCode = @OrderCode
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_CIQOrderRelation_Delete
    @RowID decimal(18,0)
AS
DELETE FROM T_CIQOrderRelation WHERE RowID = @RowID
GO

-- The fees. P_CIQApplyFee_Delete deletes one line by @RowID (the DataAdapter's delete)
-- or all lines of a declaration by @VirtualApplyCode (UpdateCIQApplyFee, before it saves the
-- new lines); P_CIQApplyFee_Auditing sets the state and auditor of the declaration's fees.
CREATE PROCEDURE P_CIQApplyFee_ADD
    @VirtualApplyCode varchar(20),
    @CIQFeeName varchar(200),
    @CIQPrice decimal(18,4),
    @Currency_Type_Name varchar(200),
    @Remark varchar(200),
    @CheckState nchar(1),
    @Auditor varchar(200),
    @SubjectCode decimal(18,0)
AS
INSERT INTO T_CIQApplyFee (VirtualApplyCode, CIQFeeName, CIQPrice, Currency_Type_Name, Remark,
    CheckState, Auditor, SubjectCode)
VALUES (@VirtualApplyCode, @CIQFeeName, @CIQPrice, @Currency_Type_Name, @Remark, @CheckState,
    @Auditor, @SubjectCode)
GO

CREATE PROCEDURE P_CIQApplyFee_Update
    @RowID decimal(18,0),
    @VirtualApplyCode varchar(20),
    @CIQFeeName varchar(200),
    @CIQPrice decimal(18,4),
    @Currency_Type_Name varchar(200),
    @Remark varchar(200),
    @CheckState nchar(1),
    @Auditor varchar(200),
    @SubjectCode decimal(18,0)
AS
UPDATE T_CIQApplyFee SET
    VirtualApplyCode = @VirtualApplyCode,
    CIQFeeName = @CIQFeeName,
    CIQPrice = @CIQPrice,
    Currency_Type_Name = @Currency_Type_Name,
    Remark = @Remark,
    CheckState = @CheckState,
    Auditor = @Auditor,
    SubjectCode = @SubjectCode
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_CIQApplyFee_Delete
    @RowID decimal(18,0) = NULL,
    @VirtualApplyCode varchar(20) = NULL
AS
DELETE FROM T_CIQApplyFee WHERE RowID = @RowID OR VirtualApplyCode = @VirtualApplyCode
GO

CREATE PROCEDURE P_CIQApplyFee_Auditing
    @VirtualApplyCode varchar(20),
    @CheckState nchar(1),
    @Auditor varchar(200)
AS
UPDATE T_CIQApplyFee SET CheckState = @CheckState, Auditor = @Auditor
WHERE VirtualApplyCode = @VirtualApplyCode
GO

-- The packing list. P_CIQApplyPackingGoodsInfo_ADD returns the new BillNum, which
-- UpdateApplyPackingGoods stamps into the detail rows; deleting a list deletes its details.
CREATE PROCEDURE P_CIQApplyPackingGoodsInfo_ADD
    @BillNum varchar(50) OUTPUT,
    @ApplyCode varchar(200),
    @OrderCode varchar(200),
    @EbooksNumber varchar(200),
    @BusinessCode varchar(200),
    @ShipperName varchar(200),
    @ConsigneeName varchar(200)
AS
DECLARE @No int
EXEC p_getSysDocNO @DocType = 'ZX', @numMaxNO = @No OUTPUT
SET @BillNum = 'ZX' + RIGHT('00000000' + CAST(@No AS varchar(10)), 8)
INSERT INTO T_CIQApplyPackingGoodsInfo (BillNum, ApplyCode, OrderCode, EbooksNumber, BusinessCode,
    ShipperName, ConsigneeName)
VALUES (@BillNum, @ApplyCode, @OrderCode, @EbooksNumber, @BusinessCode, @ShipperName,
    @ConsigneeName)
GO

CREATE PROCEDURE P_CIQApplyPackingGoodsInfo_Update
    @BillNum varchar(50),
    @ApplyCode varchar(200),
    @OrderCode varchar(200),
    @EbooksNumber varchar(200),
    @BusinessCode varchar(200),
    @ShipperName varchar(200),
    @ConsigneeName varchar(200)
AS
UPDATE T_CIQApplyPackingGoodsInfo SET
    ApplyCode = @ApplyCode,
    OrderCode = @OrderCode,
    EbooksNumber = @EbooksNumber,
    BusinessCode = @BusinessCode,
    ShipperName = @ShipperName,
    ConsigneeName = @ConsigneeName
WHERE BillNum = @BillNum
GO

CREATE PROCEDURE P_CIQApplyPackingGoodsInfo_Delete
    @BillNum varchar(50)
AS
DELETE FROM T_CIQApplyPackingGoodsInfo_Details WHERE BillNum = @BillNum
DELETE FROM T_CIQApplyPackingGoodsInfo WHERE BillNum = @BillNum
GO

CREATE PROCEDURE P_CIQApplyPackingGoodsInfo_Details_ADD
    @BillNum varchar(50),
    @ItemID varchar(200),
    @GoodsCode varchar(200),
    @GoodsName varchar(200),
    @GoodsType varchar(200),
    @GoodsNum decimal(18,4),
    @GoodsUnit varchar(200),
    @OriginCountry varchar(200),
    @UnitPrice decimal(18,4),
    @TotalPrice decimal(18,4),
    @Currency_Type_Name varchar(200),
    @Exemption varchar(200),
    @Country varchar(200),
    @NetWeight decimal(18,4),
    @GrossWeight decimal(18,4),
    @Carton decimal(18,4),
    @EbooksNumber varchar(200),
    @GoodsNum2 decimal(18,4),
    @GoodsUnit2 varchar(200),
    @PackingType varchar(200),
    @OrderDetailRowIDs varchar(200),
    @RowNum decimal(18,4),
    @OrderCode varchar(200)
AS
INSERT INTO T_CIQApplyPackingGoodsInfo_Details (BillNum, ItemID, GoodsCode, GoodsName, GoodsType,
    GoodsNum, GoodsUnit, OriginCountry, UnitPrice, TotalPrice, Currency_Type_Name, Exemption,
    Country, NetWeight, GrossWeight, Carton, EbooksNumber, GoodsNum2, GoodsUnit2, PackingType,
    OrderDetailRowIDs, RowNum, OrderCode)
VALUES (@BillNum, @ItemID, @GoodsCode, @GoodsName, @GoodsType, @GoodsNum, @GoodsUnit,
    @OriginCountry, @UnitPrice, @TotalPrice, @Currency_Type_Name, @Exemption, @Country, @NetWeight,
    @GrossWeight, @Carton, @EbooksNumber, @GoodsNum2, @GoodsUnit2, @PackingType,
    @OrderDetailRowIDs, @RowNum, @OrderCode)
GO

CREATE PROCEDURE P_CIQApplyPackingGoodsInfo_Details_Update
    @RowID decimal(18,0),
    @BillNum varchar(50),
    @ItemID varchar(200),
    @GoodsCode varchar(200),
    @GoodsName varchar(200),
    @GoodsType varchar(200),
    @GoodsNum decimal(18,4),
    @GoodsUnit varchar(200),
    @OriginCountry varchar(200),
    @UnitPrice decimal(18,4),
    @TotalPrice decimal(18,4),
    @Currency_Type_Name varchar(200),
    @Exemption varchar(200),
    @Country varchar(200),
    @NetWeight decimal(18,4),
    @GrossWeight decimal(18,4),
    @Carton decimal(18,4),
    @EbooksNumber varchar(200),
    @GoodsNum2 decimal(18,4),
    @GoodsUnit2 varchar(200),
    @PackingType varchar(200),
    @OrderDetailRowIDs varchar(200),
    @RowNum decimal(18,4),
    @OrderCode varchar(200)
AS
UPDATE T_CIQApplyPackingGoodsInfo_Details SET
    BillNum = @BillNum,
    ItemID = @ItemID,
    GoodsCode = @GoodsCode,
    GoodsName = @GoodsName,
    GoodsType = @GoodsType,
    GoodsNum = @GoodsNum,
    GoodsUnit = @GoodsUnit,
    OriginCountry = @OriginCountry,
    UnitPrice = @UnitPrice,
    TotalPrice = @TotalPrice,
    Currency_Type_Name = @Currency_Type_Name,
    Exemption = @Exemption,
    Country = @Country,
    NetWeight = @NetWeight,
    GrossWeight = @GrossWeight,
    Carton = @Carton,
    EbooksNumber = @EbooksNumber,
    GoodsNum2 = @GoodsNum2,
    GoodsUnit2 = @GoodsUnit2,
    PackingType = @PackingType,
    OrderDetailRowIDs = @OrderDetailRowIDs,
    RowNum = @RowNum,
    OrderCode = @OrderCode
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_CIQApplyPackingGoodsInfo_Details_Delete
    @RowID decimal(18,0)
AS
DELETE FROM T_CIQApplyPackingGoodsInfo_Details WHERE RowID = @RowID
GO

-- The in/out goods list, saved as the packing list is. The lines' RowID is numbered by
-- the table: the @RowID that P_CIQApplyInOutGoodList_Info_ADD receives is not stored.
CREATE PROCEDURE P_CIQApplyInOutGoodList_ADD
    @BillNum varchar(50) OUTPUT,
    @OrderCode varchar(200),
    @ListType varchar(200),
    @BusinessCode varchar(200),
    @ShipperName varchar(200),
    @ConsigneeName varchar(200)
AS
DECLARE @No int
EXEC p_getSysDocNO @DocType = 'QD', @numMaxNO = @No OUTPUT
SET @BillNum = 'QD' + RIGHT('00000000' + CAST(@No AS varchar(10)), 8)
INSERT INTO T_CIQApplyInOutGoodList (BillNum, OrderCode, ListType, BusinessCode, ShipperName,
    ConsigneeName)
VALUES (@BillNum, @OrderCode, @ListType, @BusinessCode, @ShipperName, @ConsigneeName)
GO

CREATE PROCEDURE P_CIQApplyInOutGoodList_Update
    @BillNum varchar(50),
    @OrderCode varchar(200),
    @ListType varchar(200),
    @BusinessCode varchar(200),
    @ShipperName varchar(200),
    @ConsigneeName varchar(200)
AS
UPDATE T_CIQApplyInOutGoodList SET
    OrderCode = @OrderCode,
    ListType = @ListType,
    BusinessCode = @BusinessCode,
    ShipperName = @ShipperName,
    ConsigneeName = @ConsigneeName
WHERE BillNum = @BillNum
GO

CREATE PROCEDURE P_CIQApplyInOutGoodList_Delete
    @BillNum varchar(50)
AS
DELETE FROM T_CIQApplyInOutGoodList_Info WHERE BillNum = @BillNum
DELETE FROM T_CIQApplyInOutGoodList WHERE BillNum = @BillNum
GO

CREATE PROCEDURE P_CIQApplyInOutGoodList_Info_ADD
    @RowNum decimal(18,4),
    @RowID decimal(18,0),
    @BillNum varchar(50),
    @ItemID varchar(200),
    @GoodsCode varchar(200),
    @GoodsName varchar(200),
    @GoodsType varchar(200),
    @GoodsNum decimal(18,4),
    @GoodsUnit varchar(200),
    @GoodsUnit2 varchar(200),
    @GoodsNum2 decimal(18,4),
    @OriginCountry varchar(200),
    @UnitPrice decimal(18,4),
    @TotalPrice decimal(18,4),
    @Currency_Type_Name varchar(200),
    @Exemption varchar(200),
    @Country varchar(200),
    @NetWeight decimal(18,4),
    @GrossWeight decimal(18,4),
    @Carton decimal(18,4),
    @EbooksNumber varchar(200),
    @PackingType varchar(200),
    @OrderDetailRowIDs varchar(200)
AS
INSERT INTO T_CIQApplyInOutGoodList_Info (RowNum, BillNum, ItemID, GoodsCode, GoodsName, GoodsType,
    GoodsNum, GoodsUnit, GoodsUnit2, GoodsNum2, OriginCountry, UnitPrice, TotalPrice,
    Currency_Type_Name, Exemption, Country, NetWeight, GrossWeight, Carton, EbooksNumber,
    PackingType, OrderDetailRowIDs)
VALUES (@RowNum, @BillNum, @ItemID, @GoodsCode, @GoodsName, @GoodsType, @GoodsNum, @GoodsUnit,
    @GoodsUnit2, @GoodsNum2, @OriginCountry, @UnitPrice, @TotalPrice, @Currency_Type_Name,
    @Exemption, @Country, @NetWeight, @GrossWeight, @Carton, @EbooksNumber, @PackingType,
    @OrderDetailRowIDs)
GO

CREATE PROCEDURE P_CIQApplyInOutGoodList_Info_Update
    @RowNum decimal(18,4),
    @RowID decimal(18,0),
    @BillNum varchar(50),
    @ItemID varchar(200),
    @GoodsCode varchar(200),
    @GoodsName varchar(200),
    @GoodsType varchar(200),
    @GoodsNum decimal(18,4),
    @GoodsUnit varchar(200),
    @GoodsUnit2 varchar(200),
    @GoodsNum2 decimal(18,4),
    @OriginCountry varchar(200),
    @UnitPrice decimal(18,4),
    @TotalPrice decimal(18,4),
    @Currency_Type_Name varchar(200),
    @Exemption varchar(200),
    @Country varchar(200),
    @NetWeight decimal(18,4),
    @GrossWeight decimal(18,4),
    @Carton decimal(18,4),
    @EbooksNumber varchar(200),
    @PackingType varchar(200),
    @OrderDetailRowIDs varchar(200)
AS
UPDATE T_CIQApplyInOutGoodList_Info SET
    RowNum = @RowNum,
    BillNum = @BillNum,
    ItemID = @ItemID,
    GoodsCode = @GoodsCode,
    GoodsName = @GoodsName,
    GoodsType = @GoodsType,
    GoodsNum = @GoodsNum,
    GoodsUnit = @GoodsUnit,
    GoodsUnit2 = @GoodsUnit2,
    GoodsNum2 = @GoodsNum2,
    OriginCountry = @OriginCountry,
    UnitPrice = @UnitPrice,
    TotalPrice = @TotalPrice,
    Currency_Type_Name = @Currency_Type_Name,
    Exemption = @Exemption,
    Country = @Country,
    NetWeight = @NetWeight,
    GrossWeight = @GrossWeight,
    Carton = @Carton,
    EbooksNumber = @EbooksNumber,
    PackingType = @PackingType,
    OrderDetailRowIDs = @OrderDetailRowIDs
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_CIQApplyInOutGoodList_Info_Delete
    @RowID decimal(18,0)
AS
DELETE FROM T_CIQApplyInOutGoodList_Info WHERE RowID = @RowID
GO

-- Views the declaration, packing-list and order queries read.
CREATE VIEW V_CIQApplyMain_Company AS
SELECT * FROM T_CIQApplyMain_New
GO

-- The declarations with the business codes of their orders (queried by BusinessCode).
CREATE VIEW V_CIQApplyMain_NewRelationBuisnessCode AS
SELECT m.*, b.BusinessCode
FROM T_CIQApplyMain_New m
    INNER JOIN T_CIQOrderRelation r ON r.VirtualApplyCode = m.VirtualApplyCode
    INNER JOIN T_BusinessInfo b ON b.OrderCode = r.OrderCode
GO

CREATE VIEW V_Report_CIQApplyMain_New AS
SELECT * FROM T_CIQApplyMain_New
GO

CREATE VIEW V_CIQApplyGoodsInfo AS
SELECT * FROM T_CIQApplyGoodsInfo
GO

CREATE VIEW V_CIQApplyFee AS
SELECT * FROM T_CIQApplyFee
GO

CREATE VIEW V_CIQApplyPackingGoodsInfo AS
SELECT * FROM T_CIQApplyPackingGoodsInfo
GO

CREATE VIEW V_orderMain AS
SELECT * FROM T_orderMain
GO

CREATE VIEW V_Order_Details AS
SELECT * FROM T_orderDetails
GO

CREATE VIEW V_Order_Details_CIQ AS
SELECT * FROM T_orderDetails
GO

CREATE VIEW V_OrderDetails AS
SELECT * FROM T_orderDetails
GO
