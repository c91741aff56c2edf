-- System area: system configuration and document numbers.

-- CIQ service-interface configuration, read by DALCIQBillSelect.SelectSysConfig
-- ("select * from T_sysConfig where 1=1 ...") and saved by DSystemConfig.UpdateSystemConfig
-- through P_sysConfig_ADD / _Update / _Delete. BusinessCode, SignatureField, SignedFull,
-- CustomsCode and CorporateCode are codes and signature text (the code's DbType.DateTime on
-- them is only a placeholder value), so they are kept as text.
CREATE TABLE T_sysConfig (
    KeyID nvarchar(50) NOT NULL PRIMARY KEY,
    CIQServiceAddress nvarchar(200) NULL,
    ManifestDeclareServiceID nvarchar(50) NULL,
    FreightageDeclareServiceID nvarchar(50) NULL,
    CollateBindDeclareServiceID nvarchar(50) NULL,
    BillCancelApplyServiceID nvarchar(50) NULL,
    CargoReplaceApplyServiceID nvarchar(50) NULL,
    ProcessApplyServiceID nvarchar(50) NULL,
    TrnApplyServiceID nvarchar(50) NULL,
    CargoAbandonApplyServiceID nvarchar(50) NULL,
    SearchServiceID nvarchar(50) NULL,
    ImportApplyServiceID nvarchar(50) NULL,
    Role nvarchar(50) NULL,
    CertificateID nvarchar(100) NULL,
    OperateType nvarchar(50) NULL,
    QueryStock nvarchar(50) NULL,
    QueryBill nvarchar(50) NULL,
    QueryServiceID nvarchar(50) NULL,
    Recorder nvarchar(50) NULL,
    RecordDate datetime NULL,
    Modifier nvarchar(50) NULL,
    ModifyDate datetime NULL,
    BusinessCode nvarchar(100) NULL,
    SignatureField nvarchar(500) NULL,
    SignedFull nvarchar(500) NULL,
    CustomsCode nvarchar(50) NULL,
    CorporateCode nvarchar(50) NULL
)
GO

CREATE PROCEDURE P_sysConfig_ADD
    @KeyID nvarchar(50),
    @CIQServiceAddress nvarchar(200),
    @ManifestDeclareServiceID nvarchar(50),
    @FreightageDeclareServiceID nvarchar(50),
    @CollateBindDeclareServiceID nvarchar(50),
    @BillCancelApplyServiceID nvarchar(50),
    @CargoReplaceApplyServiceID nvarchar(50),
    @ProcessApplyServiceID nvarchar(50),
    @TrnApplyServiceID nvarchar(50),
    @CargoAbandonApplyServiceID nvarchar(50),
    @SearchServiceID nvarchar(50),
    @ImportApplyServiceID nvarchar(50),
    @Role nvarchar(50),
    @CertificateID nvarchar(100),
    @OperateType nvarchar(50),
    @QueryStock nvarchar(50),
    @QueryBill nvarchar(50),
    @QueryServiceID nvarchar(50),
    @Recorder nvarchar(50),
    @RecordDate datetime,
    @Modifier nvarchar(50),
    @ModifyDate datetime,
    @BusinessCode nvarchar(100),
    @SignatureField nvarchar(500),
    @SignedFull nvarchar(500),
    @CustomsCode nvarchar(50),
    @CorporateCode nvarchar(50)
AS
INSERT INTO T_sysConfig (KeyID, CIQServiceAddress, ManifestDeclareServiceID, FreightageDeclareServiceID,
    CollateBindDeclareServiceID, BillCancelApplyServiceID, CargoReplaceApplyServiceID, ProcessApplyServiceID,
    TrnApplyServiceID, CargoAbandonApplyServiceID, SearchServiceID, ImportApplyServiceID, Role, CertificateID,
    OperateType, QueryStock, QueryBill, QueryServiceID, Recorder, RecordDate, Modifier, ModifyDate,
    BusinessCode, SignatureField, SignedFull, CustomsCode, CorporateCode)
VALUES (@KeyID, @CIQServiceAddress, @ManifestDeclareServiceID, @FreightageDeclareServiceID,
    @CollateBindDeclareServiceID, @BillCancelApplyServiceID, @CargoReplaceApplyServiceID, @ProcessApplyServiceID,
    @TrnApplyServiceID, @CargoAbandonApplyServiceID, @SearchServiceID, @ImportApplyServiceID, @Role, @CertificateID,
    @OperateType, @QueryStock, @QueryBill, @QueryServiceID, @Recorder, @RecordDate, @Modifier, @ModifyDate,
    @BusinessCode, @SignatureField, @SignedFull, @CustomsCode, @CorporateCode)
GO

CREATE PROCEDURE P_sysConfig_Update
    @KeyID nvarchar(50),
    @CIQServiceAddress nvarchar(200),
    @ManifestDeclareServiceID nvarchar(50),
    @FreightageDeclareServiceID nvarchar(50),
    @CollateBindDeclareServiceID nvarchar(50),
    @BillCancelApplyServiceID nvarchar(50),
    @CargoReplaceApplyServiceID nvarchar(50),
    @ProcessApplyServiceID nvarchar(50),
    @TrnApplyServiceID nvarchar(50),
    @CargoAbandonApplyServiceID nvarchar(50),
    @SearchServiceID nvarchar(50),
    @ImportApplyServiceID nvarchar(50),
    @Role nvarchar(50),
    @CertificateID nvarchar(100),
    @OperateType nvarchar(50),
    @QueryStock nvarchar(50),
    @QueryBill nvarchar(50),
    @QueryServiceID nvarchar(50),
    @Recorder nvarchar(50),
    @RecordDate datetime,
    @Modifier nvarchar(50),
    @ModifyDate datetime,
    @BusinessCode nvarchar(100),
    @SignatureField nvarchar(500),
    @SignedFull nvarchar(500),
    @CustomsCode nvarchar(50),
    @CorporateCode nvarchar(50)
AS
UPDATE T_sysConfig SET
    CIQServiceAddress = @CIQServiceAddress,
    ManifestDeclareServiceID = @ManifestDeclareServiceID,
    FreightageDeclareServiceID = @FreightageDeclareServiceID,
    CollateBindDeclareServiceID = @CollateBindDeclareServiceID,
    BillCancelApplyServiceID = @BillCancelApplyServiceID,
    CargoReplaceApplyServiceID = @CargoReplaceApplyServiceID,
    ProcessApplyServiceID = @ProcessApplyServiceID,
    TrnApplyServiceID = @TrnApplyServiceID,
    CargoAbandonApplyServiceID = @CargoAbandonApplyServiceID,
    SearchServiceID = @SearchServiceID,
    ImportApplyServiceID = @ImportApplyServiceID,
    Role = @Role,
    CertificateID = @CertificateID,
    OperateType = @OperateType,
    QueryStock = @QueryStock,
    QueryBill = @QueryBill,
    QueryServiceID = @QueryServiceID,
    Recorder = @Recorder,
    RecordDate = @RecordDate,
    Modifier = @Modifier,
    ModifyDate = @ModifyDate,
    BusinessCode = @BusinessCode,
    SignatureField = @SignatureField,
    SignedFull = @SignedFull,
    CustomsCode = @CustomsCode,
    CorporateCode = @CorporateCode
WHERE KeyID = @KeyID
GO

CREATE PROCEDURE P_sysConfig_Delete
    @KeyID nvarchar(50)
AS
DELETE FROM T_sysConfig WHERE KeyID = @KeyID
GO

-- Document numbers. One counter row per DocType (CB, ST, SI, ...); a DocType
-- not seen before starts at 1. p_getSysDocNO returns the next number in @numMaxNO
-- (SelectNo) and in @MaxNo (the DataAdapter form, which also sends @Remk); called
-- with no parameters (that form's update and delete slots) it does nothing.
CREATE TABLE T_sysDocNO (
    DocType nvarchar(20) NOT NULL PRIMARY KEY,
    MaxNo int NOT NULL,
    Remk nvarchar(200) NULL
)
GO

CREATE PROCEDURE p_getSysDocNO
    @DocType nvarchar(20) = NULL,
    @numMaxNO int = NULL OUTPUT,
    @MaxNo int = NULL OUTPUT,
    @Remk nvarchar(200) = NULL
AS
IF @DocType IS NULL
    RETURN 0
IF NOT EXISTS (SELECT 1 FROM T_sysDocNO WHERE DocType = @DocType)
    INSERT INTO T_sysDocNO (DocType, MaxNo, Remk) VALUES (@DocType, 0, @Remk)
UPDATE T_sysDocNO SET MaxNo = MaxNo + 1, Remk = ISNULL(@Remk, Remk) WHERE DocType = @DocType
SELECT @numMaxNO = MaxNo FROM T_sysDocNO WHERE DocType = @DocType
SET @MaxNo = @numMaxNO
GO
