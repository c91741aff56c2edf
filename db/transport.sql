-- Transport area: vehicle contact sheets, second-leg log, registration
-- fees, dispatch assignment signs, short transfers, handover sheets, car numbers, payments and
-- the sporadic dispatch cost bill. Tables are in base_tables.sql.

-- Vehicle contact sheet (联系单). The insert procedures of every header variant take a
-- new 'LX' number from p_getSysDocNO and hand it back in @DispatchingCode (OUTPUT); updates and
-- deletes find the sheet by DispatchingCode.

CREATE PROCEDURE P_trafficRegisterVehicleInfo_ADD
    @DispatchingCode varchar(20) OUTPUT, @RegisterDate datetime, @OperationType varchar(200),
    @TransferPlaceID decimal(18,4), @TransferPlaceName varchar(200), @Grade decimal(18,4),
    @TrafficCompanyCode varchar(200), @TrafficCompanyName varchar(200), @KindName varchar(200),
    @VehicleModel varchar(200), @StartPlaceID decimal(18,4), @StartPlaceName varchar(200),
    @EndPlaceID decimal(18,4), @EndPlaceName varchar(200), @PickupAddress varchar(200),
    @TakeAddress varchar(200), @ComputeVehicleDate datetime, @ComputeFinishDate datetime,
    @IsGoFreeway nvarchar(200), @IsAuditing nvarchar(200), @IsAttempering nvarchar(200),
    @NeedTranship nvarchar(200), @IsTranship nvarchar(200), @Remark varchar(200), @Auditor varchar(200),
    @AuditingDate datetime, @IsCancellation nvarchar(200), @Recorder varchar(200), @RecordDate datetime,
    @Modifier varchar(200), @ModifyDate datetime, @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200), @ApplyMan varchar(200), @ApplyUnit varchar(200),
    @PickupCompany varchar(200), @PickupLinkInfo varchar(200), @SpecialRequest varchar(200),
    @TakeCompany varchar(200), @TakeLinkInfo varchar(200), @TranshipType varchar(200),
    @IsDelayed varchar(200), @DelayedRemark varchar(200), @CutArkDate datetime,
    @ContainerNumber varchar(200), @AdvanceEarlyWarningDays int, @TranshipWarehouseCode varchar(200),
    @TransportPlace varchar(200), @TransportPlaceCount int, @IsCityDisp varchar(200),
    @dingCheFangShi varchar(200)
AS
DECLARE @No int
EXEC p_getSysDocNO @DocType = 'LX', @numMaxNO = @No OUTPUT
SET @DispatchingCode = 'LX' + RIGHT('00000000' + CAST(@No AS varchar(10)), 8)
INSERT INTO T_trafficRegisterVehicleInfo (
    DispatchingCode, RegisterDate, OperationType, TransferPlaceID, TransferPlaceName, Grade, TrafficCompanyCode,
    TrafficCompanyName, KindName, VehicleModel, StartPlaceID, StartPlaceName, EndPlaceID, EndPlaceName,
    PickupAddress, TakeAddress, ComputeVehicleDate, ComputeFinishDate, IsGoFreeway, IsAuditing,
    IsAttempering, NeedTranship, IsTranship, Remark, Auditor, AuditingDate, IsCancellation, Recorder,
    RecordDate, Modifier, ModifyDate, Operation_Company_Code, Sys_Company_Code, ApplyMan, ApplyUnit,
    PickupCompany, PickupLinkInfo, SpecialRequest, TakeCompany, TakeLinkInfo, TranshipType, IsDelayed,
    DelayedRemark, CutArkDate, ContainerNumber, AdvanceEarlyWarningDays, TranshipWarehouseCode,
    TransportPlace, TransportPlaceCount, IsCityDisp, dingCheFangShi)
VALUES (
    @DispatchingCode, @RegisterDate, @OperationType, @TransferPlaceID, @TransferPlaceName, @Grade, @TrafficCompanyCode,
    @TrafficCompanyName, @KindName, @VehicleModel, @StartPlaceID, @StartPlaceName, @EndPlaceID,
    @EndPlaceName, @PickupAddress, @TakeAddress, @ComputeVehicleDate, @ComputeFinishDate, @IsGoFreeway,
    @IsAuditing, @IsAttempering, @NeedTranship, @IsTranship, @Remark, @Auditor, @AuditingDate,
    @IsCancellation, @Recorder, @RecordDate, @Modifier, @ModifyDate, @Operation_Company_Code,
    @Sys_Company_Code, @ApplyMan, @ApplyUnit, @PickupCompany, @PickupLinkInfo, @SpecialRequest, @TakeCompany,
    @TakeLinkInfo, @TranshipType, @IsDelayed, @DelayedRemark, @CutArkDate, @ContainerNumber,
    @AdvanceEarlyWarningDays, @TranshipWarehouseCode, @TransportPlace, @TransportPlaceCount, @IsCityDisp,
    @dingCheFangShi)
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfo_Update
    @DispatchingCode varchar(20), @RegisterDate datetime, @OperationType varchar(200),
    @TransferPlaceID decimal(18,4), @TransferPlaceName varchar(200), @Grade decimal(18,4),
    @TrafficCompanyCode varchar(200), @TrafficCompanyName varchar(200), @KindName varchar(200),
    @VehicleModel varchar(200), @StartPlaceID decimal(18,4), @StartPlaceName varchar(200),
    @EndPlaceID decimal(18,4), @EndPlaceName varchar(200), @PickupAddress varchar(200),
    @TakeAddress varchar(200), @ComputeVehicleDate datetime, @ComputeFinishDate datetime,
    @IsGoFreeway nvarchar(200), @IsAuditing nvarchar(200), @IsAttempering nvarchar(200),
    @TranshipID varchar(200), @NeedTranship nvarchar(200), @IsTranship nvarchar(200), @Remark varchar(200),
    @Auditor varchar(200), @AuditingDate datetime, @IsCancellation nvarchar(200), @Recorder varchar(200),
    @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime, @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200), @ApplyMan varchar(200), @ApplyUnit varchar(200),
    @PickupCompany varchar(200), @PickupLinkInfo varchar(200), @SpecialRequest varchar(200),
    @TakeCompany varchar(200), @TakeLinkInfo varchar(200), @TranshipType varchar(200),
    @IsDelayed varchar(200), @DelayedRemark varchar(200), @CutArkDate datetime,
    @ContainerNumber varchar(200), @AdvanceEarlyWarningDays int, @TranshipWarehouseCode varchar(200),
    @TransportPlace varchar(200), @TransportPlaceCount int, @dingCheFangShi varchar(200)
AS
UPDATE T_trafficRegisterVehicleInfo SET
    RegisterDate = @RegisterDate, OperationType = @OperationType, TransferPlaceID = @TransferPlaceID,
    TransferPlaceName = @TransferPlaceName, Grade = @Grade, TrafficCompanyCode = @TrafficCompanyCode,
    TrafficCompanyName = @TrafficCompanyName, KindName = @KindName, VehicleModel = @VehicleModel,
    StartPlaceID = @StartPlaceID, StartPlaceName = @StartPlaceName, EndPlaceID = @EndPlaceID,
    EndPlaceName = @EndPlaceName, PickupAddress = @PickupAddress, TakeAddress = @TakeAddress,
    ComputeVehicleDate = @ComputeVehicleDate, ComputeFinishDate = @ComputeFinishDate,
    IsGoFreeway = @IsGoFreeway, IsAuditing = @IsAuditing, IsAttempering = @IsAttempering,
    TranshipID = @TranshipID, NeedTranship = @NeedTranship, IsTranship = @IsTranship, Remark = @Remark,
    Auditor = @Auditor, AuditingDate = @AuditingDate, IsCancellation = @IsCancellation, Recorder = @Recorder,
    RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate,
    Operation_Company_Code = @Operation_Company_Code, Sys_Company_Code = @Sys_Company_Code,
    ApplyMan = @ApplyMan, ApplyUnit = @ApplyUnit, PickupCompany = @PickupCompany,
    PickupLinkInfo = @PickupLinkInfo, SpecialRequest = @SpecialRequest, TakeCompany = @TakeCompany,
    TakeLinkInfo = @TakeLinkInfo, TranshipType = @TranshipType, IsDelayed = @IsDelayed,
    DelayedRemark = @DelayedRemark, CutArkDate = @CutArkDate, ContainerNumber = @ContainerNumber,
    AdvanceEarlyWarningDays = @AdvanceEarlyWarningDays, TranshipWarehouseCode = @TranshipWarehouseCode,
    TransportPlace = @TransportPlace, TransportPlaceCount = @TransportPlaceCount,
    dingCheFangShi = @dingCheFangShi
WHERE DispatchingCode = @DispatchingCode
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfo_Delete
    @DispatchingCode varchar(20)
AS
DELETE FROM T_trafficRegisterVehicleInfo WHERE DispatchingCode = @DispatchingCode
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfo_ADD_DOEJ
    @DispatchingCode varchar(20) OUTPUT, @RegisterDate datetime, @OperationType varchar(200),
    @BussinType varchar(200), @TransferPlaceID decimal(18,4), @TransferPlaceName varchar(200),
    @Grade decimal(18,4), @TrafficCompanyCode varchar(200), @TrafficCompanyName varchar(200),
    @KindName varchar(200), @VehicleModel varchar(200), @StartPlaceID decimal(18,4),
    @StartPlaceName varchar(200), @EndPlaceID decimal(18,4), @EndPlaceName varchar(200),
    @PickupAddress varchar(200), @TakeAddress varchar(200), @ComputeVehicleDate datetime,
    @ComputeFinishDate datetime, @IsGoFreeway nvarchar(200), @IsAuditing nvarchar(200),
    @IsAttempering nvarchar(200), @NeedTranship nvarchar(200), @IsTranship nvarchar(200),
    @IsDummy nvarchar(200), @Remark varchar(200), @Auditor varchar(200), @AuditingDate datetime,
    @IsCancellation nvarchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @ApplyMan varchar(200), @ApplyUnit varchar(200), @PickupCompany varchar(200),
    @PickupLinkInfo varchar(200), @SpecialRequest varchar(200), @TakeCompany varchar(200),
    @TakeLinkInfo varchar(200), @TranshipType varchar(200), @IsDelayed varchar(200),
    @DelayedRemark varchar(200), @CutArkDate datetime, @ContainerNumber varchar(200),
    @AdvanceEarlyWarningDays int, @TranshipWarehouseCode varchar(200), @TransportPlace varchar(200),
    @TransportPlaceCount int, @IsCityDisp varchar(200), @dingCheFangShi varchar(200),
    @SumExpensesWeight decimal(18,4), @SumPlate decimal(18,4), @SumCarton decimal(18,4),
    @SumGrossWeight decimal(18,4), @SumPiece decimal(18,4), @SumVolume decimal(18,4),
    @SumGoodsValue decimal(18,4), @SumNetWeight decimal(18,4), @SumVolumeOfTimber decimal(18,4),
    @FreeMark varchar(200), @IsBookType nvarchar(200)
AS
DECLARE @No int
EXEC p_getSysDocNO @DocType = 'LX', @numMaxNO = @No OUTPUT
SET @DispatchingCode = 'LX' + RIGHT('00000000' + CAST(@No AS varchar(10)), 8)
INSERT INTO T_trafficRegisterVehicleInfo (
    DispatchingCode, RegisterDate, OperationType, BussinType, TransferPlaceID, TransferPlaceName, Grade, TrafficCompanyCode,
    TrafficCompanyName, KindName, VehicleModel, StartPlaceID, StartPlaceName, EndPlaceID, EndPlaceName,
    PickupAddress, TakeAddress, ComputeVehicleDate, ComputeFinishDate, IsGoFreeway, IsAuditing,
    IsAttempering, NeedTranship, IsTranship, IsDummy, Remark, Auditor, AuditingDate, IsCancellation,
    Recorder, RecordDate, Modifier, ModifyDate, Operation_Company_Code, Sys_Company_Code, ApplyMan,
    ApplyUnit, PickupCompany, PickupLinkInfo, SpecialRequest, TakeCompany, TakeLinkInfo, TranshipType,
    IsDelayed, DelayedRemark, CutArkDate, ContainerNumber, AdvanceEarlyWarningDays, TranshipWarehouseCode,
    TransportPlace, TransportPlaceCount, IsCityDisp, dingCheFangShi, SumExpensesWeight, SumPlate, SumCarton,
    SumGrossWeight, SumPiece, SumVolume, SumGoodsValue, SumNetWeight, SumVolumeOfTimber, FreeMark,
    IsBookType)
VALUES (
    @DispatchingCode, @RegisterDate, @OperationType, @BussinType, @TransferPlaceID, @TransferPlaceName, @Grade,
    @TrafficCompanyCode, @TrafficCompanyName, @KindName, @VehicleModel, @StartPlaceID, @StartPlaceName,
    @EndPlaceID, @EndPlaceName, @PickupAddress, @TakeAddress, @ComputeVehicleDate, @ComputeFinishDate,
    @IsGoFreeway, @IsAuditing, @IsAttempering, @NeedTranship, @IsTranship, @IsDummy, @Remark, @Auditor,
    @AuditingDate, @IsCancellation, @Recorder, @RecordDate, @Modifier, @ModifyDate, @Operation_Company_Code,
    @Sys_Company_Code, @ApplyMan, @ApplyUnit, @PickupCompany, @PickupLinkInfo, @SpecialRequest, @TakeCompany,
    @TakeLinkInfo, @TranshipType, @IsDelayed, @DelayedRemark, @CutArkDate, @ContainerNumber,
    @AdvanceEarlyWarningDays, @TranshipWarehouseCode, @TransportPlace, @TransportPlaceCount, @IsCityDisp,
    @dingCheFangShi, @SumExpensesWeight, @SumPlate, @SumCarton, @SumGrossWeight, @SumPiece, @SumVolume,
    @SumGoodsValue, @SumNetWeight, @SumVolumeOfTimber, @FreeMark, @IsBookType)
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfo_Update_DOEJ
    @DispatchingCode varchar(20), @RegisterDate datetime, @OperationType varchar(200),
    @BussinType varchar(200), @TransferPlaceID decimal(18,4), @TransferPlaceName varchar(200),
    @Grade decimal(18,4), @TrafficCompanyCode varchar(200), @TrafficCompanyName varchar(200),
    @KindName varchar(200), @VehicleModel varchar(200), @StartPlaceID decimal(18,4),
    @StartPlaceName varchar(200), @EndPlaceID decimal(18,4), @EndPlaceName varchar(200),
    @PickupAddress varchar(200), @TakeAddress varchar(200), @ComputeVehicleDate datetime,
    @ComputeFinishDate datetime, @IsGoFreeway nvarchar(200), @IsAuditing nvarchar(200),
    @IsAttempering nvarchar(200), @TranshipID varchar(200), @NeedTranship nvarchar(200),
    @IsTranship nvarchar(200), @IsDummy nvarchar(200), @Remark varchar(200), @Auditor varchar(200),
    @AuditingDate datetime, @IsCancellation nvarchar(200), @Recorder varchar(200), @RecordDate datetime,
    @Modifier varchar(200), @ModifyDate datetime, @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200), @ApplyMan varchar(200), @ApplyUnit varchar(200),
    @PickupCompany varchar(200), @PickupLinkInfo varchar(200), @SpecialRequest varchar(200),
    @TakeCompany varchar(200), @TakeLinkInfo varchar(200), @TranshipType varchar(200),
    @IsDelayed varchar(200), @DelayedRemark varchar(200), @CutArkDate datetime,
    @ContainerNumber varchar(200), @AdvanceEarlyWarningDays int, @TranshipWarehouseCode varchar(200),
    @TransportPlace varchar(200), @TransportPlaceCount int, @dingCheFangShi varchar(200),
    @SumExpensesWeight decimal(18,4), @SumPlate decimal(18,4), @SumCarton decimal(18,4),
    @SumGrossWeight decimal(18,4), @SumPiece decimal(18,4), @SumVolume decimal(18,4),
    @SumGoodsValue decimal(18,4), @SumNetWeight decimal(18,4), @SumVolumeOfTimber decimal(18,4),
    @FreeMark varchar(200), @IsBookType nvarchar(200)
AS
UPDATE T_trafficRegisterVehicleInfo SET
    RegisterDate = @RegisterDate, OperationType = @OperationType, BussinType = @BussinType,
    TransferPlaceID = @TransferPlaceID, TransferPlaceName = @TransferPlaceName, Grade = @Grade,
    TrafficCompanyCode = @TrafficCompanyCode, TrafficCompanyName = @TrafficCompanyName, KindName = @KindName,
    VehicleModel = @VehicleModel, StartPlaceID = @StartPlaceID, StartPlaceName = @StartPlaceName,
    EndPlaceID = @EndPlaceID, EndPlaceName = @EndPlaceName, PickupAddress = @PickupAddress,
    TakeAddress = @TakeAddress, ComputeVehicleDate = @ComputeVehicleDate,
    ComputeFinishDate = @ComputeFinishDate, IsGoFreeway = @IsGoFreeway, IsAuditing = @IsAuditing,
    IsAttempering = @IsAttempering, TranshipID = @TranshipID, NeedTranship = @NeedTranship,
    IsTranship = @IsTranship, IsDummy = @IsDummy, Remark = @Remark, Auditor = @Auditor,
    AuditingDate = @AuditingDate, IsCancellation = @IsCancellation, Recorder = @Recorder,
    RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate,
    Operation_Company_Code = @Operation_Company_Code, Sys_Company_Code = @Sys_Company_Code,
    ApplyMan = @ApplyMan, ApplyUnit = @ApplyUnit, PickupCompany = @PickupCompany,
    PickupLinkInfo = @PickupLinkInfo, SpecialRequest = @SpecialRequest, TakeCompany = @TakeCompany,
    TakeLinkInfo = @TakeLinkInfo, TranshipType = @TranshipType, IsDelayed = @IsDelayed,
    DelayedRemark = @DelayedRemark, CutArkDate = @CutArkDate, ContainerNumber = @ContainerNumber,
    AdvanceEarlyWarningDays = @AdvanceEarlyWarningDays, TranshipWarehouseCode = @TranshipWarehouseCode,
    TransportPlace = @TransportPlace, TransportPlaceCount = @TransportPlaceCount,
    dingCheFangShi = @dingCheFangShi, SumExpensesWeight = @SumExpensesWeight, SumPlate = @SumPlate,
    SumCarton = @SumCarton, SumGrossWeight = @SumGrossWeight, SumPiece = @SumPiece, SumVolume = @SumVolume,
    SumGoodsValue = @SumGoodsValue, SumNetWeight = @SumNetWeight, SumVolumeOfTimber = @SumVolumeOfTimber,
    FreeMark = @FreeMark, IsBookType = @IsBookType
WHERE DispatchingCode = @DispatchingCode
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfo_Delete_DOEJ
    @DispatchingCode varchar(20)
AS
DELETE FROM T_trafficRegisterVehicleInfo WHERE DispatchingCode = @DispatchingCode
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfo_ADD_ZENTADEX_For_EMPTY
    @DispatchingCode varchar(20) OUTPUT, @RegisterDate datetime, @OperationType varchar(200),
    @BussinType varchar(200), @TransferPlaceID decimal(18,4), @TransferPlaceName varchar(200),
    @Grade decimal(18,4), @TrafficCompanyCode varchar(200), @TrafficCompanyName varchar(200),
    @KindName varchar(200), @VehicleModel varchar(200), @StartPlaceID decimal(18,4),
    @StartPlaceName varchar(200), @EndPlaceID decimal(18,4), @EndPlaceName varchar(200),
    @PickupAddress varchar(200), @TakeAddress varchar(200), @ComputeVehicleDate datetime,
    @ComputeFinishDate datetime, @IsGoFreeway nvarchar(200), @IsAuditing nvarchar(200),
    @IsAttempering nvarchar(200), @NeedTranship nvarchar(200), @IsTranship nvarchar(200),
    @Remark varchar(200), @Auditor varchar(200), @AuditingDate datetime, @IsCancellation nvarchar(200),
    @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime,
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200), @ApplyMan varchar(200),
    @ApplyUnit varchar(200), @PickupCompany varchar(200), @PickupLinkInfo varchar(200),
    @SpecialRequest varchar(200), @TakeCompany varchar(200), @TakeLinkInfo varchar(200),
    @TranshipType varchar(200), @IsDelayed varchar(200), @DelayedRemark varchar(200), @CutArkDate datetime,
    @ContainerNumber varchar(200), @AdvanceEarlyWarningDays int, @TranshipWarehouseCode varchar(200),
    @TransportPlace varchar(200), @TransportPlaceCount int, @IsCityDisp varchar(200),
    @dingCheFangShi varchar(200), @BalanceCustCode varchar(200), @BalanceCustName varchar(200)
AS
DECLARE @No int
EXEC p_getSysDocNO @DocType = 'LX', @numMaxNO = @No OUTPUT
SET @DispatchingCode = 'LX' + RIGHT('00000000' + CAST(@No AS varchar(10)), 8)
INSERT INTO T_trafficRegisterVehicleInfo (
    DispatchingCode, RegisterDate, OperationType, BussinType, TransferPlaceID, TransferPlaceName, Grade, TrafficCompanyCode,
    TrafficCompanyName, KindName, VehicleModel, StartPlaceID, StartPlaceName, EndPlaceID, EndPlaceName,
    PickupAddress, TakeAddress, ComputeVehicleDate, ComputeFinishDate, IsGoFreeway, IsAuditing,
    IsAttempering, NeedTranship, IsTranship, Remark, Auditor, AuditingDate, IsCancellation, Recorder,
    RecordDate, Modifier, ModifyDate, Operation_Company_Code, Sys_Company_Code, ApplyMan, ApplyUnit,
    PickupCompany, PickupLinkInfo, SpecialRequest, TakeCompany, TakeLinkInfo, TranshipType, IsDelayed,
    DelayedRemark, CutArkDate, ContainerNumber, AdvanceEarlyWarningDays, TranshipWarehouseCode,
    TransportPlace, TransportPlaceCount, IsCityDisp, dingCheFangShi, BalanceCustCode, BalanceCustName)
VALUES (
    @DispatchingCode, @RegisterDate, @OperationType, @BussinType, @TransferPlaceID, @TransferPlaceName, @Grade,
    @TrafficCompanyCode, @TrafficCompanyName, @KindName, @VehicleModel, @StartPlaceID, @StartPlaceName,
    @EndPlaceID, @EndPlaceName, @PickupAddress, @TakeAddress, @ComputeVehicleDate, @ComputeFinishDate,
    @IsGoFreeway, @IsAuditing, @IsAttempering, @NeedTranship, @IsTranship, @Remark, @Auditor, @AuditingDate,
    @IsCancellation, @Recorder, @RecordDate, @Modifier, @ModifyDate, @Operation_Company_Code,
    @Sys_Company_Code, @ApplyMan, @ApplyUnit, @PickupCompany, @PickupLinkInfo, @SpecialRequest, @TakeCompany,
    @TakeLinkInfo, @TranshipType, @IsDelayed, @DelayedRemark, @CutArkDate, @ContainerNumber,
    @AdvanceEarlyWarningDays, @TranshipWarehouseCode, @TransportPlace, @TransportPlaceCount, @IsCityDisp,
    @dingCheFangShi, @BalanceCustCode, @BalanceCustName)
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfo_Update_ZENTADEX_For_EMPTY
    @DispatchingCode varchar(20), @RegisterDate datetime, @OperationType varchar(200),
    @BussinType varchar(200), @TransferPlaceID decimal(18,4), @TransferPlaceName varchar(200),
    @Grade decimal(18,4), @TrafficCompanyCode varchar(200), @TrafficCompanyName varchar(200),
    @KindName varchar(200), @VehicleModel varchar(200), @StartPlaceID decimal(18,4),
    @StartPlaceName varchar(200), @EndPlaceID decimal(18,4), @EndPlaceName varchar(200),
    @PickupAddress varchar(200), @TakeAddress varchar(200), @ComputeVehicleDate datetime,
    @ComputeFinishDate datetime, @IsGoFreeway nvarchar(200), @IsAuditing nvarchar(200),
    @IsAttempering nvarchar(200), @TranshipID varchar(200), @NeedTranship nvarchar(200),
    @IsTranship nvarchar(200), @Remark varchar(200), @Auditor varchar(200), @AuditingDate datetime,
    @IsCancellation nvarchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @ApplyMan varchar(200), @ApplyUnit varchar(200), @PickupCompany varchar(200),
    @PickupLinkInfo varchar(200), @SpecialRequest varchar(200), @TakeCompany varchar(200),
    @TakeLinkInfo varchar(200), @TranshipType varchar(200), @IsDelayed varchar(200),
    @DelayedRemark varchar(200), @CutArkDate datetime, @ContainerNumber varchar(200),
    @AdvanceEarlyWarningDays int, @TranshipWarehouseCode varchar(200), @TransportPlace varchar(200),
    @TransportPlaceCount int, @dingCheFangShi varchar(200), @BalanceCustCode varchar(200),
    @BalanceCustName varchar(200)
AS
UPDATE T_trafficRegisterVehicleInfo SET
    RegisterDate = @RegisterDate, OperationType = @OperationType, BussinType = @BussinType,
    TransferPlaceID = @TransferPlaceID, TransferPlaceName = @TransferPlaceName, Grade = @Grade,
    TrafficCompanyCode = @TrafficCompanyCode, TrafficCompanyName = @TrafficCompanyName, KindName = @KindName,
    VehicleModel = @VehicleModel, StartPlaceID = @StartPlaceID, StartPlaceName = @StartPlaceName,
    EndPlaceID = @EndPlaceID, EndPlaceName = @EndPlaceName, PickupAddress = @PickupAddress,
    TakeAddress = @TakeAddress, ComputeVehicleDate = @ComputeVehicleDate,
    ComputeFinishDate = @ComputeFinishDate, IsGoFreeway = @IsGoFreeway, IsAuditing = @IsAuditing,
    IsAttempering = @IsAttempering, TranshipID = @TranshipID, NeedTranship = @NeedTranship,
    IsTranship = @IsTranship, Remark = @Remark, Auditor = @Auditor, AuditingDate = @AuditingDate,
    IsCancellation = @IsCancellation, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code, ApplyMan = @ApplyMan, ApplyUnit = @ApplyUnit,
    PickupCompany = @PickupCompany, PickupLinkInfo = @PickupLinkInfo, SpecialRequest = @SpecialRequest,
    TakeCompany = @TakeCompany, TakeLinkInfo = @TakeLinkInfo, TranshipType = @TranshipType,
    IsDelayed = @IsDelayed, DelayedRemark = @DelayedRemark, CutArkDate = @CutArkDate,
    ContainerNumber = @ContainerNumber, AdvanceEarlyWarningDays = @AdvanceEarlyWarningDays,
    TranshipWarehouseCode = @TranshipWarehouseCode, TransportPlace = @TransportPlace,
    TransportPlaceCount = @TransportPlaceCount, dingCheFangShi = @dingCheFangShi,
    BalanceCustCode = @BalanceCustCode, BalanceCustName = @BalanceCustName
WHERE DispatchingCode = @DispatchingCode
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfo_ADD_ZENTADEX
    @DispatchingCode varchar(20) OUTPUT, @RegisterDate datetime, @OperationType varchar(200),
    @BussinType varchar(200), @TransferPlaceID decimal(18,4), @TransferPlaceName varchar(200),
    @Grade decimal(18,4), @TrafficCompanyCode varchar(200), @TrafficCompanyName varchar(200),
    @KindName varchar(200), @VehicleModel varchar(200), @StartPlaceID decimal(18,4),
    @StartPlaceName varchar(200), @EndPlaceID decimal(18,4), @EndPlaceName varchar(200),
    @PickupAddress varchar(200), @TakeAddress varchar(200), @ComputeVehicleDate datetime,
    @ComputeFinishDate datetime, @IsGoFreeway nvarchar(200), @IsAuditing nvarchar(200),
    @IsAttempering nvarchar(200), @NeedTranship nvarchar(200), @IsTranship nvarchar(200),
    @Remark varchar(200), @Auditor varchar(200), @AuditingDate datetime, @IsCancellation nvarchar(200),
    @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime,
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200), @ApplyMan varchar(200),
    @ApplyUnit varchar(200), @PickupCompany varchar(200), @PickupLinkInfo varchar(200),
    @SpecialRequest varchar(200), @TakeCompany varchar(200), @TakeLinkInfo varchar(200),
    @TranshipType varchar(200), @IsDelayed varchar(200), @DelayedRemark varchar(200), @CutArkDate datetime,
    @ContainerNumber varchar(200), @AdvanceEarlyWarningDays int, @TranshipWarehouseCode varchar(200),
    @TransportPlace varchar(200), @TransportPlaceCount int, @IsCityDisp varchar(200),
    @dingCheFangShi varchar(200), @BalanceCustCode varchar(200), @BalanceCustName varchar(200)
AS
DECLARE @No int
EXEC p_getSysDocNO @DocType = 'LX', @numMaxNO = @No OUTPUT
SET @DispatchingCode = 'LX' + RIGHT('00000000' + CAST(@No AS varchar(10)), 8)
INSERT INTO T_trafficRegisterVehicleInfo (
    DispatchingCode, RegisterDate, OperationType, BussinType, TransferPlaceID, TransferPlaceName, Grade, TrafficCompanyCode,
    TrafficCompanyName, KindName, VehicleModel, StartPlaceID, StartPlaceName, EndPlaceID, EndPlaceName,
    PickupAddress, TakeAddress, ComputeVehicleDate, ComputeFinishDate, IsGoFreeway, IsAuditing,
    IsAttempering, NeedTranship, IsTranship, Remark, Auditor, AuditingDate, IsCancellation, Recorder,
    RecordDate, Modifier, ModifyDate, Operation_Company_Code, Sys_Company_Code, ApplyMan, ApplyUnit,
    PickupCompany, PickupLinkInfo, SpecialRequest, TakeCompany, TakeLinkInfo, TranshipType, IsDelayed,
    DelayedRemark, CutArkDate, ContainerNumber, AdvanceEarlyWarningDays, TranshipWarehouseCode,
    TransportPlace, TransportPlaceCount, IsCityDisp, dingCheFangShi, BalanceCustCode, BalanceCustName)
VALUES (
    @DispatchingCode, @RegisterDate, @OperationType, @BussinType, @TransferPlaceID, @TransferPlaceName, @Grade,
    @TrafficCompanyCode, @TrafficCompanyName, @KindName, @VehicleModel, @StartPlaceID, @StartPlaceName,
    @EndPlaceID, @EndPlaceName, @PickupAddress, @TakeAddress, @ComputeVehicleDate, @ComputeFinishDate,
    @IsGoFreeway, @IsAuditing, @IsAttempering, @NeedTranship, @IsTranship, @Remark, @Auditor, @AuditingDate,
    @IsCancellation, @Recorder, @RecordDate, @Modifier, @ModifyDate, @Operation_Company_Code,
    @Sys_Company_Code, @ApplyMan, @ApplyUnit, @PickupCompany, @PickupLinkInfo, @SpecialRequest, @TakeCompany,
    @TakeLinkInfo, @TranshipType, @IsDelayed, @DelayedRemark, @CutArkDate, @ContainerNumber,
    @AdvanceEarlyWarningDays, @TranshipWarehouseCode, @TransportPlace, @TransportPlaceCount, @IsCityDisp,
    @dingCheFangShi, @BalanceCustCode, @BalanceCustName)
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfo_Update_ZENTADEX
    @DispatchingCode varchar(20), @RegisterDate datetime, @OperationType varchar(200),
    @BussinType varchar(200), @TransferPlaceID decimal(18,4), @TransferPlaceName varchar(200),
    @Grade decimal(18,4), @TrafficCompanyCode varchar(200), @TrafficCompanyName varchar(200),
    @KindName varchar(200), @VehicleModel varchar(200), @StartPlaceID decimal(18,4),
    @StartPlaceName varchar(200), @EndPlaceID decimal(18,4), @EndPlaceName varchar(200),
    @PickupAddress varchar(200), @TakeAddress varchar(200), @ComputeVehicleDate datetime,
    @ComputeFinishDate datetime, @IsGoFreeway nvarchar(200), @IsAuditing nvarchar(200),
    @IsAttempering nvarchar(200), @TranshipID varchar(200), @NeedTranship nvarchar(200),
    @IsTranship nvarchar(200), @Remark varchar(200), @Auditor varchar(200), @AuditingDate datetime,
    @IsCancellation nvarchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @ApplyMan varchar(200), @ApplyUnit varchar(200), @PickupCompany varchar(200),
    @PickupLinkInfo varchar(200), @SpecialRequest varchar(200), @TakeCompany varchar(200),
    @TakeLinkInfo varchar(200), @TranshipType varchar(200), @IsDelayed varchar(200),
    @DelayedRemark varchar(200), @CutArkDate datetime, @ContainerNumber varchar(200),
    @AdvanceEarlyWarningDays int, @TranshipWarehouseCode varchar(200), @TransportPlace varchar(200),
    @TransportPlaceCount int, @dingCheFangShi varchar(200), @BalanceCustCode varchar(200),
    @BalanceCustName varchar(200)
AS
UPDATE T_trafficRegisterVehicleInfo SET
    RegisterDate = @RegisterDate, OperationType = @OperationType, BussinType = @BussinType,
    TransferPlaceID = @TransferPlaceID, TransferPlaceName = @TransferPlaceName, Grade = @Grade,
    TrafficCompanyCode = @TrafficCompanyCode, TrafficCompanyName = @TrafficCompanyName, KindName = @KindName,
    VehicleModel = @VehicleModel, StartPlaceID = @StartPlaceID, StartPlaceName = @StartPlaceName,
    EndPlaceID = @EndPlaceID, EndPlaceName = @EndPlaceName, PickupAddress = @PickupAddress,
    TakeAddress = @TakeAddress, ComputeVehicleDate = @ComputeVehicleDate,
    ComputeFinishDate = @ComputeFinishDate, IsGoFreeway = @IsGoFreeway, IsAuditing = @IsAuditing,
    IsAttempering = @IsAttempering, TranshipID = @TranshipID, NeedTranship = @NeedTranship,
    IsTranship = @IsTranship, Remark = @Remark, Auditor = @Auditor, AuditingDate = @AuditingDate,
    IsCancellation = @IsCancellation, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code, ApplyMan = @ApplyMan, ApplyUnit = @ApplyUnit,
    PickupCompany = @PickupCompany, PickupLinkInfo = @PickupLinkInfo, SpecialRequest = @SpecialRequest,
    TakeCompany = @TakeCompany, TakeLinkInfo = @TakeLinkInfo, TranshipType = @TranshipType,
    IsDelayed = @IsDelayed, DelayedRemark = @DelayedRemark, CutArkDate = @CutArkDate,
    ContainerNumber = @ContainerNumber, AdvanceEarlyWarningDays = @AdvanceEarlyWarningDays,
    TranshipWarehouseCode = @TranshipWarehouseCode, TransportPlace = @TransportPlace,
    TransportPlaceCount = @TransportPlaceCount, dingCheFangShi = @dingCheFangShi,
    BalanceCustCode = @BalanceCustCode, BalanceCustName = @BalanceCustName
WHERE DispatchingCode = @DispatchingCode
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfo_Delete_ZENTADEX
    @DispatchingCode varchar(20)
AS
DELETE FROM T_trafficRegisterVehicleInfo WHERE DispatchingCode = @DispatchingCode
GO

-- Detail lines of a contact sheet (DataTable V_Traffic_RegisterVehicleInfoDetails), RowID from IDENTITY.

CREATE PROCEDURE P_trafficRegisterVehicleInfoDetails_ADD
    @FatherRowID decimal(18,4), @TrafficInstructionsCode varchar(200), @DispatchingCode varchar(200),
    @OrderDetailsRowID decimal(18,4), @Plate decimal(18,4), @Carton decimal(18,4), @Piece decimal(18,4),
    @Volume decimal(18,4), @NetWeight decimal(18,4), @GrossWeight decimal(18,4),
    @VolumeOfTimber decimal(18,4), @ExpensesWeight decimal(18,4), @GoodsValue decimal(18,4),
    @TranshipPlate decimal(18,4), @TranshipCarton decimal(18,4), @TranshipPiece decimal(18,4),
    @TranshipVolume decimal(18,4), @TranshipNetWeight decimal(18,4), @TranshipGrossWeight decimal(18,4),
    @TranshipVolumeOfTimber decimal(18,4), @TranshipExpensesWeight decimal(18,4),
    @TranshipGoodsValue decimal(18,4), @Recorder varchar(200)
AS
INSERT INTO T_trafficRegisterVehicleInfoDetails (
    FatherRowID, TrafficInstructionsCode, DispatchingCode, OrderDetailsRowID, Plate, Carton, Piece, Volume,
    NetWeight, GrossWeight, VolumeOfTimber, ExpensesWeight, GoodsValue, TranshipPlate, TranshipCarton,
    TranshipPiece, TranshipVolume, TranshipNetWeight, TranshipGrossWeight, TranshipVolumeOfTimber,
    TranshipExpensesWeight, TranshipGoodsValue, Recorder)
VALUES (
    @FatherRowID, @TrafficInstructionsCode, @DispatchingCode, @OrderDetailsRowID, @Plate, @Carton, @Piece,
    @Volume, @NetWeight, @GrossWeight, @VolumeOfTimber, @ExpensesWeight, @GoodsValue, @TranshipPlate,
    @TranshipCarton, @TranshipPiece, @TranshipVolume, @TranshipNetWeight, @TranshipGrossWeight,
    @TranshipVolumeOfTimber, @TranshipExpensesWeight, @TranshipGoodsValue, @Recorder)
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfoDetails_Update
    @RowID decimal(18,0), @FatherRowID decimal(18,4), @TrafficInstructionsCode varchar(200),
    @DispatchingCode varchar(200), @OrderDetailsRowID decimal(18,4), @Plate decimal(18,4),
    @Carton decimal(18,4), @Piece decimal(18,4), @Volume decimal(18,4), @NetWeight decimal(18,4),
    @GrossWeight decimal(18,4), @VolumeOfTimber decimal(18,4), @ExpensesWeight decimal(18,4),
    @GoodsValue decimal(18,4), @TranshipPlate decimal(18,4), @TranshipCarton decimal(18,4),
    @TranshipPiece decimal(18,4), @TranshipVolume decimal(18,4), @TranshipNetWeight decimal(18,4),
    @TranshipGrossWeight decimal(18,4), @TranshipVolumeOfTimber decimal(18,4),
    @TranshipExpensesWeight decimal(18,4), @TranshipGoodsValue decimal(18,4)
AS
UPDATE T_trafficRegisterVehicleInfoDetails SET
    FatherRowID = @FatherRowID, TrafficInstructionsCode = @TrafficInstructionsCode,
    DispatchingCode = @DispatchingCode, OrderDetailsRowID = @OrderDetailsRowID, Plate = @Plate,
    Carton = @Carton, Piece = @Piece, Volume = @Volume, NetWeight = @NetWeight, GrossWeight = @GrossWeight,
    VolumeOfTimber = @VolumeOfTimber, ExpensesWeight = @ExpensesWeight, GoodsValue = @GoodsValue,
    TranshipPlate = @TranshipPlate, TranshipCarton = @TranshipCarton, TranshipPiece = @TranshipPiece,
    TranshipVolume = @TranshipVolume, TranshipNetWeight = @TranshipNetWeight,
    TranshipGrossWeight = @TranshipGrossWeight, TranshipVolumeOfTimber = @TranshipVolumeOfTimber,
    TranshipExpensesWeight = @TranshipExpensesWeight, TranshipGoodsValue = @TranshipGoodsValue
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfoDetails_Delete
    @RowID decimal(18,0)
AS
DELETE FROM T_trafficRegisterVehicleInfoDetails WHERE RowID = @RowID
GO

-- City pick-up mode (市区提车): the measures only. The insert is sent the row's RowID, but a new
-- line takes its RowID from the IDENTITY like a standard line.

CREATE PROCEDURE P_trafficRegisterVehicleInfoDetails_CityDispatching_ADD
    @RowID decimal(18,0), @TrafficInstructionsCode varchar(200), @DispatchingCode varchar(200),
    @OrderDetailsRowID decimal(18,4), @Plate decimal(18,4), @Carton decimal(18,4), @Piece decimal(18,4),
    @Volume decimal(18,4), @NetWeight decimal(18,4), @GrossWeight decimal(18,4),
    @VolumeOfTimber decimal(18,4), @ExpensesWeight decimal(18,4), @GoodsValue decimal(18,4)
AS
INSERT INTO T_trafficRegisterVehicleInfoDetails (
    TrafficInstructionsCode, DispatchingCode, OrderDetailsRowID, Plate, Carton, Piece, Volume, NetWeight,
    GrossWeight, VolumeOfTimber, ExpensesWeight, GoodsValue)
VALUES (
    @TrafficInstructionsCode, @DispatchingCode, @OrderDetailsRowID, @Plate, @Carton, @Piece, @Volume,
    @NetWeight, @GrossWeight, @VolumeOfTimber, @ExpensesWeight, @GoodsValue)
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfoDetails_CityDispatching_Update
    @RowID decimal(18,0), @TrafficInstructionsCode varchar(200), @DispatchingCode varchar(200),
    @OrderDetailsRowID decimal(18,4), @Plate decimal(18,4), @Carton decimal(18,4), @Piece decimal(18,4),
    @Volume decimal(18,4), @NetWeight decimal(18,4), @GrossWeight decimal(18,4),
    @VolumeOfTimber decimal(18,4), @ExpensesWeight decimal(18,4), @GoodsValue decimal(18,4)
AS
UPDATE T_trafficRegisterVehicleInfoDetails SET
    TrafficInstructionsCode = @TrafficInstructionsCode, DispatchingCode = @DispatchingCode,
    OrderDetailsRowID = @OrderDetailsRowID, Plate = @Plate, Carton = @Carton, Piece = @Piece,
    Volume = @Volume, NetWeight = @NetWeight, GrossWeight = @GrossWeight, VolumeOfTimber = @VolumeOfTimber,
    ExpensesWeight = @ExpensesWeight, GoodsValue = @GoodsValue
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_trafficRegisterVehicleInfoDetails_CityDispatching_Delete
    @RowID decimal(18,0)
AS
DELETE FROM T_trafficRegisterVehicleInfoDetails WHERE RowID = @RowID
GO

-- Tranship relation: a transfer sheet (DispatchingCode) and the sheet it was made from.

CREATE PROCEDURE P_trafficRegisterRelation_ADD
    @DispatchingCode varchar(200), @FatherDispatchingCode varchar(200)
AS
INSERT INTO T_trafficRegisterRelation (
    DispatchingCode, FatherDispatchingCode)
VALUES (
    @DispatchingCode, @FatherDispatchingCode)
GO

CREATE PROCEDURE P_trafficRegisterRelation_Update
    @DispatchingCode varchar(200), @FatherDispatchingCode varchar(200)
AS
UPDATE T_trafficRegisterRelation SET
    FatherDispatchingCode = @FatherDispatchingCode
WHERE DispatchingCode = @DispatchingCode
GO

CREATE PROCEDURE P_trafficRegisterRelation_Delete
    @RowID decimal(18,0)
AS
DELETE FROM T_trafficRegisterRelation WHERE RowID = @RowID
GO

-- Second-leg register log, read by BTrafficContractVehicleManage.SelectTrafficRegisterLog.
-- FatherDispatchingCode is the sheet a transfer sheet was made from, TranshipDispatchingCode the
-- transfer sheet made from this one. The caller reads column 21 (dr[20]) by position as the code
-- of the other leg: keep TranshipDispatchingCode in that place.
CREATE VIEW V_Traffic_RegisterLog AS
SELECT v.DispatchingCode, f.FatherDispatchingCode, v.NeedTranship, v.IsTranship, v.TranshipID,
    v.RecordDate, v.OperationType, v.KindName, v.ApplyUnit, v.PickupAddress, v.TakeAddress, v.Recorder,
    v.Remark, v.SpecialRequest, v.StartPlaceID, v.StartPlaceName, v.TransferPlaceID, v.TransferPlaceName,
    v.EndPlaceID, v.EndPlaceName, t.DispatchingCode AS TranshipDispatchingCode, v.ComputeVehicleDate,
    v.Operation_Company_Code, a.AttemperRemark, a.TransportCompanyName, a.FirstCarNumber,
    a.SecondCarNumber, a.Trans_Model, a.RegTrans_Model, a.Driver, a.DriverTEL
FROM T_trafficRegisterVehicleInfo v
LEFT JOIN T_trafficRegisterRelation f ON f.DispatchingCode = v.DispatchingCode
LEFT JOIN T_trafficRegisterRelation t ON t.FatherDispatchingCode = v.DispatchingCode
LEFT JOIN T_attemperVehicleMain a ON a.DispatchingCode = v.DispatchingCode
GO

-- Goods of each contact sheet, merged into DataSetTrafficTranship.V_traffic_TranshipDetails (whose
-- FatherRowID the caller fills).
CREATE VIEW V_Report_CargoDistribution_Goods_doej AS
SELECT DispatchingCode, RowID, TrafficInstructionsCode, OrderDetailsRowID, Plate, Carton, Piece, Volume,
    NetWeight, GrossWeight, ExpensesWeight, GoodsValue
FROM T_trafficRegisterVehicleInfoDetails
GO

-- Registration fee allocation per order of a dispatch (FatherDispatchingCode); deleted
-- by dispatch and order.

CREATE PROCEDURE P_trafficRegisterChargeInfo_ADD
    @FatherDispatchingCode varchar(20), @DispatchingCode varchar(20), @Seq int, @OrderCode varchar(200),
    @BusinessCode varchar(200), @ChildCode int, @Unit varchar(200), @CN_Trans decimal(18,4),
    @HK_Trans decimal(18,4), @HK_RouterBork decimal(18,4), @CN_HighWay decimal(18,4),
    @CN_PushTruck decimal(18,4), @HK_PushDay decimal(18,4), @HK_PushNight decimal(18,4),
    @CN_Wait decimal(18,4), @HK_Wait decimal(18,4), @CN_Safety decimal(18,4), @CN_MutDP decimal(18,4),
    @HK_MutDP decimal(18,4), @HK_Bork decimal(18,4), @HK_Rocase decimal(18,4), @HK_InStock decimal(18,4),
    @HK_OutStock decimal(18,4), @CN_OtheChareRmk varchar(200), @HK_OtheChareRmk varchar(200),
    @CN_Remk varchar(200), @HK_Remk varchar(200), @CN_PushTruckDStart datetime, @CN_PushTruckDEnd datetime,
    @HK_PushDayDStart datetime, @HK_PushDayDEnd datetime, @HK_PushNightDStart datetime,
    @HK_PushNightDEnd datetime, @CN_WaitRemk varchar(200), @HK_WaitRemk varchar(200),
    @CN_MutDPRemk varchar(200), @HK_MutDPRemk varchar(200), @CN_LoadGoods decimal(18,4),
    @CN_UnLoadGoods decimal(18,4), @HK_LoadGoods decimal(18,4), @HK_UnLoadGoods decimal(18,4),
    @F_TransCharge decimal(18,4), @F_OilAddCharge decimal(18,4), @CN_HighWayCharge decimal(18,4),
    @S_TransCharge decimal(18,4), @S_OilAddCharge decimal(18,4), @CN_ShortTrans varchar(200),
    @HK_Manifest decimal(18,4), @HK_ManifestDel decimal(18,4)
AS
INSERT INTO T_trafficRegisterChargeInfo (
    FatherDispatchingCode, DispatchingCode, Seq, OrderCode, BusinessCode, ChildCode, Unit, CN_Trans,
    HK_Trans, HK_RouterBork, CN_HighWay, CN_PushTruck, HK_PushDay, HK_PushNight, CN_Wait, HK_Wait, CN_Safety,
    CN_MutDP, HK_MutDP, HK_Bork, HK_Rocase, HK_InStock, HK_OutStock, CN_OtheChareRmk, HK_OtheChareRmk,
    CN_Remk, HK_Remk, CN_PushTruckDStart, CN_PushTruckDEnd, HK_PushDayDStart, HK_PushDayDEnd,
    HK_PushNightDStart, HK_PushNightDEnd, CN_WaitRemk, HK_WaitRemk, CN_MutDPRemk, HK_MutDPRemk, CN_LoadGoods,
    CN_UnLoadGoods, HK_LoadGoods, HK_UnLoadGoods, F_TransCharge, F_OilAddCharge, CN_HighWayCharge,
    S_TransCharge, S_OilAddCharge, CN_ShortTrans, HK_Manifest, HK_ManifestDel)
VALUES (
    @FatherDispatchingCode, @DispatchingCode, @Seq, @OrderCode, @BusinessCode, @ChildCode, @Unit, @CN_Trans,
    @HK_Trans, @HK_RouterBork, @CN_HighWay, @CN_PushTruck, @HK_PushDay, @HK_PushNight, @CN_Wait, @HK_Wait,
    @CN_Safety, @CN_MutDP, @HK_MutDP, @HK_Bork, @HK_Rocase, @HK_InStock, @HK_OutStock, @CN_OtheChareRmk,
    @HK_OtheChareRmk, @CN_Remk, @HK_Remk, @CN_PushTruckDStart, @CN_PushTruckDEnd, @HK_PushDayDStart,
    @HK_PushDayDEnd, @HK_PushNightDStart, @HK_PushNightDEnd, @CN_WaitRemk, @HK_WaitRemk, @CN_MutDPRemk,
    @HK_MutDPRemk, @CN_LoadGoods, @CN_UnLoadGoods, @HK_LoadGoods, @HK_UnLoadGoods, @F_TransCharge,
    @F_OilAddCharge, @CN_HighWayCharge, @S_TransCharge, @S_OilAddCharge, @CN_ShortTrans, @HK_Manifest,
    @HK_ManifestDel)
GO

CREATE PROCEDURE P_trafficRegisterChargeInfo_Update
    @FatherDispatchingCode varchar(20), @DispatchingCode varchar(20), @Seq int, @OrderCode varchar(200),
    @BusinessCode varchar(200), @ChildCode int, @Unit varchar(200), @CN_Trans decimal(18,4),
    @HK_Trans decimal(18,4), @HK_RouterBork decimal(18,4), @CN_HighWay decimal(18,4),
    @CN_PushTruck decimal(18,4), @HK_PushDay decimal(18,4), @HK_PushNight decimal(18,4),
    @CN_Wait decimal(18,4), @HK_Wait decimal(18,4), @CN_Safety decimal(18,4), @CN_MutDP decimal(18,4),
    @HK_MutDP decimal(18,4), @HK_Bork decimal(18,4), @HK_Rocase decimal(18,4), @HK_InStock decimal(18,4),
    @HK_OutStock decimal(18,4), @CN_OtheChareRmk varchar(200), @HK_OtheChareRmk varchar(200),
    @CN_Remk varchar(200), @HK_Remk varchar(200), @CN_PushTruckDStart datetime, @CN_PushTruckDEnd datetime,
    @HK_PushDayDStart datetime, @HK_PushDayDEnd datetime, @HK_PushNightDStart datetime,
    @HK_PushNightDEnd datetime, @CN_WaitRemk varchar(200), @HK_WaitRemk varchar(200),
    @CN_MutDPRemk varchar(200), @HK_MutDPRemk varchar(200), @CN_LoadGoods decimal(18,4),
    @CN_UnLoadGoods decimal(18,4), @HK_LoadGoods decimal(18,4), @HK_UnLoadGoods decimal(18,4),
    @F_TransCharge decimal(18,4), @F_OilAddCharge decimal(18,4), @CN_HighWayCharge decimal(18,4),
    @S_TransCharge decimal(18,4), @S_OilAddCharge decimal(18,4), @CN_ShortTrans varchar(200),
    @HK_Manifest decimal(18,4), @HK_ManifestDel decimal(18,4)
AS
UPDATE T_trafficRegisterChargeInfo SET
    OrderCode = @OrderCode, BusinessCode = @BusinessCode, ChildCode = @ChildCode, Unit = @Unit,
    CN_Trans = @CN_Trans, HK_Trans = @HK_Trans, HK_RouterBork = @HK_RouterBork, CN_HighWay = @CN_HighWay,
    CN_PushTruck = @CN_PushTruck, HK_PushDay = @HK_PushDay, HK_PushNight = @HK_PushNight, CN_Wait = @CN_Wait,
    HK_Wait = @HK_Wait, CN_Safety = @CN_Safety, CN_MutDP = @CN_MutDP, HK_MutDP = @HK_MutDP,
    HK_Bork = @HK_Bork, HK_Rocase = @HK_Rocase, HK_InStock = @HK_InStock, HK_OutStock = @HK_OutStock,
    CN_OtheChareRmk = @CN_OtheChareRmk, HK_OtheChareRmk = @HK_OtheChareRmk, CN_Remk = @CN_Remk,
    HK_Remk = @HK_Remk, CN_PushTruckDStart = @CN_PushTruckDStart, CN_PushTruckDEnd = @CN_PushTruckDEnd,
    HK_PushDayDStart = @HK_PushDayDStart, HK_PushDayDEnd = @HK_PushDayDEnd,
    HK_PushNightDStart = @HK_PushNightDStart, HK_PushNightDEnd = @HK_PushNightDEnd,
    CN_WaitRemk = @CN_WaitRemk, HK_WaitRemk = @HK_WaitRemk, CN_MutDPRemk = @CN_MutDPRemk,
    HK_MutDPRemk = @HK_MutDPRemk, CN_LoadGoods = @CN_LoadGoods, CN_UnLoadGoods = @CN_UnLoadGoods,
    HK_LoadGoods = @HK_LoadGoods, HK_UnLoadGoods = @HK_UnLoadGoods, F_TransCharge = @F_TransCharge,
    F_OilAddCharge = @F_OilAddCharge, CN_HighWayCharge = @CN_HighWayCharge, S_TransCharge = @S_TransCharge,
    S_OilAddCharge = @S_OilAddCharge, CN_ShortTrans = @CN_ShortTrans, HK_Manifest = @HK_Manifest,
    HK_ManifestDel = @HK_ManifestDel
WHERE FatherDispatchingCode = @FatherDispatchingCode AND DispatchingCode = @DispatchingCode AND Seq = @Seq
GO

CREATE PROCEDURE P_trafficRegisterChargeInfo_Delete
    @FatherDispatchingCode varchar(20), @OrderCode varchar(200)
AS
DELETE FROM T_trafficRegisterChargeInfo WHERE FatherDispatchingCode = @FatherDispatchingCode AND OrderCode = @OrderCode
GO

-- Recalculation after the allocation: the dispatch's freight (mainland + Hong Kong) into the
-- vehicle statistics (TransFee, read by ConsigneeSourceAnalysis.VehicleStatistic).
CREATE PROCEDURE P_SumOftrafficAttemperVehicleBase_New
    @FatherDispatchCode varchar(20)
AS
UPDATE T_BI_AttemperVehicle SET TransFee = (
    SELECT SUM(ISNULL(CN_Trans, 0) + ISNULL(HK_Trans, 0)) FROM T_trafficRegisterChargeInfo
    WHERE FatherDispatchingCode = @FatherDispatchCode)
WHERE DispatchingCode = @FatherDispatchCode
GO

-- Other charges of a dispatch; Seq from IDENTITY.

CREATE PROCEDURE P_trafficRegisterOtherChargeInfo_ADD
    @FatherDispatchingCode varchar(200), @DispatchingCode varchar(200), @Type varchar(200),
    @FreeCode varchar(200), @FreeName varchar(200), @FreeMoney decimal(18,4), @Currency varchar(200),
    @ActiveDate datetime, @ActionPoint varchar(200), @Recorder varchar(200), @RecordDate datetime,
    @WayB_OptCompany_Code varchar(200), @Remk nvarchar(200)
AS
INSERT INTO T_trafficRegisterOtherChargeInfo (
    FatherDispatchingCode, DispatchingCode, Type, FreeCode, FreeName, FreeMoney, Currency, ActiveDate,
    ActionPoint, Recorder, RecordDate, WayB_OptCompany_Code, Remk)
VALUES (
    @FatherDispatchingCode, @DispatchingCode, @Type, @FreeCode, @FreeName, @FreeMoney, @Currency,
    @ActiveDate, @ActionPoint, @Recorder, @RecordDate, @WayB_OptCompany_Code, @Remk)
GO

CREATE PROCEDURE P_trafficRegisterOtherChargeInfo_Update
    @FatherDispatchingCode varchar(200), @DispatchingCode varchar(200), @Type varchar(200),
    @FreeCode varchar(200), @FreeName varchar(200), @FreeMoney decimal(18,4), @Currency varchar(200),
    @ActiveDate datetime, @ActionPoint varchar(200), @Recorder varchar(200), @RecordDate datetime,
    @WayB_OptCompany_Code varchar(200), @Remk nvarchar(200)
AS
UPDATE T_trafficRegisterOtherChargeInfo SET
    Type = @Type, FreeName = @FreeName, FreeMoney = @FreeMoney, Currency = @Currency,
    ActiveDate = @ActiveDate, ActionPoint = @ActionPoint, Recorder = @Recorder, RecordDate = @RecordDate,
    WayB_OptCompany_Code = @WayB_OptCompany_Code, Remk = @Remk
WHERE FatherDispatchingCode = @FatherDispatchingCode AND DispatchingCode = @DispatchingCode AND FreeCode = @FreeCode
GO

CREATE PROCEDURE P_trafficRegisterOtherChargeInfo_Delete
    @FatherDispatchingCode varchar(200), @Seq int
AS
DELETE FROM T_trafficRegisterOtherChargeInfo WHERE FatherDispatchingCode = @FatherDispatchingCode AND Seq = @Seq
GO

-- Dispatch assignment sign (指派单), its bill types, its orders, and the orders' sign state.

CREATE PROCEDURE P_attemperSign_ADD
    @DispatchingCode varchar(200), @SignNo varchar(20), @SignTime datetime, @SignMan varchar(200),
    @TakeOverTime datetime, @TakeOverMan varchar(200), @OperationBillType varchar(200),
    @OperationBillCode varchar(200), @Remark varchar(200), @BillCode varchar(200), @BillCount decimal(18,4),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200), @Recorder varchar(200),
    @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime
AS
INSERT INTO T_attemperSign (
    DispatchingCode, SignNo, SignTime, SignMan, TakeOverTime, TakeOverMan, OperationBillType,
    OperationBillCode, Remark, BillCode, BillCount, Operation_Company_Code, Sys_Company_Code, Recorder,
    RecordDate, Modifier, ModifyDate)
VALUES (
    @DispatchingCode, @SignNo, @SignTime, @SignMan, @TakeOverTime, @TakeOverMan, @OperationBillType,
    @OperationBillCode, @Remark, @BillCode, @BillCount, @Operation_Company_Code, @Sys_Company_Code,
    @Recorder, @RecordDate, @Modifier, @ModifyDate)
GO

CREATE PROCEDURE P_attemperSign_Update
    @SignNo varchar(20), @DispatchingCode varchar(200), @SignTime datetime, @SignMan varchar(200),
    @TakeOverTime datetime, @TakeOverMan varchar(200), @OperationBillType varchar(200),
    @OperationBillCode varchar(200), @Remark varchar(200), @BillCode varchar(200), @BillCount decimal(18,4),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200), @Recorder varchar(200),
    @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime
AS
UPDATE T_attemperSign SET
    DispatchingCode = @DispatchingCode, SignTime = @SignTime, SignMan = @SignMan,
    TakeOverTime = @TakeOverTime, TakeOverMan = @TakeOverMan, OperationBillType = @OperationBillType,
    OperationBillCode = @OperationBillCode, Remark = @Remark, BillCode = @BillCode, BillCount = @BillCount,
    Operation_Company_Code = @Operation_Company_Code, Sys_Company_Code = @Sys_Company_Code,
    Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate
WHERE SignNo = @SignNo
GO

CREATE PROCEDURE P_attemperSign_Delete
    @SignNo varchar(20)
AS
DELETE FROM T_attemperSign WHERE SignNo = @SignNo
GO

CREATE PROCEDURE P_attemperSign_Details_ADD
    @SignNo varchar(20), @CustBillType varchar(200)
AS
INSERT INTO T_attemperSign_Details (
    SignNo, CustBillType)
VALUES (
    @SignNo, @CustBillType)
GO

CREATE PROCEDURE P_attemperSign_Details_Update
    @SignNo varchar(20), @CustBillType varchar(200)
AS
UPDATE T_attemperSign_Details SET
    CustBillType = @CustBillType
WHERE SignNo = @SignNo
GO

CREATE PROCEDURE P_attemperSign_Details_Delete
    @SignNo varchar(20)
AS
DELETE FROM T_attemperSign_Details WHERE SignNo = @SignNo
GO

CREATE PROCEDURE rp_InT_attemperSignOrder
    @SignNo varchar(20), @OrderCode varchar(200), @DispatchingCode varchar(200), @BusinessCode varchar(200),
    @ChildCode int
AS
INSERT INTO T_attemperSignOrder (
    SignNo, OrderCode, DispatchingCode, BusinessCode, ChildCode)
VALUES (
    @SignNo, @OrderCode, @DispatchingCode, @BusinessCode, @ChildCode)
GO

CREATE PROCEDURE rp_upT_attemperSignOrder
    @SignNo varchar(20), @OrderCode varchar(200), @DispatchingCode varchar(200), @BusinessCode varchar(200),
    @ChildCode int
AS
UPDATE T_attemperSignOrder SET
    DispatchingCode = @DispatchingCode, BusinessCode = @BusinessCode
WHERE SignNo = @SignNo AND OrderCode = @OrderCode AND ChildCode = @ChildCode
GO

CREATE PROCEDURE rp_deT_attemperSignOrder
    @SignNo varchar(20), @OrderCode varchar(200), @ChildCode int
AS
DELETE FROM T_attemperSignOrder WHERE SignNo = @SignNo AND OrderCode = @OrderCode AND ChildCode = @ChildCode
GO

-- Marks the orders signed for a dispatch; called without a dispatch (the DataAdapter's delete
-- slot sends no parameter) it does nothing.
CREATE PROCEDURE P_SetBusinessSignState
    @DispatchingCode varchar(20) = NULL
AS
UPDATE T_orderMain SET SignState = 'Y'
WHERE OrderCode IN (SELECT OrderCode FROM T_attemperSignOrder WHERE DispatchingCode = @DispatchingCode)
GO

-- Short transfer (短拨) bill and its orders; the bill number is the caller's.

CREATE PROCEDURE P_ShortTransShipMain_ADD
    @BillCode varchar(20), @IsOldCar varchar(200), @SuppCode varchar(200), @SuppName varchar(200),
    @HappenSiteCode varchar(200), @HappenSite varchar(200), @HappenTime datetime, @CarNumber varchar(200),
    @CarType varchar(200), @ShipLine varchar(200), @Charge float, @Currency varchar(200), @ChargeRMB float,
    @Rate float, @Remk varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200), @LoadGoodsCharge float,
    @Bill_Code varchar(200)
AS
INSERT INTO T_ShortTransShipMain (
    BillCode, IsOldCar, SuppCode, SuppName, HappenSiteCode, HappenSite, HappenTime, CarNumber, CarType,
    ShipLine, Charge, Currency, ChargeRMB, Rate, Remk, Recorder, RecordDate, Modifier, ModifyDate, Auditor,
    AuditingDate, IsAuditing, Operation_Company_Code, Sys_Company_Code, LoadGoodsCharge, Bill_Code)
VALUES (
    @BillCode, @IsOldCar, @SuppCode, @SuppName, @HappenSiteCode, @HappenSite, @HappenTime, @CarNumber,
    @CarType, @ShipLine, @Charge, @Currency, @ChargeRMB, @Rate, @Remk, @Recorder, @RecordDate, @Modifier,
    @ModifyDate, @Auditor, @AuditingDate, @IsAuditing, @Operation_Company_Code, @Sys_Company_Code,
    @LoadGoodsCharge, @Bill_Code)
GO

CREATE PROCEDURE P_ShortTransShipMain_Update
    @BillCode varchar(20), @IsOldCar varchar(200), @SuppCode varchar(200), @SuppName varchar(200),
    @HappenSiteCode varchar(200), @HappenSite varchar(200), @HappenTime datetime, @CarNumber varchar(200),
    @CarType varchar(200), @ShipLine varchar(200), @Charge float, @Currency varchar(200), @ChargeRMB float,
    @Rate float, @Remk varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Auditor varchar(200), @AuditingDate datetime, @IsAuditing varchar(200),
    @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200), @LoadGoodsCharge float,
    @Bill_Code varchar(200)
AS
UPDATE T_ShortTransShipMain SET
    IsOldCar = @IsOldCar, SuppCode = @SuppCode, SuppName = @SuppName, HappenSiteCode = @HappenSiteCode,
    HappenSite = @HappenSite, HappenTime = @HappenTime, CarNumber = @CarNumber, CarType = @CarType,
    ShipLine = @ShipLine, Charge = @Charge, Currency = @Currency, ChargeRMB = @ChargeRMB, Rate = @Rate,
    Remk = @Remk, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Auditor = @Auditor, AuditingDate = @AuditingDate, IsAuditing = @IsAuditing,
    Operation_Company_Code = @Operation_Company_Code, Sys_Company_Code = @Sys_Company_Code,
    LoadGoodsCharge = @LoadGoodsCharge, Bill_Code = @Bill_Code
WHERE BillCode = @BillCode
GO

CREATE PROCEDURE P_ShortTransShipMain_Delete
    @BillCode varchar(20)
AS
DELETE FROM T_ShortTransShipMain WHERE BillCode = @BillCode
GO

CREATE PROCEDURE P_ShortTransShipDetails_ADD
    @BillCode varchar(200), @DispatchingCode varchar(200), @OrderCode varchar(200),
    @BusinessCode varchar(200), @ChildCode int
AS
INSERT INTO T_ShortTransShipDetails (
    BillCode, DispatchingCode, OrderCode, BusinessCode, ChildCode)
VALUES (
    @BillCode, @DispatchingCode, @OrderCode, @BusinessCode, @ChildCode)
GO

CREATE PROCEDURE P_ShortTransShipDetails_Update
    @BillCode varchar(200), @DispatchingCode varchar(200), @OrderCode varchar(200),
    @BusinessCode varchar(200), @ChildCode int
AS
UPDATE T_ShortTransShipDetails SET
    DispatchingCode = @DispatchingCode, BusinessCode = @BusinessCode
WHERE BillCode = @BillCode AND OrderCode = @OrderCode AND ChildCode = @ChildCode
GO

CREATE PROCEDURE P_ShortTransShipDetails_Delete
    @BillCode varchar(200)
AS
DELETE FROM T_ShortTransShipDetails WHERE BillCode = @BillCode
GO

-- Handover sheet (交接单, RowId from the caller) with its cargo and delivery lines, and
-- the handover ticket with its order lines.

CREATE PROCEDURE P_HandoverMain_ADD
    @RowId nvarchar(50), @OrderCarType nvarchar(200), @SendCarTime datetime, @MakeOrderTime datetime,
    @DeliverTime datetime, @OrderCarNoSZ nvarchar(200), @CarNoSZ nvarchar(200), @DriverSZ nvarchar(200),
    @TelephoneSZ nvarchar(200), @OrderCarNoHK nvarchar(200), @CarNoHK nvarchar(200), @DriverHk nvarchar(200),
    @TelephoneHk nvarchar(200), @CargoPath nvarchar(200), @ManifestNo nvarchar(200),
    @CustomsNo nvarchar(200), @FreightType nvarchar(200), @InvoiceAndPackingList nvarchar(200),
    @TradePatterns nvarchar(200), @HKCustomsUnit nvarchar(200), @CustomsPaper nvarchar(200), @Paper int,
    @OPS nvarchar(200), @recorder nvarchar(200), @recordTime datetime, @modifer nvarchar(200),
    @modifyTime datetime, @submiter nvarchar(200), @submitTime datetime, @OperationCompany nvarchar(200),
    @submitLogo nvarchar(200), @TonnageSZ nvarchar(200), @TonnageHK nvarchar(200), @TransType nvarchar(200),
    @PayTong nvarchar(200), @Demo1 nvarchar(200), @Demo2 nvarchar(200), @ArriveTimeSZ nvarchar(200),
    @ArriveTimeHK nvarchar(200), @LeaveTimeSZ nvarchar(200), @LeaveTimeHK nvarchar(200)
AS
INSERT INTO T_HandoverMain (
    RowId, OrderCarType, SendCarTime, MakeOrderTime, DeliverTime, OrderCarNoSZ, CarNoSZ, DriverSZ,
    TelephoneSZ, OrderCarNoHK, CarNoHK, DriverHk, TelephoneHk, CargoPath, ManifestNo, CustomsNo, FreightType,
    InvoiceAndPackingList, TradePatterns, HKCustomsUnit, CustomsPaper, Paper, OPS, recorder, recordTime,
    modifer, modifyTime, submiter, submitTime, OperationCompany, submitLogo, TonnageSZ, TonnageHK, TransType,
    PayTong, Demo1, Demo2, ArriveTimeSZ, ArriveTimeHK, LeaveTimeSZ, LeaveTimeHK)
VALUES (
    @RowId, @OrderCarType, @SendCarTime, @MakeOrderTime, @DeliverTime, @OrderCarNoSZ, @CarNoSZ, @DriverSZ,
    @TelephoneSZ, @OrderCarNoHK, @CarNoHK, @DriverHk, @TelephoneHk, @CargoPath, @ManifestNo, @CustomsNo,
    @FreightType, @InvoiceAndPackingList, @TradePatterns, @HKCustomsUnit, @CustomsPaper, @Paper, @OPS,
    @recorder, @recordTime, @modifer, @modifyTime, @submiter, @submitTime, @OperationCompany, @submitLogo,
    @TonnageSZ, @TonnageHK, @TransType, @PayTong, @Demo1, @Demo2, @ArriveTimeSZ, @ArriveTimeHK, @LeaveTimeSZ,
    @LeaveTimeHK)
GO

CREATE PROCEDURE P_HandoverMain_Update
    @RowId nvarchar(50), @OrderCarType nvarchar(200), @SendCarTime datetime, @MakeOrderTime datetime,
    @DeliverTime datetime, @OrderCarNoSZ nvarchar(200), @CarNoSZ nvarchar(200), @DriverSZ nvarchar(200),
    @TelephoneSZ nvarchar(200), @OrderCarNoHK nvarchar(200), @CarNoHK nvarchar(200), @DriverHk nvarchar(200),
    @TelephoneHk nvarchar(200), @CargoPath nvarchar(200), @ManifestNo nvarchar(200),
    @CustomsNo nvarchar(200), @FreightType nvarchar(200), @InvoiceAndPackingList nvarchar(200),
    @TradePatterns nvarchar(200), @HKCustomsUnit nvarchar(200), @CustomsPaper nvarchar(200), @Paper int,
    @OPS nvarchar(200), @recorder nvarchar(200), @recordTime datetime, @modifer nvarchar(200),
    @modifyTime datetime, @submiter nvarchar(200), @submitTime datetime, @OperationCompany nvarchar(200),
    @submitLogo nvarchar(200), @TonnageHK nvarchar(200), @TonnageSZ nvarchar(200), @TransType nvarchar(200),
    @PayTong nvarchar(200), @Demo1 nvarchar(200), @Demo2 nvarchar(200), @ArriveTimeSZ nvarchar(200),
    @ArriveTimeHK nvarchar(200), @IsOutExcel varchar(200)
AS
UPDATE T_HandoverMain SET
    OrderCarType = @OrderCarType, SendCarTime = @SendCarTime, MakeOrderTime = @MakeOrderTime,
    DeliverTime = @DeliverTime, OrderCarNoSZ = @OrderCarNoSZ, CarNoSZ = @CarNoSZ, DriverSZ = @DriverSZ,
    TelephoneSZ = @TelephoneSZ, OrderCarNoHK = @OrderCarNoHK, CarNoHK = @CarNoHK, DriverHk = @DriverHk,
    TelephoneHk = @TelephoneHk, CargoPath = @CargoPath, ManifestNo = @ManifestNo, CustomsNo = @CustomsNo,
    FreightType = @FreightType, InvoiceAndPackingList = @InvoiceAndPackingList,
    TradePatterns = @TradePatterns, HKCustomsUnit = @HKCustomsUnit, CustomsPaper = @CustomsPaper,
    Paper = @Paper, OPS = @OPS, recorder = @recorder, recordTime = @recordTime, modifer = @modifer,
    modifyTime = @modifyTime, submiter = @submiter, submitTime = @submitTime,
    OperationCompany = @OperationCompany, submitLogo = @submitLogo, TonnageHK = @TonnageHK,
    TonnageSZ = @TonnageSZ, TransType = @TransType, PayTong = @PayTong, Demo1 = @Demo1, Demo2 = @Demo2,
    ArriveTimeSZ = @ArriveTimeSZ, ArriveTimeHK = @ArriveTimeHK, IsOutExcel = @IsOutExcel
WHERE RowId = @RowId
GO

CREATE PROCEDURE P_HandoverMain_Delete
    @RowID nvarchar(50)
AS
DELETE FROM T_HandoverMain WHERE RowID = @RowID
GO

CREATE PROCEDURE P_CargoInfoChild_ADD
    @MainTableId nvarchar(200), @WaybillNo nvarchar(200), @OrderNo nvarchar(200), @partsNumber decimal(18,4),
    @grossweight decimal(18,4), @cargoWeight decimal(18,4), @Money decimal(18,4), @Currency nvarchar(200),
    @Settlement nvarchar(200), @BillingTonnage nvarchar(200), @Auditor nvarchar(200), @AuditDate datetime,
    @AuditState nvarchar(200), @UnAuditReason nvarchar(200), @TradeType nvarchar(200),
    @SupervisionType nvarchar(200), @BoxNum int, @BanNum int, @orderdetailsRowID int,
    @FeeRemark nvarchar(200), @HK_FeeRemark nvarchar(200)
AS
INSERT INTO T_CargoInfoChild (
    MainTableId, WaybillNo, OrderNo, partsNumber, grossweight, cargoWeight, Money, Currency, Settlement,
    BillingTonnage, Auditor, AuditDate, AuditState, UnAuditReason, TradeType, SupervisionType, BoxNum,
    BanNum, orderdetailsRowID, FeeRemark, HK_FeeRemark)
VALUES (
    @MainTableId, @WaybillNo, @OrderNo, @partsNumber, @grossweight, @cargoWeight, @Money, @Currency,
    @Settlement, @BillingTonnage, @Auditor, @AuditDate, @AuditState, @UnAuditReason, @TradeType,
    @SupervisionType, @BoxNum, @BanNum, @orderdetailsRowID, @FeeRemark, @HK_FeeRemark)
GO

CREATE PROCEDURE P_CargoInfoChild_Update
    @rowId int, @MainTableId nvarchar(200), @WaybillNo nvarchar(200), @OrderNo nvarchar(200),
    @partsNumber decimal(18,4), @grossweight decimal(18,4), @cargoWeight decimal(18,4), @Money decimal(18,4),
    @Currency nvarchar(200), @Settlement nvarchar(200), @BillingTonnage nvarchar(200),
    @Auditor nvarchar(200), @AuditDate datetime, @AuditState nvarchar(200), @UnAuditReason nvarchar(200),
    @FeeRemark nvarchar(200), @HK_FeeRemark nvarchar(200)
AS
UPDATE T_CargoInfoChild SET
    MainTableId = @MainTableId, WaybillNo = @WaybillNo, OrderNo = @OrderNo, partsNumber = @partsNumber,
    grossweight = @grossweight, cargoWeight = @cargoWeight, Money = @Money, Currency = @Currency,
    Settlement = @Settlement, BillingTonnage = @BillingTonnage, Auditor = @Auditor, AuditDate = @AuditDate,
    AuditState = @AuditState, UnAuditReason = @UnAuditReason, FeeRemark = @FeeRemark,
    HK_FeeRemark = @HK_FeeRemark
WHERE rowId = @rowId
GO

CREATE PROCEDURE P_CargoInfoChild_Delete
    @rowId int
AS
DELETE FROM T_CargoInfoChild WHERE rowId = @rowId
GO

CREATE PROCEDURE P_DeliveryInfoChild_ADD
    @HandoverMainId nvarchar(200), @Waybill nvarchar(200), @CarNo nvarchar(200),
    @BillingTonnage nvarchar(200), @PickUp nvarchar(200), @OrderNo nvarchar(200), @FieldDemo nvarchar(200),
    @Demo nvarchar(200), @isBackWarehouse nvarchar(200), @Num decimal(18,4), @BoxNum int, @BanNum int,
    @SendTranCode nvarchar(200), @SendOrderCode nvarchar(200), @InStockDate nvarchar(200),
    @OutStockDate nvarchar(200), @StockYear int
AS
INSERT INTO T_DeliveryInfoChild (
    HandoverMainId, Waybill, CarNo, BillingTonnage, PickUp, OrderNo, FieldDemo, Demo, isBackWarehouse, Num,
    BoxNum, BanNum, SendTranCode, SendOrderCode, InStockDate, OutStockDate, StockYear)
VALUES (
    @HandoverMainId, @Waybill, @CarNo, @BillingTonnage, @PickUp, @OrderNo, @FieldDemo, @Demo,
    @isBackWarehouse, @Num, @BoxNum, @BanNum, @SendTranCode, @SendOrderCode, @InStockDate, @OutStockDate,
    @StockYear)
GO

CREATE PROCEDURE P_DeliveryInfoChild_Update
    @rowId int, @HandoverMainId nvarchar(200), @Waybill nvarchar(200), @CarNo nvarchar(200),
    @BillingTonnage nvarchar(200), @PickUp nvarchar(200), @OrderNo nvarchar(200), @FieldDemo nvarchar(200),
    @Demo nvarchar(200), @isBackWarehouse nvarchar(200), @Num decimal(18,4), @BoxNum int, @BanNum int,
    @SendTranCode nvarchar(200), @SendOrderCode nvarchar(200), @InStockDate nvarchar(200),
    @OutStockDate nvarchar(200), @StockYear int
AS
UPDATE T_DeliveryInfoChild SET
    HandoverMainId = @HandoverMainId, Waybill = @Waybill, CarNo = @CarNo, BillingTonnage = @BillingTonnage,
    PickUp = @PickUp, OrderNo = @OrderNo, FieldDemo = @FieldDemo, Demo = @Demo,
    isBackWarehouse = @isBackWarehouse, Num = @Num, BoxNum = @BoxNum, BanNum = @BanNum,
    SendTranCode = @SendTranCode, SendOrderCode = @SendOrderCode, InStockDate = @InStockDate,
    OutStockDate = @OutStockDate, StockYear = @StockYear
WHERE rowId = @rowId
GO

CREATE PROCEDURE P_DeliveryInfoChild_Delete
    @rowId int
AS
DELETE FROM T_DeliveryInfoChild WHERE rowId = @rowId
GO

CREATE PROCEDURE P_HandoverMain_Ticket_ADD
    @HandoverCode varchar(20), @OperationType varchar(200), @CreateDate datetime,
    @DispatchingCode varchar(200), @CarNumber varchar(200), @GoodsPath varchar(200), @Remark varchar(200),
    @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime,
    @IsSubmit varchar(200), @SubmitMan varchar(200), @SubmitDate datetime
AS
INSERT INTO T_HandoverMain_Ticket (
    HandoverCode, OperationType, CreateDate, DispatchingCode, CarNumber, GoodsPath, Remark, Recorder,
    RecordDate, Modifier, ModifyDate, IsSubmit, SubmitMan, SubmitDate)
VALUES (
    @HandoverCode, @OperationType, @CreateDate, @DispatchingCode, @CarNumber, @GoodsPath, @Remark, @Recorder,
    @RecordDate, @Modifier, @ModifyDate, @IsSubmit, @SubmitMan, @SubmitDate)
GO

CREATE PROCEDURE P_HandoverMain_Ticket_Update
    @HandoverCode varchar(20), @OperationType varchar(200), @createDate datetime,
    @DispatchingCode varchar(200), @CarNumber varchar(200), @GoodsPath varchar(200), @Remark varchar(200),
    @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200), @ModifyDate datetime,
    @IsSubmit varchar(200), @SubmitMan varchar(200), @SubmitDate datetime
AS
UPDATE T_HandoverMain_Ticket SET
    OperationType = @OperationType, CreateDate = @createDate, DispatchingCode = @DispatchingCode,
    CarNumber = @CarNumber, GoodsPath = @GoodsPath, Remark = @Remark, Recorder = @Recorder,
    RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate, IsSubmit = @IsSubmit,
    SubmitMan = @SubmitMan, SubmitDate = @SubmitDate
WHERE HandoverCode = @HandoverCode
GO

CREATE PROCEDURE P_HandoverMain_Ticket_Delete
    @HandoverCode varchar(20)
AS
DELETE FROM T_HandoverMain_Ticket WHERE HandoverCode = @HandoverCode
GO

-- The ticket's order lines take their RowID from the IDENTITY (the insert is sent the row's).

CREATE PROCEDURE P_HandoverMain_TicketDetails_ADD
    @RowID decimal(18,0), @HandoverCode varchar(200), @OrderCode varchar(200), @BusinessCode varchar(200),
    @ShipperCode varchar(200), @ShipperName varchar(200), @ConsigneeCode varchar(200),
    @ConsigneeName varchar(200), @TransBlanceType varchar(200), @BalanceCustomerCode varchar(200),
    @BalanceCustomerName varchar(200), @Plate decimal(18,4), @Carton decimal(18,4), @Piece decimal(18,4),
    @ExpensesWeight decimal(18,4), @InvoiceCode varchar(200), @DispatchingCode varchar(200)
AS
INSERT INTO T_HandoverMain_TicketDetails (
    HandoverCode, OrderCode, BusinessCode, ShipperCode, ShipperName, ConsigneeCode, ConsigneeName,
    TransBlanceType, BalanceCustomerCode, BalanceCustomerName, Plate, Carton, Piece, ExpensesWeight,
    InvoiceCode, DispatchingCode)
VALUES (
    @HandoverCode, @OrderCode, @BusinessCode, @ShipperCode, @ShipperName, @ConsigneeCode, @ConsigneeName,
    @TransBlanceType, @BalanceCustomerCode, @BalanceCustomerName, @Plate, @Carton, @Piece, @ExpensesWeight,
    @InvoiceCode, @DispatchingCode)
GO

CREATE PROCEDURE P_HandoverMain_TicketDetails_Update
    @RowID decimal(18,0), @HandoverCode varchar(200), @OrderCode varchar(200), @BusinessCode varchar(200),
    @ShipperCode varchar(200), @ShipperName varchar(200), @ConsigneeCode varchar(200),
    @ConsigneeName varchar(200), @TransBlanceType varchar(200), @BalanceCustomerCode varchar(200),
    @BalanceCustomerName varchar(200), @Plate decimal(18,4), @Carton decimal(18,4), @Piece decimal(18,4),
    @ExpensesWeight decimal(18,4), @InvoiceCode varchar(200)
AS
UPDATE T_HandoverMain_TicketDetails SET
    HandoverCode = @HandoverCode, OrderCode = @OrderCode, BusinessCode = @BusinessCode,
    ShipperCode = @ShipperCode, ShipperName = @ShipperName, ConsigneeCode = @ConsigneeCode,
    ConsigneeName = @ConsigneeName, TransBlanceType = @TransBlanceType,
    BalanceCustomerCode = @BalanceCustomerCode, BalanceCustomerName = @BalanceCustomerName, Plate = @Plate,
    Carton = @Carton, Piece = @Piece, ExpensesWeight = @ExpensesWeight, InvoiceCode = @InvoiceCode
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_HandoverMain_TicketDetails_Delete
    @RowID decimal(18,0)
AS
DELETE FROM T_HandoverMain_TicketDetails WHERE RowID = @RowID
GO

CREATE VIEW V_HandoverMain_TicketDetails_OrderMain AS
SELECT d.RowID, d.HandoverCode, d.OrderCode, d.BusinessCode, d.ShipperCode, d.ShipperName, d.ConsigneeCode,
    d.ConsigneeName, d.TransBlanceType, d.BalanceCustomerCode, d.BalanceCustomerName, d.Plate, d.Carton,
    d.Piece, d.ExpensesWeight, d.InvoiceCode, d.DispatchingCode, o.OrderKind, o.OrderDate, o.SuperviseType
FROM T_HandoverMain_TicketDetails d
LEFT JOIN T_orderMain o ON o.OrderCode = d.OrderCode
GO

-- Handover sheet with its cargo lines (for the copy that is printed).
CREATE VIEW V_WorkHandover_Copy AS
SELECT m.RowId, m.OrderCarType, m.SendCarTime, m.CarNoSZ, m.DriverSZ, m.CarNoHK, m.DriverHk, m.CargoPath,
    m.ManifestNo, m.CustomsNo, m.OperationCompany, c.rowId AS CargoRowId, c.WaybillNo, c.OrderNo,
    c.partsNumber, c.grossweight, c.cargoWeight, c.Money, c.Currency
FROM T_HandoverMain m
LEFT JOIN T_CargoInfoChild c ON c.MainTableId = m.RowId
GO

-- Goods of a contact sheet with the currency of their cargo line (matched by order detail).
CREATE VIEW V_WorkHandover_CargoInfo_Details AS
SELECT d.DispatchingCode, d.RowID, d.OrderDetailsRowID, d.Plate, d.Carton, d.Piece, d.GrossWeight,
    d.GoodsValue, c.Currency AS Currency_Type_Name, c.MainTableId, c.WaybillNo, c.OrderNo
FROM T_trafficRegisterVehicleInfoDetails d
LEFT JOIN T_CargoInfoChild c ON c.orderdetailsRowID = d.OrderDetailsRowID
GO

CREATE VIEW V_WayBill AS
SELECT * FROM T_WayBill
GO

-- Delivery notices (送货通知单): delivery lines with their handover sheet.
CREATE VIEW Deliverynotificationquery AS
SELECT d.rowId, d.HandoverMainId, d.Waybill, d.CarNo, d.PickUp, d.OrderNo, d.Num, d.BoxNum, d.BanNum,
    d.SendTranCode, d.SendOrderCode, d.isBackWarehouse, m.DeliverTime, m.CarNoSZ, m.DriverSZ, m.TelephoneSZ,
    m.OperationCompany
FROM T_DeliveryInfoChild d
INNER JOIN T_HandoverMain m ON m.RowId = d.HandoverMainId
GO

-- Car numbers of the dispatched contact sheets (paged by DAlTransNumberManage).
CREATE VIEW V_TransCarNumber AS
SELECT v.DispatchingCode, a.AttemperVehicleCode, a.FirstCarNumber, a.SecondCarNumber, a.Driver, a.DriverTEL,
    a.TransportCompanyName, v.OperationType, v.StartPlaceID, v.StartPlaceName, v.TransferPlaceID,
    v.TransferPlaceName, v.EndPlaceID, v.EndPlaceName, v.ComputeVehicleDate, v.Operation_Company_Code,
    v.RecordDate
FROM T_trafficRegisterVehicleInfo v
INNER JOIN T_attemperVehicleMain a ON a.DispatchingCode = v.DispatchingCode
GO

-- Dispatch payment (派车付款), keyed by the caller's ID; its cost lines take RowID from
-- the IDENTITY and are deleted one by one (RowID) or all of a payment (ID).

CREATE PROCEDURE P_attemperPayMoneyMain_ADD_CT
    @ID uniqueidentifier, @SuppCode varchar(200), @DispatchingCode varchar(200), @SuppName varchar(200),
    @AttemperVehicleCode varchar(200), @HappenTime datetime, @HappenSite varchar(200),
    @ExpenseAccount varchar(200), @ChargeUnit varchar(200), @ApplyCode varchar(200),
    @ApplyNoteCount varchar(200), @CustomsBroker varchar(200), @Remark varchar(200), @PayType varchar(200),
    @OrderCode varchar(200), @BusinessCode varchar(200), @CancelDate datetime, @ApplyCheckCode varchar(200),
    @CancelAfterVerificationCode varchar(200), @StationCode varchar(200), @ShortTranshipCode varchar(200),
    @ShortTranshipUnit varchar(200), @ShortTranshipLine varchar(200), @NewLineStartPlace varchar(200),
    @NewLineEndPlace varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @RunCarPlace varchar(200), @CarType varchar(200), @ExceptionType varchar(200),
    @PriceAccount decimal(18,4), @PriceCiq decimal(18,4), @PriceCiqReason nvarchar(200),
    @PriceStation decimal(18,4), @PriceStationReason nvarchar(200), @PricePerson decimal(18,4),
    @PricePersonReason nvarchar(200), @PriceOther decimal(18,4), @PriceOtherReason nvarchar(200),
    @ApplyDate datetime
AS
INSERT INTO T_attemperPayMoneyMain (
    ID, SuppCode, DispatchingCode, SuppName, AttemperVehicleCode, HappenTime, HappenSite, ExpenseAccount,
    ChargeUnit, ApplyCode, ApplyNoteCount, CustomsBroker, Remark, PayType, OrderCode, BusinessCode,
    CancelDate, ApplyCheckCode, CancelAfterVerificationCode, StationCode, ShortTranshipCode,
    ShortTranshipUnit, ShortTranshipLine, NewLineStartPlace, NewLineEndPlace, Recorder, RecordDate, Modifier,
    ModifyDate, Operation_Company_Code, Sys_Company_Code, RunCarPlace, CarType, ExceptionType, PriceAccount,
    PriceCiq, PriceCiqReason, PriceStation, PriceStationReason, PricePerson, PricePersonReason, PriceOther,
    PriceOtherReason, ApplyDate)
VALUES (
    @ID, @SuppCode, @DispatchingCode, @SuppName, @AttemperVehicleCode, @HappenTime, @HappenSite,
    @ExpenseAccount, @ChargeUnit, @ApplyCode, @ApplyNoteCount, @CustomsBroker, @Remark, @PayType, @OrderCode,
    @BusinessCode, @CancelDate, @ApplyCheckCode, @CancelAfterVerificationCode, @StationCode,
    @ShortTranshipCode, @ShortTranshipUnit, @ShortTranshipLine, @NewLineStartPlace, @NewLineEndPlace,
    @Recorder, @RecordDate, @Modifier, @ModifyDate, @Operation_Company_Code, @Sys_Company_Code, @RunCarPlace,
    @CarType, @ExceptionType, @PriceAccount, @PriceCiq, @PriceCiqReason, @PriceStation, @PriceStationReason,
    @PricePerson, @PricePersonReason, @PriceOther, @PriceOtherReason, @ApplyDate)
GO

CREATE PROCEDURE P_attemperPayMoneyMain_Update_CT
    @ID uniqueidentifier, @SuppCode varchar(200), @DispatchingCode varchar(200), @SuppName varchar(200),
    @AttemperVehicleCode varchar(200), @HappenTime datetime, @HappenSite varchar(200),
    @ExpenseAccount varchar(200), @ChargeUnit varchar(200), @ApplyCode varchar(200),
    @ApplyNoteCount varchar(200), @CustomsBroker varchar(200), @Remark varchar(200), @PayType varchar(200),
    @OrderCode varchar(200), @BusinessCode varchar(200), @CancelDate datetime, @ApplyCheckCode varchar(200),
    @CancelAfterVerificationCode varchar(200), @StationCode varchar(200), @ShortTranshipCode varchar(200),
    @ShortTranshipUnit varchar(200), @ShortTranshipLine varchar(200), @NewLineStartPlace varchar(200),
    @NewLineEndPlace varchar(200), @Recorder varchar(200), @RecordDate datetime, @Modifier varchar(200),
    @ModifyDate datetime, @Operation_Company_Code varchar(200), @Sys_Company_Code varchar(200),
    @RunCarPlace varchar(200), @CarType varchar(200), @ExceptionType varchar(200),
    @PriceAccount decimal(18,4), @PriceCiq decimal(18,4), @PriceCiqReason nvarchar(200),
    @PriceStation decimal(18,4), @PriceStationReason nvarchar(200), @PricePerson decimal(18,4),
    @PricePersonReason nvarchar(200), @PriceOther decimal(18,4), @PriceOtherReason nvarchar(200),
    @ApplyDate datetime
AS
UPDATE T_attemperPayMoneyMain SET
    SuppCode = @SuppCode, DispatchingCode = @DispatchingCode, SuppName = @SuppName,
    AttemperVehicleCode = @AttemperVehicleCode, HappenTime = @HappenTime, HappenSite = @HappenSite,
    ExpenseAccount = @ExpenseAccount, ChargeUnit = @ChargeUnit, ApplyCode = @ApplyCode,
    ApplyNoteCount = @ApplyNoteCount, CustomsBroker = @CustomsBroker, Remark = @Remark, PayType = @PayType,
    OrderCode = @OrderCode, BusinessCode = @BusinessCode, CancelDate = @CancelDate,
    ApplyCheckCode = @ApplyCheckCode, CancelAfterVerificationCode = @CancelAfterVerificationCode,
    StationCode = @StationCode, ShortTranshipCode = @ShortTranshipCode,
    ShortTranshipUnit = @ShortTranshipUnit, ShortTranshipLine = @ShortTranshipLine,
    NewLineStartPlace = @NewLineStartPlace, NewLineEndPlace = @NewLineEndPlace, Recorder = @Recorder,
    RecordDate = @RecordDate, Modifier = @Modifier, ModifyDate = @ModifyDate,
    Operation_Company_Code = @Operation_Company_Code, Sys_Company_Code = @Sys_Company_Code,
    RunCarPlace = @RunCarPlace, CarType = @CarType, ExceptionType = @ExceptionType,
    PriceAccount = @PriceAccount, PriceCiq = @PriceCiq, PriceCiqReason = @PriceCiqReason,
    PriceStation = @PriceStation, PriceStationReason = @PriceStationReason, PricePerson = @PricePerson,
    PricePersonReason = @PricePersonReason, PriceOther = @PriceOther, PriceOtherReason = @PriceOtherReason,
    ApplyDate = @ApplyDate
WHERE ID = @ID
GO

CREATE PROCEDURE P_attemperPayMoneyMain_Delete
    @ID uniqueidentifier
AS
DELETE FROM T_attemperPayMoneyMain WHERE ID = @ID
GO

CREATE PROCEDURE P_MoneyDetails_ADD
    @ID uniqueidentifier, @ExpenseType int, @SubjectCode int, @CostPriceName varchar(200),
    @Price decimal(18,4), @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceRMB decimal(18,4)
AS
INSERT INTO T_attemperPayMoneyDetails (
    ID, ExpenseType, SubjectCode, CostPriceName, Price, PriceCurrency, Rate, PriceRMB)
VALUES (
    @ID, @ExpenseType, @SubjectCode, @CostPriceName, @Price, @PriceCurrency, @Rate, @PriceRMB)
GO

CREATE PROCEDURE P_PayMoneyDetails_Update
    @RowID int, @ID uniqueidentifier, @ExpenseType int, @SubjectCode int, @CostPriceName varchar(200),
    @Price decimal(18,4), @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceRMB decimal(18,4)
AS
UPDATE T_attemperPayMoneyDetails SET
    ID = @ID, ExpenseType = @ExpenseType, SubjectCode = @SubjectCode, CostPriceName = @CostPriceName,
    Price = @Price, PriceCurrency = @PriceCurrency, Rate = @Rate, PriceRMB = @PriceRMB
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_PayMoneyDetails_Delete
    @RowID int
AS
DELETE FROM T_attemperPayMoneyDetails WHERE RowID = @RowID
GO

CREATE PROCEDURE P_MoneyDetails_Delete
    @ID uniqueidentifier
AS
DELETE FROM T_attemperPayMoneyDetails WHERE ID = @ID
GO

-- Order (work-order) payment, the same shape as the dispatch payment.

CREATE PROCEDURE P_Order_PayMoneyMain_ADD
    @ID uniqueidentifier, @SuppCode varchar(200), @SuppName varchar(200), @OrderCode varchar(200),
    @HappenTime datetime, @HappenSite varchar(200), @Remark varchar(200), @IsAuditing varchar(200),
    @Auditor varchar(200), @AuditingDate datetime, @Recorder varchar(200), @RecordDate datetime,
    @Modifier varchar(200), @ModifyDate datetime, @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200), @PriceAccount decimal(18,4), @PriceCiq decimal(18,4),
    @PriceCiqReason nvarchar(200), @PriceStation decimal(18,4), @PriceStationReason nvarchar(200),
    @PricePerson decimal(18,4), @PricePersonReason nvarchar(200), @PriceOther decimal(18,4),
    @PriceOtherReason nvarchar(200)
AS
INSERT INTO T_OrderPayMoneyMain (
    ID, SuppCode, SuppName, OrderCode, HappenTime, HappenSite, Remark, IsAuditing, Auditor, AuditingDate,
    Recorder, RecordDate, Modifier, ModifyDate, Operation_Company_Code, Sys_Company_Code, PriceAccount,
    PriceCiq, PriceCiqReason, PriceStation, PriceStationReason, PricePerson, PricePersonReason, PriceOther,
    PriceOtherReason)
VALUES (
    @ID, @SuppCode, @SuppName, @OrderCode, @HappenTime, @HappenSite, @Remark, @IsAuditing, @Auditor,
    @AuditingDate, @Recorder, @RecordDate, @Modifier, @ModifyDate, @Operation_Company_Code,
    @Sys_Company_Code, @PriceAccount, @PriceCiq, @PriceCiqReason, @PriceStation, @PriceStationReason,
    @PricePerson, @PricePersonReason, @PriceOther, @PriceOtherReason)
GO

CREATE PROCEDURE P_Order_PayMoneyMain_Update
    @ID uniqueidentifier, @SuppCode varchar(200), @SuppName varchar(200), @OrderCode varchar(200),
    @HappenTime datetime, @HappenSite varchar(200), @Remark varchar(200), @IsAuditing varchar(200),
    @Auditor varchar(200), @AuditingDate datetime, @Recorder varchar(200), @RecordDate datetime,
    @Modifier varchar(200), @ModifyDate datetime, @Operation_Company_Code varchar(200),
    @Sys_Company_Code varchar(200), @PriceAccount decimal(18,4), @PriceCiq decimal(18,4),
    @PriceCiqReason nvarchar(200), @PriceStation decimal(18,4), @PriceStationReason nvarchar(200),
    @PricePerson decimal(18,4), @PricePersonReason nvarchar(200), @PriceOther decimal(18,4),
    @PriceOtherReason nvarchar(200)
AS
UPDATE T_OrderPayMoneyMain SET
    SuppCode = @SuppCode, SuppName = @SuppName, OrderCode = @OrderCode, HappenTime = @HappenTime,
    HappenSite = @HappenSite, Remark = @Remark, IsAuditing = @IsAuditing, Auditor = @Auditor,
    AuditingDate = @AuditingDate, Recorder = @Recorder, RecordDate = @RecordDate, Modifier = @Modifier,
    ModifyDate = @ModifyDate, Operation_Company_Code = @Operation_Company_Code,
    Sys_Company_Code = @Sys_Company_Code, PriceAccount = @PriceAccount, PriceCiq = @PriceCiq,
    PriceCiqReason = @PriceCiqReason, PriceStation = @PriceStation, PriceStationReason = @PriceStationReason,
    PricePerson = @PricePerson, PricePersonReason = @PricePersonReason, PriceOther = @PriceOther,
    PriceOtherReason = @PriceOtherReason
WHERE ID = @ID
GO

CREATE PROCEDURE P_OrderPayMoneyMain_Delete
    @ID uniqueidentifier
AS
DELETE FROM T_OrderPayMoneyMain WHERE ID = @ID
GO

CREATE PROCEDURE P_Order_PayMoneyDetails_ADD
    @ID uniqueidentifier, @ExpenseType int, @SubjectCode int, @CostPriceName varchar(200),
    @Price decimal(18,4), @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceRMB decimal(18,4)
AS
INSERT INTO T_OrderPayMoneyDetails (
    ID, ExpenseType, SubjectCode, CostPriceName, Price, PriceCurrency, Rate, PriceRMB)
VALUES (
    @ID, @ExpenseType, @SubjectCode, @CostPriceName, @Price, @PriceCurrency, @Rate, @PriceRMB)
GO

CREATE PROCEDURE P_Order_PayMoneyDetails_Update
    @RowID int, @ID uniqueidentifier, @ExpenseType int, @SubjectCode int, @CostPriceName varchar(200),
    @Price decimal(18,4), @PriceCurrency varchar(200), @Rate decimal(18,4), @PriceRMB decimal(18,4)
AS
UPDATE T_OrderPayMoneyDetails SET
    ID = @ID, ExpenseType = @ExpenseType, SubjectCode = @SubjectCode, CostPriceName = @CostPriceName,
    Price = @Price, PriceCurrency = @PriceCurrency, Rate = @Rate, PriceRMB = @PriceRMB
WHERE RowID = @RowID
GO

CREATE PROCEDURE P_OrderPayMoneyDetails_Delete
    @RowID int
AS
DELETE FROM T_OrderPayMoneyDetails WHERE RowID = @RowID
GO

-- Sporadic dispatch cost bill (零星派车账单), one line per dispatch and order.

CREATE PROCEDURE P_OperateCost_DP_ADD
    @DispatchingCode varchar(200), @BusinessCode varchar(200), @OrderCode varchar(200), @ChildCode int,
    @HappenTime datetime, @SuppCode varchar(200), @SuppName varchar(200), @Type varchar(200),
    @CarNo varchar(200), @KR_NO varchar(200), @ShipperCode varchar(200), @ShipperName varchar(200),
    @ConsigneeCode varchar(200), @ConsigneeName varchar(200), @Zone varchar(200), @Plate varchar(200),
    @Piece varchar(200), @ExpensesWeight decimal(18,4), @FinishTime varchar(200), @H1 varchar(200),
    @H2 varchar(200), @H3 varchar(200), @H4 varchar(200), @H5 varchar(200), @H6 varchar(200),
    @Salary varchar(200), @TransCharge varchar(200), @InvoiceCode varchar(200), @Recorder varchar(200),
    @AdvanceMoney varchar(200), @DocBackDate varchar(200), @TransDoc varchar(200), @PackingList varchar(200),
    @InvoiceDoc varchar(200), @ReceiptDoc varchar(200), @Debitnote varchar(200), @OilCharge varchar(200)
AS
INSERT INTO T_OperateCost_DP (
    DispatchingCode, BusinessCode, OrderCode, ChildCode, HappenTime, SuppCode, SuppName, Type, CarNo, KR_NO,
    ShipperCode, ShipperName, ConsigneeCode, ConsigneeName, Zone, Plate, Piece, ExpensesWeight, FinishTime,
    H1, H2, H3, H4, H5, H6, Salary, TransCharge, InvoiceCode, Recorder, AdvanceMoney, DocBackDate, TransDoc,
    PackingList, InvoiceDoc, ReceiptDoc, Debitnote, OilCharge)
VALUES (
    @DispatchingCode, @BusinessCode, @OrderCode, @ChildCode, @HappenTime, @SuppCode, @SuppName, @Type,
    @CarNo, @KR_NO, @ShipperCode, @ShipperName, @ConsigneeCode, @ConsigneeName, @Zone, @Plate, @Piece,
    @ExpensesWeight, @FinishTime, @H1, @H2, @H3, @H4, @H5, @H6, @Salary, @TransCharge, @InvoiceCode,
    @Recorder, @AdvanceMoney, @DocBackDate, @TransDoc, @PackingList, @InvoiceDoc, @ReceiptDoc, @Debitnote,
    @OilCharge)
GO

CREATE PROCEDURE P_OperateCost_DP_Update
    @DispatchingCode varchar(200), @BusinessCode varchar(200), @OrderCode varchar(200), @ChildCode int,
    @HappenTime datetime, @SuppCode varchar(200), @SuppName varchar(200), @Type varchar(200),
    @CarNo varchar(200), @KR_NO varchar(200), @ShipperCode varchar(200), @ShipperName varchar(200),
    @ConsigneeCode varchar(200), @ConsigneeName varchar(200), @Zone varchar(200), @Plate varchar(200),
    @Piece varchar(200), @ExpensesWeight decimal(18,4), @FinishTime varchar(200), @H1 varchar(200),
    @H2 varchar(200), @H3 varchar(200), @H4 varchar(200), @H5 varchar(200), @H6 varchar(200),
    @Salary varchar(200), @TransCharge varchar(200), @InvoiceCode varchar(200), @AdvanceMoney varchar(200),
    @DocBackDate varchar(200), @TransDoc varchar(200), @PackingList varchar(200), @InvoiceDoc varchar(200),
    @ReceiptDoc varchar(200), @Debitnote varchar(200), @OilCharge varchar(200), @Modifier varchar(200)
AS
UPDATE T_OperateCost_DP SET
    BusinessCode = @BusinessCode, ChildCode = @ChildCode, HappenTime = @HappenTime, SuppCode = @SuppCode,
    SuppName = @SuppName, Type = @Type, CarNo = @CarNo, KR_NO = @KR_NO, ShipperCode = @ShipperCode,
    ShipperName = @ShipperName, ConsigneeCode = @ConsigneeCode, ConsigneeName = @ConsigneeName, Zone = @Zone,
    Plate = @Plate, Piece = @Piece, ExpensesWeight = @ExpensesWeight, FinishTime = @FinishTime, H1 = @H1,
    H2 = @H2, H3 = @H3, H4 = @H4, H5 = @H5, H6 = @H6, Salary = @Salary, TransCharge = @TransCharge,
    InvoiceCode = @InvoiceCode, AdvanceMoney = @AdvanceMoney, DocBackDate = @DocBackDate,
    TransDoc = @TransDoc, PackingList = @PackingList, InvoiceDoc = @InvoiceDoc, ReceiptDoc = @ReceiptDoc,
    Debitnote = @Debitnote, OilCharge = @OilCharge, Modifier = @Modifier
WHERE DispatchingCode = @DispatchingCode AND OrderCode = @OrderCode
GO

CREATE PROCEDURE P_OperateCost_DP_Delete
    @DispatchingCode varchar(200), @OrderCode varchar(200)
AS
DELETE FROM T_OperateCost_DP WHERE DispatchingCode = @DispatchingCode AND OrderCode = @OrderCode
GO
