-- TaldaFen database: the tables of the LINQ to SQL mapping (src/Models) and the rows the program needs to start.
-- SQL Server DDL, one batch per statement group, separated by GO. Column name = mapped property name, type = the
-- [Column] DbType; IsPrimaryKey gives PRIMARY KEY, "IDENTITY" in the DbType gives IDENTITY(1,1).
-- The views (rsview_*, rsdata_Api_TestCom, rsdata_K3_ProjectBasicInfo) follow the first rows, at the end of this file.

-- ============================================================================================
-- Tables of RailwayDbDataContext (79)
-- ============================================================================================

CREATE TABLE [dbo].[rsdata_Api_Accounts] (
    [AccountId]     VarChar(16) NOT NULL,
    [AccountName]   NVarChar(50) NULL,
    [AccountSecret] VarChar(50) NOT NULL,
    [AccountStatus] TinyInt NOT NULL,
    PRIMARY KEY ([AccountId])
)
GO

CREATE TABLE [dbo].[rsdata_Api_Apps] (
    [AppId]     VarChar(16) NOT NULL,
    [AppName]   NVarChar(50) NULL,
    [AppSecret] VarChar(50) NOT NULL,
    [AppStatus] TinyInt NOT NULL,
    PRIMARY KEY ([AppId])
)
GO

CREATE TABLE [dbo].[rsdata_K3_BasicInfo] (
    [BasicInfoId]      UniqueIdentifier NOT NULL,
    [MachineId]        NVarChar(16) NOT NULL,
    [SerialNo]         NVarChar(24) NOT NULL,
    [TestType]         TinyInt NOT NULL,
    [TestWay]          TinyInt NOT NULL,
    [PointMileage]     Int NOT NULL,
    [Direction]        NVarChar(20) NOT NULL,
    [Layers]           TinyInt NOT NULL,
    [Position]         NVarChar(20) NOT NULL,
    [TestHeight]       Real NOT NULL,
    [FillingThickness] Real NOT NULL,
    [KdjDesign]        Int NOT NULL,
    [KdjReal]          Int NOT NULL,
    [RecordCount]      SmallInt NOT NULL,
    [StartTime]        DateTime NOT NULL,
    [IsTesting]        TinyInt NOT NULL,
    [GpsIsValid]       TinyInt NOT NULL,
    [GpsLongitude]     Float NOT NULL,
    [GpsLatitude]      Float NOT NULL,
    [Result]           TinyInt NOT NULL,
    [CreatTime]        DateTime NOT NULL,
    [ComCode]          NVarChar(16) NOT NULL,
    [CreaterName]      NVarChar(16) NOT NULL,
    [ShangGangZheng]   NVarChar(16) NULL,
    [UpdateTime]       DateTime NOT NULL,
    [TotalLayers]      TinyInt NOT NULL,
    [FillingStyle]     NVarChar(50) NOT NULL,
    [FillingDiameter]  Real NOT NULL,
    [PointMileageFlag] VarChar(20) NOT NULL,
    [Temperature]      Int NOT NULL,
    [Humidity]         Int NOT NULL,
    [IsValid]          TinyInt NOT NULL,
    [PlanCode]         VarChar(48) NULL,
    [LastRecordId]     Int NOT NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[rsdata_K3_DetailsData] (
    [Id]          BigInt IDENTITY(1,1) NOT NULL,
    [BasicInfoId] UniqueIdentifier NOT NULL,
    [SampleTime]  DateTime NOT NULL,
    [Grade]       TinyInt NOT NULL,
    [SampleCount] SmallInt NOT NULL,
    [Press]       Real NOT NULL,
    [RealPres]    Real NOT NULL,
    [S1]          Real NOT NULL,
    [S2]          Real NOT NULL,
    [SAverage]    Real NOT NULL,
    [CreatTime]   DateTime NOT NULL,
    [CreaterName] NVarChar(16) NOT NULL,
    [OilPress]    Real NOT NULL,
    [RecordId]    Int NOT NULL,
    PRIMARY KEY ([Id])
)
GO

CREATE TABLE [dbo].[rstb_BDProject] (
    [bdId]       UniqueIdentifier NOT NULL,
    [xmId]       UniqueIdentifier NOT NULL,
    [bdTypeCode] Char(2) NOT NULL,
    [bdTypeName] NVarChar(10) NOT NULL,
    [bdCode]     NVarChar(20) NOT NULL,
    [bdName]     NVarChar(100) NULL,
    [gpsIsValid] TinyInt NOT NULL,
    [longitude]  Float NOT NULL,
    [latitude]   Float NOT NULL,
    [createName] NVarChar(20) NOT NULL,
    [createTime] DateTime NOT NULL,
    PRIMARY KEY ([bdId])
)
GO

CREATE TABLE [dbo].[rstb_ComDepartment] (
    [departId]      UniqueIdentifier NOT NULL,
    [comId]         UniqueIdentifier NOT NULL,
    [comDepartName] NVarChar(20) NOT NULL,
    [createName]    NVarChar(20) NOT NULL,
    [createTime]    DateTime NOT NULL,
    PRIMARY KEY ([departId])
)
GO

CREATE TABLE [dbo].[rstb_ComDocument] (
    [comDocId]        UniqueIdentifier NOT NULL,
    [hash]            Char(32) NOT NULL,
    [comId]           UniqueIdentifier NOT NULL,
    [comDocTypeCode]  VarChar(50) NOT NULL,
    [comDocTypeName]  NVarChar(20) NOT NULL,
    [comDocName]      NVarChar(50) NULL,
    [comDocStartDate] DateTime NULL,
    [comDocEndDate]   DateTime NULL,
    [comDocRemark]    NVarChar(MAX) NULL,
    [createName]      NVarChar(20) NOT NULL,
    [createTime]      DateTime NOT NULL,
    PRIMARY KEY ([comDocId])
)
GO

CREATE TABLE [dbo].[rstb_Company] (
    [comId]         UniqueIdentifier NOT NULL,
    [comTypeCode]   Char(2) NOT NULL,
    [comTypeName]   NVarChar(10) NOT NULL,
    [comName]       NVarChar(100) NOT NULL,
    [comCode]       VarChar(16) NULL,
    [comShortName]  NVarChar(20) NULL,
    [comAddress]    NVarChar(50) NULL,
    [comRegionCode] VarChar(10) NULL,
    [comRegionName] NVarChar(50) NULL,
    [comZipCode]    VarChar(10) NULL,
    [comRemark]     NVarChar(MAX) NULL,
    [comFlag]       TinyInt NOT NULL,
    [contactName]   NVarChar(20) NULL,
    [contactCard]   NVarChar(20) NULL,
    [contactMobile] NVarChar(20) NULL,
    [contactPhone]  NVarChar(20) NULL,
    [contactEmail]  NVarChar(50) NULL,
    [createName]    NVarChar(20) NOT NULL,
    [createTime]    DateTime NOT NULL,
    PRIMARY KEY ([comId])
)
GO

CREATE TABLE [dbo].[rstb_DcFlowData] (
    [BaseInfoId]    UniqueIdentifier NOT NULL,
    [flowFlag]      TinyInt NOT NULL,
    [reviewId]      UniqueIdentifier NULL,
    [reviewName]    NVarChar(16) NULL,
    [reviewStamp]   Char(32) NULL,
    [reviewTime]    DateTime NULL,
    [reviewMessage] NVarChar(100) NULL,
    PRIMARY KEY ([BaseInfoId])
)
GO

CREATE TABLE [dbo].[rstb_DProject] (
    [projectId]    UniqueIdentifier NOT NULL,
    [total]        Int NOT NULL,
    [pileType]     NVarChar(20) NOT NULL,
    [bzxs]         NVarChar(20) NOT NULL,
    [pileDiameter] NVarChar(20) NOT NULL,
    [pileLength]   NVarChar(20) NOT NULL,
    [pileSpacing]  NVarChar(20) NOT NULL,
    [dy]           Int NOT NULL,
    [dz]           Int NOT NULL,
    [fh]           Int NOT NULL,
    [zx]           Int NOT NULL,
    [zxExt]        Int NOT NULL,
    PRIMARY KEY ([projectId])
)
GO

CREATE TABLE [dbo].[rstb_DTestPlan] (
    [planId]      UniqueIdentifier NOT NULL,
    [pileLayout]  NVarChar(20) NOT NULL,
    [pileSpacing] NVarChar(20) NOT NULL,
    [pileType]    NVarChar(10) NOT NULL,
    [testMode]    VarChar(10) NOT NULL,
    [geologyDoc]  Char(32) NULL,
    [projectDoc]  Char(32) NULL,
    [pileDoc]     Char(32) NULL,
    PRIMARY KEY ([planId])
)
GO

CREATE TABLE [dbo].[rstb_EquipDocument] (
    [equipDocId]        UniqueIdentifier NOT NULL,
    [hash]              Char(32) NOT NULL,
    [equipId]           UniqueIdentifier NOT NULL,
    [equipDocTypeCode]  VarChar(50) NOT NULL,
    [equipDocTypeName]  NVarChar(20) NOT NULL,
    [equipDocName]      NVarChar(50) NULL,
    [equipDocStartDate] DateTime NULL,
    [equipDocEndDate]   DateTime NULL,
    [equipDocRemark]    NVarChar(MAX) NULL,
    [createName]        NVarChar(20) NOT NULL,
    [createTime]        DateTime NOT NULL,
    PRIMARY KEY ([equipDocId])
)
GO

CREATE TABLE [dbo].[rstb_Equipment] (
    [equipId]              UniqueIdentifier NOT NULL,
    [comId]                UniqueIdentifier NOT NULL,
    [equipTypeId]          Int NOT NULL,
    [equipTypeName]        NVarChar(20) NOT NULL,
    [equipNo]              NVarChar(50) NOT NULL,
    [equipSpec]            NVarChar(50) NULL,
    [equipParam]           NVarChar(50) NULL,
    [equipRange]           NVarChar(50) NULL,
    [equipResolution]      NVarChar(50) NULL,
    [equipFactName]        NVarChar(50) NULL,
    [equipArchiveNo]       NVarChar(50) NULL,
    [equipRemark]          NVarChar(MAX) NULL,
    [equipFlag]            TinyInt NOT NULL,
    [equipVerifyFlag]      TinyInt NOT NULL,
    [equipVerifyStartDate] DateTime NULL,
    [equipVerifyEndDate]   DateTime NULL,
    [equipVerifyNo]        NVarChar(50) NULL,
    [equipVerifyFactName]  NVarChar(50) NULL,
    [isVerifyOut]          TinyInt NOT NULL,
    [isUploaded]           TinyInt NOT NULL,
    [isAccepted]           TinyInt NOT NULL,
    [acceptedMessage]      NVarChar(100) NULL,
    [createName]           NVarChar(20) NOT NULL,
    [createTime]           DateTime NOT NULL,
    PRIMARY KEY ([equipId])
)
GO

CREATE TABLE [dbo].[rstb_EquipPackage] (
    [packageId]     UniqueIdentifier NOT NULL,
    [packageTypeId] TinyInt NOT NULL,
    [packageNo]     NVarChar(50) NOT NULL,
    [packageFlag]   TinyInt NOT NULL,
    [remark]        NVarChar(100) NULL,
    [createName]    NVarChar(20) NOT NULL,
    [createTime]    DateTime NOT NULL,
    [comId]         UniqueIdentifier NOT NULL,
    PRIMARY KEY ([packageId])
)
GO

CREATE TABLE [dbo].[rstb_EquipPackagePart] (
    [partId]    Int IDENTITY(1,1) NOT NULL,
    [packageId] UniqueIdentifier NOT NULL,
    [equipId]   UniqueIdentifier NOT NULL,
    PRIMARY KEY ([partId])
)
GO

CREATE TABLE [dbo].[rstb_EvdData] (
    [BasicInfoId]      UniqueIdentifier NOT NULL,
    [SerialNo]         NVarChar(24) NOT NULL,
    [PlanCode]         VarChar(48) NULL,
    [TestCode]         VarChar(48) NULL,
    [PointMileageFlag] VarChar(20) NOT NULL,
    [PointMileage]     Int NOT NULL,
    [Direction]        NVarChar(20) NOT NULL,
    [TestWay]          TinyInt NOT NULL,
    [Temperature]      Int NOT NULL,
    [Humidity]         Int NOT NULL,
    [StartTime]        DateTime NOT NULL,
    [EvdDesign]        Int NOT NULL,
    [EvdReal]          Int NOT NULL,
    [S1]               Real NOT NULL,
    [S2]               Real NULL,
    [S3]               Real NULL,
    [SAverage]         Real NOT NULL,
    [Result]           TinyInt NOT NULL,
    [IsValid]          TinyInt NOT NULL,
    [GpsIsValid]       TinyInt NOT NULL,
    [GpsLongitude]     Float NULL,
    [GpsLatitude]      Float NULL,
    [ComCode]          NVarChar(16) NOT NULL,
    [CreateTime]       DateTime NOT NULL,
    [CreaterName]      NVarChar(16) NOT NULL,
    [MachineId]        NVarChar(16) NULL,
    [Bearing]          VarChar(10) NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[rstb_EvdFlowData] (
    [BasicInfoId]   UniqueIdentifier NOT NULL,
    [flowFlag]      TinyInt NOT NULL,
    [reviewId]      UniqueIdentifier NULL,
    [reviewName]    NVarChar(16) NULL,
    [reviewStamp]   Char(32) NULL,
    [reviewTime]    DateTime NULL,
    [reviewMessage] NVarChar(100) NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[rstb_EvdResultData] (
    [itemId]      BigInt IDENTITY(1,1) NOT NULL,
    [resultId]    UniqueIdentifier NOT NULL,
    [basicInfoId] UniqueIdentifier NOT NULL,
    [mileage]     VarChar(30) NOT NULL,
    [edReal]      VarChar(10) NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_JyFlowData] (
    [BaseInfoId]    UniqueIdentifier NOT NULL,
    [flowFlag]      TinyInt NOT NULL,
    [reviewId]      UniqueIdentifier NULL,
    [reviewName]    NVarChar(16) NULL,
    [reviewStamp]   Char(32) NULL,
    [reviewTime]    DateTime NULL,
    [reviewMessage] NVarChar(100) NULL,
    PRIMARY KEY ([BaseInfoId])
)
GO

CREATE TABLE [dbo].[rstb_KSFlowData] (
    [basicInfoId]   UniqueIdentifier NOT NULL,
    [flowFlag]      TinyInt NOT NULL,
    [reviewId]      UniqueIdentifier NULL,
    [reviewName]    NVarChar(16) NULL,
    [reviewStamp]   Char(32) NULL,
    [reviewTime]    DateTime NULL,
    [reviewMessage] NVarChar(100) NULL,
    PRIMARY KEY ([basicInfoId])
)
GO

CREATE TABLE [dbo].[rstb_KSResultData] (
    [itemId]      BigInt IDENTITY(1,1) NOT NULL,
    [resultId]    UniqueIdentifier NOT NULL,
    [basicInfoId] UniqueIdentifier NOT NULL,
    [mileage]     VarChar(30) NOT NULL,
    [ksReal]      VarChar(10) NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_Person] (
    [personId]        UniqueIdentifier NOT NULL,
    [comId]           UniqueIdentifier NOT NULL,
    [departId]        UniqueIdentifier NULL,
    [realName]        NVarChar(10) NOT NULL,
    [sex]             TinyInt NULL,
    [photo]           Char(32) NULL,
    [mobile]          NVarChar(50) NULL,
    [phone]           NVarChar(50) NULL,
    [qq]              NVarChar(50) NULL,
    [email]           NVarChar(50) NULL,
    [cardNo]          NVarChar(50) NULL,
    [birthDay]        SmallDateTime NULL,
    [personType]      NVarChar(20) NULL,
    [eduLevel]        NVarChar(20) NULL,
    [eduSchool]       NVarChar(50) NULL,
    [eduProfessional] NVarChar(20) NULL,
    [eduEndYear]      VarChar(10) NULL,
    [profTitle]       NVarChar(20) NULL,
    [position]        NVarChar(20) NULL,
    [workDate]        DateTime NULL,
    [workNo]          NVarChar(50) NULL,
    [workScope]       NVarChar(20) NULL,
    [remark]          NVarChar(MAX) NULL,
    [personFlag]      TinyInt NOT NULL,
    [acceptedFlag]    TinyInt NOT NULL,
    [acceptedMessage] NVarChar(MAX) NULL,
    [createName]      NVarChar(20) NOT NULL,
    [createTime]      DateTime NOT NULL,
    PRIMARY KEY ([personId])
)
GO

CREATE TABLE [dbo].[rstb_PersonDocument] (
    [personDocId]       UniqueIdentifier NOT NULL,
    [hash]              Char(32) NOT NULL,
    [personId]          UniqueIdentifier NOT NULL,
    [personDocTypeCode] TinyInt NOT NULL,
    [personDocTypeName] NVarChar(20) NOT NULL,
    [personDocName]     NVarChar(50) NOT NULL,
    [createName]        NVarChar(20) NOT NULL,
    [createTime]        DateTime NOT NULL,
    PRIMARY KEY ([personDocId])
)
GO

CREATE TABLE [dbo].[rstb_PersonJobResume] (
    [itemId]        UniqueIdentifier NOT NULL,
    [personId]      UniqueIdentifier NOT NULL,
    [workStartDate] DateTime NOT NULL,
    [workEndDate]   DateTime NULL,
    [workCompany]   NVarChar(50) NOT NULL,
    [workProf]      NVarChar(50) NULL,
    [workPosition]  NVarChar(50) NULL,
    [workReward]    NVarChar(MAX) NULL,
    [workPunished]  NVarChar(MAX) NULL,
    [createName]    NVarChar(20) NOT NULL,
    [createTime]    DateTime NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_PersonQualify] (
    [itemId]        UniqueIdentifier NOT NULL,
    [personId]      UniqueIdentifier NOT NULL,
    [testModeCode]  VarChar(10) NOT NULL,
    [testMode]      NVarChar(10) NOT NULL,
    [testWorkNo]    NVarChar(50) NOT NULL,
    [testStartDate] DateTime NOT NULL,
    [testEndDate]   DateTime NULL,
    [createName]    NVarChar(20) NOT NULL,
    [createTime]    DateTime NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_PersonStamp] (
    [personId]   UniqueIdentifier NOT NULL,
    [hash]       Char(32) NOT NULL,
    [flag]       TinyInt NOT NULL,
    [createName] NVarChar(16) NOT NULL,
    [createTime] DateTime NOT NULL,
    PRIMARY KEY ([personId])
)
GO

CREATE TABLE [dbo].[rstb_Project] (
    [projectId]      UniqueIdentifier NOT NULL,
    [projectCode]    VarChar(20) NOT NULL,
    [projectName]    NVarChar(100) NOT NULL,
    [projectAddress] NVarChar(50) NULL,
    [bywCode]        VarChar(10) NOT NULL,
    [bywName]        NVarChar(10) NOT NULL,
    [buildTypeCode]  VarChar(10) NOT NULL,
    [buildTypeName]  NVarChar(20) NOT NULL,
    [xmId]           UniqueIdentifier NOT NULL,
    [projectLCFlag]  VarChar(20) NOT NULL,
    [projectLC]      Int NOT NULL,
    [projectLength]  Int NOT NULL,
    [projectDrawNo]  NVarChar(50) NULL,
    [projectRemark]  NVarChar(100) NULL,
    [longitude]      Float NULL,
    [latitude]       Float NULL,
    [createName]     NVarChar(20) NOT NULL,
    [createTime]     DateTime NOT NULL,
    [projectEndLC]   Int NULL,
    [JsbId]          UniqueIdentifier NULL,
    [JsbCode]        NVarChar(20) NULL,
    [JlbId]          UniqueIdentifier NULL,
    [JlbCode]        NVarChar(20) NULL,
    [SjbId]          UniqueIdentifier NULL,
    [SjbCode]        NVarChar(20) NULL,
    [SgbId]          UniqueIdentifier NULL,
    [SgbCode]        NVarChar(20) NULL,
    [JcbId]          UniqueIdentifier NULL,
    [JcbCode]        NVarChar(20) NULL,
    [JdbId]          UniqueIdentifier NULL,
    [JdbCode]        NVarChar(20) NULL,
    [ZxbId]          UniqueIdentifier NULL,
    [ZxbCode]        NVarChar(20) NULL,
    PRIMARY KEY ([projectId])
)
GO

CREATE TABLE [dbo].[rstb_ProjectDocument] (
    [projectDocId]       UniqueIdentifier NOT NULL,
    [hash]               Char(32) NOT NULL,
    [projectId]          UniqueIdentifier NOT NULL,
    [projectDocTypeCode] TinyInt NOT NULL,
    [projectDocTypeName] NVarChar(20) NOT NULL,
    [projectDocName]     NVarChar(50) NOT NULL,
    [projectDocDate]     DateTime NULL,
    [projectDocRemark]   NVarChar(MAX) NULL,
    [createName]         NVarChar(20) NOT NULL,
    [createTime]         DateTime NOT NULL,
    PRIMARY KEY ([projectDocId])
)
GO

CREATE TABLE [dbo].[rstb_QProject] (
    [projectId] UniqueIdentifier NOT NULL,
    [total]     Int NOT NULL,
    [dy]        Int NOT NULL,
    [sc]        Int NOT NULL,
    [gy]        Int NOT NULL,
    [jz]        Int NOT NULL,
    [zx]        Int NOT NULL,
    [zxExt]     Int NOT NULL,
    PRIMARY KEY ([projectId])
)
GO

CREATE TABLE [dbo].[rstb_QTestPlan] (
    [planId]     UniqueIdentifier NOT NULL,
    [pileType]   NVarChar(10) NOT NULL,
    [testMode]   VarChar(10) NOT NULL,
    [geologyDoc] Char(32) NULL,
    [projectDoc] Char(32) NULL,
    [pileDoc]    Char(32) NULL,
    PRIMARY KEY ([planId])
)
GO

CREATE TABLE [dbo].[rstb_Result] (
    [resultId]     UniqueIdentifier NOT NULL,
    [resultCode]   VarChar(20) NOT NULL,
    [resultNum]    Int NOT NULL,
    [xmId]         UniqueIdentifier NOT NULL,
    [xmName]       NVarChar(100) NOT NULL,
    [projectId]    UniqueIdentifier NOT NULL,
    [projectName]  NVarChar(100) NOT NULL,
    [planId]       UniqueIdentifier NOT NULL,
    [planCode]     VarChar(48) NULL,
    [mileageFlag]  VarChar(10) NOT NULL,
    [startMileage] Int NOT NULL,
    [endMileage]   Int NOT NULL,
    [testStandard] NVarChar(500) NOT NULL,
    [testResult]   NVarChar(1000) NOT NULL,
    [resultFlag]   TinyInt NOT NULL,
    [sgXmComId]    UniqueIdentifier NOT NULL,
    [sgXmComName]  NVarChar(100) NOT NULL,
    [jcXmComId]    UniqueIdentifier NOT NULL,
    [jcXmComName]  NVarChar(100) NOT NULL,
    [testId]       UniqueIdentifier NOT NULL,
    [testName]     NVarChar(16) NOT NULL,
    [createId]     UniqueIdentifier NOT NULL,
    [createName]   NVarChar(16) NOT NULL,
    [createTime]   DateTime NOT NULL,
    [reviewId]     UniqueIdentifier NULL,
    [reviewName]   NVarChar(16) NULL,
    [reviewTime]   DateTime NULL,
    [verifyId]     UniqueIdentifier NULL,
    [verifyName]   NVarChar(16) NULL,
    [verifyTime]   DateTime NULL,
    [testId2]      UniqueIdentifier NULL,
    [testName2]    NVarChar(16) NULL,
    [serialNo]     VarChar(48) NULL,
    PRIMARY KEY ([resultId])
)
GO

CREATE TABLE [dbo].[rstb_ResultStamp] (
    [resultId]    UniqueIdentifier NOT NULL,
    [testStamp]   VarBinary(MAX) NULL,
    [createStamp] VarBinary(MAX) NULL,
    [reviewStamp] VarBinary(MAX) NULL,
    [verifyStamp] VarBinary(MAX) NULL,
    [testStamp2]  VarBinary(MAX) NULL,
    PRIMARY KEY ([resultId])
)
GO

CREATE TABLE [dbo].[rstb_ResultTemplate] (
    [templateId]          UniqueIdentifier NOT NULL,
    [templateTypeCode]    VarChar(10) NOT NULL,
    [templateTestCode]    VarChar(10) NOT NULL,
    [templateName]        NVarChar(50) NOT NULL,
    [templateDescription] NVarChar(100) NULL,
    [templateFlag]        TinyInt NOT NULL,
    PRIMARY KEY ([templateId])
)
GO

CREATE TABLE [dbo].[rstb_ResultTemplateText] (
    [templateTextId]    UniqueIdentifier NOT NULL,
    [templateId]        UniqueIdentifier NOT NULL,
    [templateTextTitle] NVarChar(100) NOT NULL,
    [templateText]      NVarChar(MAX) NULL,
    [sort]              Int NOT NULL,
    [updateTime]        DateTime NOT NULL,
    PRIMARY KEY ([templateTextId])
)
GO

CREATE TABLE [dbo].[rstb_ResultText] (
    [resultTextId]   UniqueIdentifier NOT NULL,
    [templateTextId] UniqueIdentifier NOT NULL,
    [resultId]       UniqueIdentifier NOT NULL,
    [resultText]     NVarChar(MAX) NULL,
    [sort]           Int NOT NULL,
    PRIMARY KEY ([resultTextId])
)
GO

CREATE TABLE [dbo].[rstb_SbFlowData] (
    [BaseInfoId]    UniqueIdentifier NOT NULL,
    [flowFlag]      TinyInt NOT NULL,
    [reviewId]      UniqueIdentifier NULL,
    [reviewName]    NVarChar(16) NULL,
    [reviewStamp]   Char(32) NULL,
    [reviewTime]    DateTime NULL,
    [reviewMessage] NVarChar(100) NULL,
    PRIMARY KEY ([BaseInfoId])
)
GO

CREATE TABLE [dbo].[rstb_sysAccount] (
    [accountId]   UniqueIdentifier NOT NULL,
    [accountFlag] TinyInt NOT NULL,
    [isLimit]     TinyInt NOT NULL,
    [createName]  NVarChar(20) NOT NULL,
    [createTime]  DateTime NOT NULL,
    PRIMARY KEY ([accountId])
)
GO

CREATE TABLE [dbo].[rstb_sysAccountLocal] (
    [accountId]   UniqueIdentifier NOT NULL,
    [accountName] NVarChar(50) NOT NULL,
    [accountPwd]  VarChar(100) NOT NULL,
    [accountSalt] Char(8) NOT NULL,
    [createName]  NVarChar(20) NOT NULL,
    [createTime]  DateTime NOT NULL,
    PRIMARY KEY ([accountId])
)
GO

CREATE TABLE [dbo].[rstb_sysAccountLog] (
    [itemId]           BigInt IDENTITY(1,1) NOT NULL,
    [accountId]        UniqueIdentifier NOT NULL,
    [accountName]      NVarChar(20) NOT NULL,
    [operationContent] NVarChar(MAX) NOT NULL,
    [operationIp]      VarChar(50) NOT NULL,
    [operationTime]    DateTime NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_sysAccountRole] (
    [itemId]    Int IDENTITY(1,1) NOT NULL,
    [accountId] UniqueIdentifier NOT NULL,
    [roleId]    UniqueIdentifier NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_sysActionEvent] (
    [ID]                     VarChar(50) NOT NULL,
    [AuthorityTag]           VarChar(20) NOT NULL,
    [ActionEventName]        NVarChar(20) NOT NULL,
    [ActionEventDescription] NVarChar(100) NOT NULL,
    PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[rstb_sysAnnouncement] (
    [announceId]         UniqueIdentifier NOT NULL,
    [announceTitle]      NVarChar(50) NOT NULL,
    [announceContent]    NVarChar(MAX) NOT NULL,
    [announceExpireTime] DateTime NULL,
    [createName]         NVarChar(20) NOT NULL,
    [createTime]         DateTime NOT NULL,
    PRIMARY KEY ([announceId])
)
GO

CREATE TABLE [dbo].[rstb_sysAppLog] (
    [logId]       BigInt IDENTITY(1,1) NOT NULL,
    [logType]     TinyInt NOT NULL,
    [logTypeName] NVarChar(20) NOT NULL,
    [logInfo]     NVarChar(MAX) NULL,
    [logTime]     DateTime NOT NULL,
    PRIMARY KEY ([logId])
)
GO

CREATE TABLE [dbo].[rstb_sysAppSetting] (
    [configId]          UniqueIdentifier NOT NULL,
    [configType]        VarChar(50) NOT NULL,
    [configKey]         VarChar(50) NOT NULL,
    [configValue]       NVarChar(500) NOT NULL,
    [configDescription] NVarChar(150) NULL,
    [configOrder]       Int NOT NULL,
    PRIMARY KEY ([configId])
)
GO

CREATE TABLE [dbo].[rstb_sysAuthority] (
    [authorityTag]         VarChar(20) NOT NULL,
    [authorityName]        NVarChar(10) NOT NULL,
    [authorityDescription] NVarChar(50) NULL,
    PRIMARY KEY ([authorityTag])
)
GO

CREATE TABLE [dbo].[rstb_sysBuildTestQuotaMode] (
    [itemId]        Int IDENTITY(1,1) NOT NULL,
    [BuildTypeCode] VarChar(10) NULL,
    [BuildTypeName] NVarChar(20) NULL,
    [TestQuotaCode] VarChar(10) NOT NULL,
    [TestQuotaName] NVarChar(20) NULL,
    [TestModeCode]  VarChar(10) NOT NULL,
    [TestModeName]  NVarChar(20) NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_sysDict] (
    [dictId]     Int IDENTITY(1,1) NOT NULL,
    [dictTypeId] VarChar(50) NOT NULL,
    [dictCode]   VarChar(50) NOT NULL,
    [dictName]   NVarChar(50) NOT NULL,
    [dictOrder]  Int NOT NULL,
    PRIMARY KEY ([dictId])
)
GO

CREATE TABLE [dbo].[rstb_sysDictType] (
    [dictTypeId]    VarChar(50) NOT NULL,
    [dictTypeName]  NVarChar(50) NOT NULL,
    [dictTypeOrder] Int NOT NULL,
    PRIMARY KEY ([dictTypeId])
)
GO

CREATE TABLE [dbo].[rstb_sysEquipTypePackageType] (
    [itemId]          Int IDENTITY(1,1) NOT NULL,
    [packageTypeId]   Int NOT NULL,
    [packageTypeName] NVarChar(20) NOT NULL,
    [equipTypeId]     Int NOT NULL,
    [equipTypeName]   NVarChar(20) NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_sysEquipTypeTestMode] (
    [itemId]        Int IDENTITY(1,1) NOT NULL,
    [equipTypeId]   Int NOT NULL,
    [equipTypeName] NVarChar(20) NOT NULL,
    [testModeCode]  VarChar(10) NOT NULL,
    [testModeName]  NVarChar(20) NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_sysModule] (
    [moduleId]          UniqueIdentifier NOT NULL,
    [moduleTypeId]      UniqueIdentifier NOT NULL,
    [moduleCode]        VarChar(50) NOT NULL,
    [moduleName]        NVarChar(50) NOT NULL,
    [moduleUrl]         VarChar(200) NOT NULL,
    [moduleDescription] NVarChar(50) NULL,
    [moduleOrder]       Int NOT NULL,
    [isMenu]            TinyInt NOT NULL,
    [isEnable]          TinyInt NOT NULL,
    PRIMARY KEY ([moduleId])
)
GO

CREATE TABLE [dbo].[rstb_sysModuleAuthority] (
    [itemId]       Int IDENTITY(1,1) NOT NULL,
    [moduleId]     UniqueIdentifier NOT NULL,
    [authorityTag] VarChar(20) NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_sysModuleType] (
    [moduleTypeId]       UniqueIdentifier NOT NULL,
    [moduleTypeParentId] UniqueIdentifier NOT NULL,
    [moduleTypeName]     NVarChar(50) NOT NULL,
    [moduleTypePath]     VarChar(MAX) NULL,
    [moduleTypeOrder]    Int NOT NULL,
    PRIMARY KEY ([moduleTypeId])
)
GO

CREATE TABLE [dbo].[rstb_sysOperationLog] (
    [logId]           UniqueIdentifier NOT NULL,
    [moduleCode]      VarChar(50) NOT NULL,
    [moduleName]      NVarChar(50) NOT NULL,
    [authorityTag]    VarChar(20) NOT NULL,
    [authorityName]   NVarChar(10) NOT NULL,
    [tableName]       VarChar(50) NOT NULL,
    [primaryKey]      VarChar(50) NOT NULL,
    [oprationContent] NVarChar(MAX) NULL,
    [accountId]       UniqueIdentifier NOT NULL,
    [createName]      NVarChar(20) NOT NULL,
    [createTime]      DateTime NOT NULL,
    PRIMARY KEY ([logId])
)
GO

CREATE TABLE [dbo].[rstb_sysOperationLogDetails] (
    [id]         BigInt IDENTITY(1,1) NOT NULL,
    [logId]      UniqueIdentifier NOT NULL,
    [fieldKey]   VarChar(50) NOT NULL,
    [fieldName]  VarChar(50) NOT NULL,
    [prevValue]  NVarChar(MAX) NULL,
    [afterValue] NVarChar(MAX) NULL,
    PRIMARY KEY ([id])
)
GO

CREATE TABLE [dbo].[rstb_sysRegionCode] (
    [regionCode] Char(9) NOT NULL,
    [regionName] NVarChar(50) NOT NULL,
    PRIMARY KEY ([regionCode])
)
GO

CREATE TABLE [dbo].[rstb_sysRole] (
    [roleId]          UniqueIdentifier NOT NULL,
    [roleGroupId]     UniqueIdentifier NOT NULL,
    [roleName]        NVarChar(20) NOT NULL,
    [roleDescription] NVarChar(50) NULL,
    [roleOrder]       Int NOT NULL,
    [createName]      NVarChar(20) NOT NULL,
    [createTime]      DateTime NOT NULL,
    PRIMARY KEY ([roleId])
)
GO

CREATE TABLE [dbo].[rstb_sysRoleAuthority] (
    [itemId]       Int IDENTITY(1,1) NOT NULL,
    [roleId]       UniqueIdentifier NOT NULL,
    [moduleId]     UniqueIdentifier NOT NULL,
    [authorityTag] VarChar(20) NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_sysRoleGroup] (
    [RoleGroupId]    UniqueIdentifier NOT NULL,
    [RoleGroupCode]  VarChar(10) NOT NULL,
    [RoleGroupName]  NVarChar(50) NOT NULL,
    [RoleGroupOrder] Int NOT NULL,
    PRIMARY KEY ([RoleGroupId])
)
GO

CREATE TABLE [dbo].[rstb_sysSMS] (
    [smsId]      UniqueIdentifier NOT NULL,
    [smsTypeId]  TinyInt NOT NULL,
    [smsFlag]    TinyInt NOT NULL,
    [createId]   Int NOT NULL,
    [createName] NVarChar(20) NOT NULL,
    [createTime] DateTime NOT NULL,
    [title]      NVarChar(50) NULL,
    [content]    NVarChar(500) NULL,
    [dataId]     UniqueIdentifier NULL,
    [dealId]     UniqueIdentifier NULL,
    [dealtime]   DateTime NULL,
    PRIMARY KEY ([smsId])
)
GO

CREATE TABLE [dbo].[rstb_sysUpFiles] (
    [hash]       Char(32) NOT NULL,
    [fileName]   NVarChar(50) NOT NULL,
    [fileExt]    VarChar(10) NOT NULL,
    [fileSize]   BigInt NOT NULL,
    [fileData]   VarBinary(MAX) NULL,
    [fileFolder] Char(10) NOT NULL,
    [isDel]      TinyInt NOT NULL,
    [createTime] DateTime NOT NULL,
    PRIMARY KEY ([hash])
)
GO

CREATE TABLE [dbo].[rstb_sysWorkflowConfigure] (
    [ID]            Int IDENTITY(1,1) NOT NULL,
    [WorkflowCode]  VarChar(50) NOT NULL,
    [ActionEventID] VarChar(50) NOT NULL,
    [CurrentState]  Int NOT NULL,
    [NextState]     Int NOT NULL,
    PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[rstb_sysWorkflowProcess] (
    [ID]             Int IDENTITY(1,1) NOT NULL,
    [WorkflowCode]   VarChar(50) NOT NULL,
    [DataPrimaryKey] VarChar(50) NOT NULL,
    [ActionEventID]  VarChar(50) NOT NULL,
    [FromState]      Int NOT NULL,
    [DataState]      Int NOT NULL,
    [AssignPersonId] UniqueIdentifier NULL,
    [OperateRemark]  NVarChar(100) NULL,
    [OperatorId]     UniqueIdentifier NOT NULL,
    [OperatorName]   NVarChar(20) NOT NULL,
    [OperateTime]    DateTime NOT NULL,
    PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[rstb_TestPlan] (
    [planId]        UniqueIdentifier NOT NULL,
    [planNum]       Int NOT NULL,
    [planCode]      VarChar(48) NULL,
    [xmId]          UniqueIdentifier NOT NULL,
    [projectId]     UniqueIdentifier NOT NULL,
    [mileageFlag]   VarChar(10) NOT NULL,
    [startMileage]  Int NOT NULL,
    [endMileage]    Int NOT NULL,
    [buildTypeCode] VarChar(2) NOT NULL,
    [planFlag]      TinyInt NOT NULL,
    [planRemark]    NVarChar(255) NULL,
    [sgComId]       UniqueIdentifier NOT NULL,
    [createName]    NVarChar(20) NOT NULL,
    [createTime]    DateTime NOT NULL,
    [jlComId]       UniqueIdentifier NOT NULL,
    [verifyName]    NVarChar(20) NULL,
    [verifyTime]    DateTime NULL,
    [jcComId]       UniqueIdentifier NOT NULL,
    [acceptName]    NVarChar(20) NULL,
    [acceptTime]    DateTime NULL,
    [serialNo]      VarChar(48) NULL,
    [createId]      UniqueIdentifier NULL,
    [verifyId]      UniqueIdentifier NULL,
    [acceptId]      UniqueIdentifier NULL,
    [testWay]       TinyInt NOT NULL,
    [testStandard]  NVarChar(50) NULL,
    [testId]        UniqueIdentifier NULL,
    [testName]      NVarChar(16) NULL,
    [testId2]       UniqueIdentifier NULL,
    [testName2]     NVarChar(16) NULL,
    [testStamp]     Char(32) NULL,
    [testStamp2]    Char(32) NULL,
    [testTarget]    VarChar(50) NULL,
    PRIMARY KEY ([planId])
)
GO

CREATE TABLE [dbo].[rstb_TestPlanPile] (
    [ID]               Int IDENTITY(1,1) NOT NULL,
    [planId]           UniqueIdentifier NOT NULL,
    [pileNo]           VarChar(16) NOT NULL,
    [pileTopHeight]    VarChar(10) NOT NULL,
    [pileBottomHeight] VarChar(10) NOT NULL,
    [pileLength]       VarChar(10) NOT NULL,
    [pileDiameter]     VarChar(10) NOT NULL,
    [pileTong]         VarChar(10) NOT NULL,
    [pileLoad]         VarChar(10) NOT NULL,
    [constuctDate]     Char(10) NOT NULL,
    [pileType]         NVarChar(10) NOT NULL,
    PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[rstb_TestPlanTestQuota] (
    [planTestId]    UniqueIdentifier NOT NULL,
    [planId]        UniqueIdentifier NOT NULL,
    [testQuotaCode] VarChar(10) NOT NULL,
    [testQuotaName] NVarChar(20) NOT NULL,
    [design]        VarChar(50) NOT NULL,
    [testNumber]    Int NOT NULL,
    [TestModeCode]  VarChar(10) NULL,
    [TestModeName]  NVarChar(20) NULL,
    PRIMARY KEY ([planTestId])
)
GO

CREATE TABLE [dbo].[rstb_TProject] (
    [projectId] UniqueIdentifier NOT NULL,
    [ys]        Int NOT NULL,
    [ks]        Int NOT NULL,
    [ed]        Int NOT NULL,
    [kx]        Int NOT NULL,
    [ev]        Int NOT NULL,
    [xm]        Int NOT NULL,
    PRIMARY KEY ([projectId])
)
GO

CREATE TABLE [dbo].[rstb_TResult] (
    [resultId]         UniqueIdentifier NOT NULL,
    [compactionMode]   NVarChar(10) NOT NULL,
    [fillingStyle]     NVarChar(50) NOT NULL,
    [fillingDiameter]  Real NOT NULL,
    [fillingThickness] Real NOT NULL,
    [layer]            TinyInt NOT NULL,
    [testHeight]       Real NOT NULL,
    [particleDensity]  VarChar(10) NULL,
    [dryDensity]       VarChar(10) NULL,
    [waterContent]     VarChar(10) NULL,
    [sMaxDryDensity]   VarChar(10) NULL,
    [sMinDryDensity]   VarChar(10) NULL,
    [ysTestCode]       VarChar(20) NULL,
    [ysDesign]         VarChar(10) NULL,
    [kxTestCode]       VarChar(20) NULL,
    [kxDesign]         VarChar(10) NULL,
    [xmTestCode]       VarChar(20) NULL,
    [xmDesign]         VarChar(10) NULL,
    [edTestCode]       VarChar(20) NULL,
    [edDesign]         VarChar(10) NULL,
    [ksTestCode]       VarChar(20) NULL,
    [ksDesign]         VarChar(10) NULL,
    [evTestCode]       VarChar(20) NULL,
    [evDesign]         VarChar(10) NULL,
    PRIMARY KEY ([resultId])
)
GO

CREATE TABLE [dbo].[rstb_TTestPlan] (
    [planId]                UniqueIdentifier NOT NULL,
    [position]              NVarChar(20) NOT NULL,
    [layer]                 TinyInt NOT NULL,
    [totalLayer]            TinyInt NOT NULL,
    [testHeight]            Real NOT NULL,
    [fillingStyle]          NVarChar(50) NOT NULL,
    [fillingDiameter]       Real NOT NULL,
    [fillingThickness]      Real NOT NULL,
    [particleDensity]       VarChar(10) NULL,
    [dryDensity]            VarChar(10) NULL,
    [waterContent]          VarChar(10) NULL,
    [sMaxDryDensity]        VarChar(10) NULL,
    [sMinDryDensity]        VarChar(10) NULL,
    [compactionMode]        NVarChar(10) NULL,
    [compactionNum]         TinyInt NULL,
    [compactionDescription] NVarChar(50) NULL,
    [constructionDate]      DateTime NOT NULL,
    PRIMARY KEY ([planId])
)
GO

CREATE TABLE [dbo].[rstb_XMBuildTestQuotaMode] (
    [itemId]        UniqueIdentifier NOT NULL,
    [xmId]          UniqueIdentifier NOT NULL,
    [BuildTypeCode] VarChar(10) NOT NULL,
    [BuildTypeName] NVarChar(20) NOT NULL,
    [TestQuotaCode] VarChar(10) NOT NULL,
    [TestQuotaName] NVarChar(20) NOT NULL,
    [TestModeCode]  VarChar(10) NOT NULL,
    [TestModeName]  NVarChar(20) NOT NULL,
    [design]        VarChar(50) NOT NULL,
    [operationMode] TinyInt NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

CREATE TABLE [dbo].[rstb_XMComBD] (
    [xmComBdId]  UniqueIdentifier NOT NULL,
    [comId]      UniqueIdentifier NOT NULL,
    [xmComId]    UniqueIdentifier NOT NULL,
    [xmId]       UniqueIdentifier NOT NULL,
    [bdId]       UniqueIdentifier NOT NULL,
    [createName] NVarChar(10) NOT NULL,
    [createTime] DateTime NOT NULL,
    PRIMARY KEY ([xmComBdId])
)
GO

CREATE TABLE [dbo].[rstb_XMCompany] (
    [xmComId]        UniqueIdentifier NOT NULL,
    [comId]          UniqueIdentifier NOT NULL,
    [xmId]           UniqueIdentifier NOT NULL,
    [comTypeCode]    Char(2) NOT NULL,
    [comTypeName]    NVarChar(10) NOT NULL,
    [comXMName]      NVarChar(100) NOT NULL,
    [comXMShortName] NVarChar(50) NOT NULL,
    [xmComAddress]   NVarChar(100) NULL,
    [longitude]      Float NULL,
    [latitude]       Float NULL,
    [xmComFlag]      TinyInt NOT NULL,
    [contactName]    NVarChar(10) NULL,
    [contactMobile]  NVarChar(50) NULL,
    [remark]         NVarChar(MAX) NULL,
    [createName]     NVarChar(10) NOT NULL,
    [createTime]     DateTime NOT NULL,
    PRIMARY KEY ([xmComId])
)
GO

CREATE TABLE [dbo].[rstb_XMPerson] (
    [xmPersonId] UniqueIdentifier NOT NULL,
    [comId]      UniqueIdentifier NOT NULL,
    [xmId]       UniqueIdentifier NOT NULL,
    [xmComId]    UniqueIdentifier NOT NULL,
    [personId]   UniqueIdentifier NOT NULL,
    [roleId]     UniqueIdentifier NOT NULL,
    [createName] NVarChar(10) NOT NULL,
    [createTime] DateTime NOT NULL,
    PRIMARY KEY ([xmPersonId])
)
GO

CREATE TABLE [dbo].[rstb_XMPersonBD] (
    [xmPersonBdId] UniqueIdentifier NOT NULL,
    [comId]        UniqueIdentifier NOT NULL,
    [xmComId]      UniqueIdentifier NOT NULL,
    [personId]     UniqueIdentifier NOT NULL,
    [xmPersonId]   UniqueIdentifier NOT NULL,
    [xmId]         UniqueIdentifier NOT NULL,
    [bdId]         UniqueIdentifier NOT NULL,
    PRIMARY KEY ([xmPersonBdId])
)
GO

CREATE TABLE [dbo].[rstb_XMProject] (
    [projectXMId]        UniqueIdentifier NOT NULL,
    [projectXMCode]      VarChar(10) NOT NULL,
    [projectXMName]      NVarChar(50) NOT NULL,
    [projectXMShortName] NVarChar(50) NOT NULL,
    [projectXMFlag]      TinyInt NOT NULL,
    [projectXMSurvey]    NVarChar(MAX) NULL,
    [projectXMRemark]    NVarChar(MAX) NULL,
    [createName]         NVarChar(20) NOT NULL,
    [createTime]         DateTime NOT NULL,
    PRIMARY KEY ([projectXMId])
)
GO

CREATE TABLE [dbo].[rstb_XMProjectDocument] (
    [XMDocId]       UniqueIdentifier NOT NULL,
    [hash]          Char(32) NOT NULL,
    [TestComId]     UniqueIdentifier NOT NULL,
    [projectXMId]   UniqueIdentifier NOT NULL,
    [XMDocTypeCode] TinyInt NOT NULL,
    [XMDocTypeName] NVarChar(20) NOT NULL,
    [XMDocName]     NVarChar(50) NOT NULL,
    [XMDocDate]     DateTime NOT NULL,
    [XMDocRemark]   NVarChar(MAX) NULL,
    [createName]    NVarChar(20) NOT NULL,
    [createTime]    DateTime NOT NULL,
    PRIMARY KEY ([XMDocId])
)
GO

CREATE TABLE [dbo].[rstb_YSData] (
    [BasicInfoId]      UniqueIdentifier NOT NULL,
    [SerialNo]         NVarChar(24) NOT NULL,
    [PlanCode]         VarChar(48) NULL,
    [TestCode]         VarChar(48) NULL,
    [PointMileageFlag] VarChar(20) NOT NULL,
    [PointMileage]     Int NOT NULL,
    [Direction]        NVarChar(20) NOT NULL,
    [TestWay]          TinyInt NOT NULL,
    [Temperature]      Int NOT NULL,
    [Humidity]         Int NOT NULL,
    [StartTime]        DateTime NOT NULL,
    [KysDesign]        Int NOT NULL,
    [KysReal]          Int NOT NULL,
    [Psr]              Real NOT NULL,
    [Pdmax]            Real NOT NULL,
    [Mr3]              Real NOT NULL,
    [Mr4]              Real NOT NULL,
    [Mr5]              Real NOT NULL,
    [Msr]              Real NOT NULL,
    [Vp]               Real NOT NULL,
    [Mpr]              Real NOT NULL,
    [Mr]               Real NOT NULL,
    [Mp]               Real NOT NULL,
    [P0]               Real NOT NULL,
    [W]                Real NOT NULL,
    [Pd]               Real NOT NULL,
    [Result]           TinyInt NOT NULL,
    [IsValid]          TinyInt NOT NULL,
    [GpsIsValid]       TinyInt NOT NULL,
    [GpsLongitude]     Float NULL,
    [GpsLatitude]      Float NULL,
    [ComCode]          NVarChar(16) NOT NULL,
    [CreateTime]       DateTime NOT NULL,
    [CreaterName]      NVarChar(16) NOT NULL,
    [MachineId]        NVarChar(16) NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[rstb_YSFlowData] (
    [BasicInfoId]   UniqueIdentifier NOT NULL,
    [flowFlag]      TinyInt NOT NULL,
    [reviewId]      UniqueIdentifier NULL,
    [reviewName]    NVarChar(16) NULL,
    [reviewStamp]   Char(32) NULL,
    [reviewTime]    DateTime NULL,
    [reviewMessage] NVarChar(100) NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[rstb_YSResultData] (
    [itemId]      BigInt IDENTITY(1,1) NOT NULL,
    [resultId]    UniqueIdentifier NOT NULL,
    [basicInfoId] UniqueIdentifier NOT NULL,
    [mileage]     VarChar(30) NOT NULL,
    [ysReal]      VarChar(10) NOT NULL,
    PRIMARY KEY ([itemId])
)
GO

-- ============================================================================================
-- Test data tables of TestDataDbDataContext (12): raw data uploaded by the test instruments.
-- They live in the same database because rsview_DyData, rsview_GyData, rsview_JyData and rsview_SbData join them.
-- ============================================================================================

CREATE TABLE [dbo].[Dc_BasicInfo] (
    [BasicInfoId]       Int IDENTITY(1,1) NOT NULL,
    [MachineId]         NVarChar(16) NOT NULL,
    [SerialNo]          NVarChar(24) NOT NULL,
    [PileNo]            NVarChar(16) NOT NULL,
    [TestTime]          DateTime NOT NULL,
    [PileLength]        Real NULL,
    [PileDiameter]      NVarChar(16) NULL,
    [PileVelocity]      Real NULL,
    [ConcreteStrength]  NVarChar(8) NULL,
    [GpsIsValid]        TinyInt NOT NULL,
    [GpsLongitude]      Float NOT NULL,
    [GpsLatitude]       Float NOT NULL,
    [ShangGangZheng]    NVarChar(16) NULL,
    [CreateTime]        DateTime NOT NULL,
    [CreaterName]       NVarChar(16) NOT NULL,
    [IsHighStrainTest]  TinyInt NOT NULL,
    [LengthUnderSensor] Real NULL,
    [HammerWeight]      Real NULL,
    [HammerDropHeight]  Real NULL,
    [SectionArea]       Real NULL,
    [BottomArea]        Real NULL,
    [Density]           Real NULL,
    [SectionCircum]     Real NULL,
    [Jc]                Real NULL,
    [DepthIn]           Real NULL,
    [Vs]                Real NULL,
    [ComId]             NVarChar(16) NULL,
    [BaseInfoId]        UniqueIdentifier NOT NULL,
    [IsValid]           TinyInt NOT NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[Dc_Channel] (
    [Id]              Int IDENTITY(1,1) NOT NULL,
    [BasicInfoId]     Int NOT NULL,
    [SignalType]      TinyInt NOT NULL,
    [SampleInterval]  Real NOT NULL,
    [SampleGain]      SmallInt NOT NULL,
    [SampleLength]    SmallInt NOT NULL,
    [SensorSensitive] Real NULL,
    [FilterFrequency] SmallInt NULL,
    [SampleTime]      DateTime NOT NULL,
    [ChannelData]     VarBinary(MAX) NOT NULL,
    [CreateTime]      DateTime NOT NULL,
    [CreaterName]     NVarChar(16) NOT NULL,
    [HeadIndex]       SmallInt NOT NULL,
    [LowFilter]       SmallInt NOT NULL,
    [Amp]             Real NOT NULL,
    [AmpIndex]        SmallInt NOT NULL,
    [DataVersion]     TinyInt NOT NULL,
    PRIMARY KEY ([Id])
)
GO

CREATE TABLE [dbo].[Dy_Result] (
    [BasicInfoId]      Int NOT NULL,
    [PileGrade]        TinyInt NOT NULL,
    [Integrity]        NVarChar(255) NULL,
    [ResultPileLength] Real NOT NULL,
    [ResultVelocity]   SmallInt NOT NULL,
    [PileDefect1]      Real NOT NULL,
    [PileDefect2]      Real NOT NULL,
    [PileDefect3]      Real NOT NULL,
    [ChannelId]        Int NOT NULL,
    [CreateId]         VarChar(36) NULL,
    [CreateName]       NVarChar(16) NOT NULL,
    [CreateTime]       DateTime NOT NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[Gy_Result] (
    [BasicInfoId] Int NOT NULL,
    [PileGrade]   TinyInt NOT NULL,
    [RealValue]   Real NOT NULL,
    [Result]      NVarChar(255) NULL,
    [CreateId]    VarChar(36) NULL,
    [CreateName]  NVarChar(16) NOT NULL,
    [CreateTime]  DateTime NOT NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[Jy_BasicInfo] (
    [BasicInfoId]     Int IDENTITY(1,1) NOT NULL,
    [MachineId]       NVarChar(16) NOT NULL,
    [SerialNo]        NVarChar(24) NOT NULL,
    [PileNo]          NVarChar(16) NOT NULL,
    [TestType]        NVarChar(32) NOT NULL,
    [IsGroundTest]    TinyInt NOT NULL,
    [MaxLoad]         Real NOT NULL,
    [BoardArea]       Real NOT NULL,
    [StartTime]       DateTime NOT NULL,
    [SourceParam]     Xml NOT NULL,
    [RecordCount]     SmallInt NOT NULL,
    [GpsIsValid]      TinyInt NOT NULL,
    [GpsLongitude]    Float NOT NULL,
    [GpsLatitude]     Float NOT NULL,
    [IsTesting]       TinyInt NOT NULL,
    [CurrentParam]    Xml NULL,
    [CurrentData]     Xml NULL,
    [CreateTime]      DateTime NOT NULL,
    [UpdateTime]      DateTime NOT NULL,
    [CreaterName]     NVarChar(16) NOT NULL,
    [ShangGangZheng]  NVarChar(16) NULL,
    [LastSampleTime]  DateTime NULL,
    [ComId]           NVarChar(16) NULL,
    [LastLoadDirect]  TinyInt NULL,
    [LastGrade]       TinyInt NULL,
    [LastSampleCount] SmallInt NULL,
    [LastTimeCount]   SmallInt NULL,
    [LastLoading]     Real NULL,
    [BaseInfoId]      UniqueIdentifier NOT NULL,
    [IsValid]         TinyInt NOT NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[Jy_DetailsData] (
    [Id]          Int IDENTITY(1,1) NOT NULL,
    [BasicInfoId] Int NOT NULL,
    [SampleTime]  DateTime NOT NULL,
    [LoadDirect]  TinyInt NOT NULL,
    [Grade]       TinyInt NOT NULL,
    [SampleCount] SmallInt NOT NULL,
    [TimeCount]   SmallInt NOT NULL,
    [Loading]     Real NOT NULL,
    [RealLoading] Real NOT NULL,
    [RealPress]   Real NULL,
    [S1]          Real NULL,
    [S2]          Real NULL,
    [S3]          Real NULL,
    [S4]          Real NULL,
    [S5]          Real NULL,
    [S6]          Real NULL,
    [S7]          Real NULL,
    [S8]          Real NULL,
    [S9]          Real NULL,
    [S10]         Real NULL,
    [S11]         Real NULL,
    [S12]         Real NULL,
    [SAverage]    Real NOT NULL,
    [CreateTime]  DateTime NOT NULL,
    [CreaterName] NVarChar(16) NOT NULL,
    [U1]          Real NULL,
    [U2]          Real NULL,
    [U3]          Real NULL,
    [U4]          Real NULL,
    [U5]          Real NULL,
    [U6]          Real NULL,
    [U7]          Real NULL,
    [U8]          Real NULL,
    [U9]          Real NULL,
    [U10]         Real NULL,
    [U11]         Real NULL,
    [U12]         Real NULL,
    PRIMARY KEY ([Id])
)
GO

CREATE TABLE [dbo].[Jy_Result] (
    [BasicInfoId] Int NOT NULL,
    [PileGrade]   TinyInt NOT NULL,
    [RealValue]   Real NOT NULL,
    [Result]      NVarChar(255) NULL,
    [CreateId]    VarChar(36) NULL,
    [CreateName]  NVarChar(16) NOT NULL,
    [CreateTime]  DateTime NOT NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[Jy_ResultDetailsData] (
    [Id]          Int IDENTITY(1,1) NOT NULL,
    [BasicInfoId] Int NOT NULL,
    [SampleTime]  DateTime NOT NULL,
    [LoadDirect]  TinyInt NOT NULL,
    [Grade]       TinyInt NOT NULL,
    [SampleCount] SmallInt NOT NULL,
    [TimeCount]   SmallInt NOT NULL,
    [Loading]     Real NOT NULL,
    [RealLoading] Real NOT NULL,
    [RealPress]   Real NULL,
    [S1]          Real NULL,
    [S2]          Real NULL,
    [S3]          Real NULL,
    [S4]          Real NULL,
    [S5]          Real NULL,
    [S6]          Real NULL,
    [S7]          Real NULL,
    [S8]          Real NULL,
    [S9]          Real NULL,
    [S10]         Real NULL,
    [S11]         Real NULL,
    [S12]         Real NULL,
    [SAverage]    Real NOT NULL,
    [CreateTime]  DateTime NOT NULL,
    [CreaterName] NVarChar(16) NOT NULL,
    [U1]          Real NULL,
    [U2]          Real NULL,
    [U3]          Real NULL,
    [U4]          Real NULL,
    [U5]          Real NULL,
    [U6]          Real NULL,
    [U7]          Real NULL,
    [U8]          Real NULL,
    [U9]          Real NULL,
    [U10]         Real NULL,
    [U11]         Real NULL,
    [U12]         Real NULL,
    PRIMARY KEY ([Id])
)
GO

CREATE TABLE [dbo].[Jy_TestingLogInfo] (
    [Id]          Int IDENTITY(1,1) NOT NULL,
    [BasicInfoId] Int NOT NULL,
    [EventTime]   DateTime NOT NULL,
    [EventInfo]   NVarChar(16) NOT NULL,
    [Remark]      Xml NULL,
    [CreateTime]  DateTime NOT NULL,
    [CreaterName] NVarChar(16) NOT NULL,
    PRIMARY KEY ([Id])
)
GO

CREATE TABLE [dbo].[Sb_BasicInfo] (
    [BasicInfoId]      Int IDENTITY(1,1) NOT NULL,
    [MachineId]        NVarChar(16) NOT NULL,
    [SerialNo]         NVarChar(24) NOT NULL,
    [PileNo]           NVarChar(16) NOT NULL,
    [TestTime]         DateTime NOT NULL,
    [PileLength]       Real NOT NULL,
    [PileDiameter]     NVarChar(16) NULL,
    [ConcreteStrength] NVarChar(8) NULL,
    [TubeCount]        TinyInt NOT NULL,
    [SectionCount]     TinyInt NOT NULL,
    [Step]             SmallInt NOT NULL,
    [Angle]            SmallInt NOT NULL,
    [GpsIsValid]       TinyInt NOT NULL,
    [GpsLongitude]     Float NOT NULL,
    [GpsLatitude]      Float NOT NULL,
    [ShangGangZheng]   NVarChar(16) NULL,
    [CreateTime]       DateTime NOT NULL,
    [CreaterName]      NVarChar(16) NOT NULL,
    [ComId]            NVarChar(16) NULL,
    [BaseInfoId]       UniqueIdentifier NOT NULL,
    [IsValid]          TinyInt NOT NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[Sb_Result] (
    [BasicInfoId] Int NOT NULL,
    [PileGrade]   TinyInt NOT NULL,
    [Result]      NVarChar(255) NULL,
    [CreateId]    VarChar(36) NULL,
    [CreateName]  NVarChar(16) NOT NULL,
    [CreateTime]  DateTime NOT NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[Sb_Section] (
    [Id]             Int IDENTITY(1,1) NOT NULL,
    [BasicInfoId]    Int NOT NULL,
    [SectionName]    NVarChar(16) NOT NULL,
    [TestMode]       TinyInt NOT NULL,
    [TubeDistance]   SmallInt NOT NULL,
    [Step]           SmallInt NOT NULL,
    [XcHeight]       Int NOT NULL,
    [ZeroTime]       Real NOT NULL,
    [SampleInterval] Real NOT NULL,
    [SampleLength]   SmallInt NOT NULL,
    [NodesCount]     SmallInt NOT NULL,
    [DataVersion]    TinyInt NOT NULL,
    [SectionData]    VarBinary(MAX) NOT NULL,
    [CreateTime]     DateTime NOT NULL,
    [CreaterName]    NVarChar(16) NOT NULL,
    PRIMARY KEY ([Id])
)
GO

-- ============================================================================================
-- Mapped in src/Models but not exposed by any DataContext (3)
-- ============================================================================================

CREATE TABLE [dbo].[K3_BasicInfo] (
    [BasicInfoId]      UniqueIdentifier NOT NULL,
    [MachineId]        NVarChar(16) NOT NULL,
    [SerialNo]         NVarChar(24) NOT NULL,
    [PlanCode]         VarChar(48) NULL,
    [TestType]         TinyInt NOT NULL,
    [TestWay]          TinyInt NOT NULL,
    [PointMileageFlag] VarChar(20) NOT NULL,
    [PointMileage]     Int NOT NULL,
    [Direction]        NVarChar(20) NOT NULL,
    [Temperature]      Int NOT NULL,
    [Humidity]         Int NOT NULL,
    [TotalLayers]      TinyInt NOT NULL,
    [Layers]           TinyInt NOT NULL,
    [Position]         NVarChar(20) NOT NULL,
    [TestHeight]       Real NOT NULL,
    [FillingThickness] Real NOT NULL,
    [FillingStyle]     NVarChar(50) NOT NULL,
    [FillingDiameter]  Real NOT NULL,
    [KdjDesign]        Int NOT NULL,
    [KdjReal]          Int NOT NULL,
    [RecordCount]      SmallInt NOT NULL,
    [StartTime]        DateTime NOT NULL,
    [IsTesting]        TinyInt NOT NULL,
    [GpsIsValid]       TinyInt NOT NULL,
    [GpsLongitude]     Float NOT NULL,
    [GpsLatitude]      Float NOT NULL,
    [Result]           TinyInt NOT NULL,
    [CreatTime]        DateTime NOT NULL,
    [ComCode]          NVarChar(16) NOT NULL,
    [CreaterName]      NVarChar(16) NOT NULL,
    [ShangGangZheng]   NVarChar(16) NULL,
    [IsValid]          TinyInt NOT NULL,
    [LastRecordId]     Int NOT NULL,
    [UpdateTime]       DateTime NOT NULL,
    PRIMARY KEY ([BasicInfoId])
)
GO

CREATE TABLE [dbo].[K3_DetailsData] (
    [Id]          BigInt IDENTITY(1,1) NOT NULL,
    [BasicInfoId] UniqueIdentifier NOT NULL,
    [RecordId]    Int NOT NULL,
    [SampleTime]  DateTime NOT NULL,
    [Grade]       TinyInt NOT NULL,
    [SampleCount] SmallInt NOT NULL,
    [Press]       Real NOT NULL,
    [RealPres]    Real NOT NULL,
    [OilPress]    Real NOT NULL,
    [S1]          Real NOT NULL,
    [S2]          Real NOT NULL,
    [SAverage]    Real NOT NULL,
    [CreatTime]   DateTime NOT NULL,
    [CreaterName] NVarChar(16) NOT NULL,
    PRIMARY KEY ([Id])
)
GO

CREATE TABLE [dbo].[m_PileStatus] (
    [Id]            Int NOT NULL,
    [RecordCount]   Int NOT NULL,
    [IsValid]       TinyInt NOT NULL,
    [MaxS]          Real NULL,
    [RealMaxLoad]   Real NULL,
    [IsUnLoad]      TinyInt NULL,
    [IsUnLoadZero]  TinyInt NULL,
    [IsNegativeS]   TinyInt NULL,
    [IsFiveS]       TinyInt NULL,
    [IsForceData]   TinyInt NULL,
    [IsForceGrade]  TinyInt NULL,
    [IsModifyData]  TinyInt NULL,
    [IsModifyParam] TinyInt NULL,
    [LastLoadTime]  DateTime NULL,
    [UnLoadTime]    DateTime NULL,
    [LastTime]      DateTime NULL,
    [IsOutTime]     TinyInt NULL,
    [IsSync]        TinyInt NULL,
    [ImageCount]    Int NOT NULL,
    [GpsIsValid]    TinyInt NOT NULL,
    [UpdateTime]    DateTime NULL,
    [SyncFlag]      TinyInt NOT NULL,
    PRIMARY KEY ([Id])
)
GO

-- ============================================================================================
-- Scene photos taken with the test data (1): no mapped table holds them; rsview_KSPhotos reads this one. Like the
-- instrument tables, nothing in the program writes it: the uploading app does (a row per photo, the photo's bytes in
-- rstb_sysUpFiles under the same hash). pileId = the record's BasicInfoId.
-- ============================================================================================

CREATE TABLE [dbo].[rsdata_ScenePhotos] (
    [fileId]        UniqueIdentifier NOT NULL,
    [fileClass]     TinyInt NOT NULL,
    [fileClassName] NVarChar(20) NOT NULL,
    [hash]          Char(32) NOT NULL,
    [serialNo]      NVarChar(24) NOT NULL,
    [pileId]        UniqueIdentifier NOT NULL,
    [pileNo]        NVarChar(50) NOT NULL,
    [gpsIsValid]    TinyInt NOT NULL,
    [longitude]     Float NULL,
    [latitude]      Float NULL,
    [comCode]       NVarChar(16) NOT NULL,
    [createName]    NVarChar(16) NOT NULL,
    [createTime]    DateTime NOT NULL,
    PRIMARY KEY ([fileId])
)
GO

-- ============================================================================================
-- First rows
-- ============================================================================================

-- Role groups and their default roles. RoleGroupController makes every group together with a default role whose
-- roleId equals the group id (the group master; PortalController sets isMaster from roleId = roleGroupId).
-- "SA" is the system administrators' group (RoleController/PersonController hide it). The other codes are the
-- company types: CompanyController gives a new company's contact the default role of the group whose
-- RoleGroupCode = comTypeCode, and PersonController/XMPersonController offer roles by RoleGroupCode = comType.
INSERT INTO [dbo].[rstb_sysRoleGroup] ([RoleGroupId], [RoleGroupCode], [RoleGroupName], [RoleGroupOrder]) VALUES ('d6df9044-a138-5ac8-b05a-0677b2c62df5', 'SA', N'系统管理', 1);
INSERT INTO [dbo].[rstb_sysRoleGroup] ([RoleGroupId], [RoleGroupCode], [RoleGroupName], [RoleGroupOrder]) VALUES ('bdcfc6db-94c7-5094-a57d-2e28a81440ba', 'JS', N'建设单位', 2);
INSERT INTO [dbo].[rstb_sysRoleGroup] ([RoleGroupId], [RoleGroupCode], [RoleGroupName], [RoleGroupOrder]) VALUES ('92db3c96-6581-56ab-a894-a8845f2a6fe0', 'SJ', N'设计单位', 3);
INSERT INTO [dbo].[rstb_sysRoleGroup] ([RoleGroupId], [RoleGroupCode], [RoleGroupName], [RoleGroupOrder]) VALUES ('a80b6c15-3fb8-5b93-a4e0-4622e3b7699c', 'SG', N'施工单位', 4);
INSERT INTO [dbo].[rstb_sysRoleGroup] ([RoleGroupId], [RoleGroupCode], [RoleGroupName], [RoleGroupOrder]) VALUES ('e0f80da0-b864-573f-92b3-6925932c71a4', 'JL', N'监理单位', 5);
INSERT INTO [dbo].[rstb_sysRoleGroup] ([RoleGroupId], [RoleGroupCode], [RoleGroupName], [RoleGroupOrder]) VALUES ('ce4557a4-089f-5d31-9940-7cf130b50eb5', 'JC', N'检测单位', 6);
INSERT INTO [dbo].[rstb_sysRoleGroup] ([RoleGroupId], [RoleGroupCode], [RoleGroupName], [RoleGroupOrder]) VALUES ('1c6ede04-5ba1-5a54-9aa7-bc48b4396022', 'JD', N'监督单位', 7);
INSERT INTO [dbo].[rstb_sysRoleGroup] ([RoleGroupId], [RoleGroupCode], [RoleGroupName], [RoleGroupOrder]) VALUES ('8e5a9777-0e33-513f-ae30-65f8084fcf8d', 'ZX', N'咨询单位', 8);
INSERT INTO [dbo].[rstb_sysRole] ([roleId], [roleGroupId], [roleName], [roleDescription], [roleOrder], [createName], [createTime]) VALUES ('d6df9044-a138-5ac8-b05a-0677b2c62df5', 'd6df9044-a138-5ac8-b05a-0677b2c62df5', N'系统管理员', N'系统管理的默认角色，分组管理员', 1, N'系统', '2024-01-01T00:00:00');
INSERT INTO [dbo].[rstb_sysRole] ([roleId], [roleGroupId], [roleName], [roleDescription], [roleOrder], [createName], [createTime]) VALUES ('bdcfc6db-94c7-5094-a57d-2e28a81440ba', 'bdcfc6db-94c7-5094-a57d-2e28a81440ba', N'建设单位主管', N'建设单位的默认角色，分组管理员', 1, N'系统', '2024-01-01T00:00:00');
INSERT INTO [dbo].[rstb_sysRole] ([roleId], [roleGroupId], [roleName], [roleDescription], [roleOrder], [createName], [createTime]) VALUES ('92db3c96-6581-56ab-a894-a8845f2a6fe0', '92db3c96-6581-56ab-a894-a8845f2a6fe0', N'设计单位主管', N'设计单位的默认角色，分组管理员', 1, N'系统', '2024-01-01T00:00:00');
INSERT INTO [dbo].[rstb_sysRole] ([roleId], [roleGroupId], [roleName], [roleDescription], [roleOrder], [createName], [createTime]) VALUES ('a80b6c15-3fb8-5b93-a4e0-4622e3b7699c', 'a80b6c15-3fb8-5b93-a4e0-4622e3b7699c', N'施工单位主管', N'施工单位的默认角色，分组管理员', 1, N'系统', '2024-01-01T00:00:00');
INSERT INTO [dbo].[rstb_sysRole] ([roleId], [roleGroupId], [roleName], [roleDescription], [roleOrder], [createName], [createTime]) VALUES ('e0f80da0-b864-573f-92b3-6925932c71a4', 'e0f80da0-b864-573f-92b3-6925932c71a4', N'监理单位主管', N'监理单位的默认角色，分组管理员', 1, N'系统', '2024-01-01T00:00:00');
INSERT INTO [dbo].[rstb_sysRole] ([roleId], [roleGroupId], [roleName], [roleDescription], [roleOrder], [createName], [createTime]) VALUES ('ce4557a4-089f-5d31-9940-7cf130b50eb5', 'ce4557a4-089f-5d31-9940-7cf130b50eb5', N'检测单位主管', N'检测单位的默认角色，分组管理员', 1, N'系统', '2024-01-01T00:00:00');
INSERT INTO [dbo].[rstb_sysRole] ([roleId], [roleGroupId], [roleName], [roleDescription], [roleOrder], [createName], [createTime]) VALUES ('1c6ede04-5ba1-5a54-9aa7-bc48b4396022', '1c6ede04-5ba1-5a54-9aa7-bc48b4396022', N'监督单位主管', N'监督单位的默认角色，分组管理员', 1, N'系统', '2024-01-01T00:00:00');
INSERT INTO [dbo].[rstb_sysRole] ([roleId], [roleGroupId], [roleName], [roleDescription], [roleOrder], [createName], [createTime]) VALUES ('8e5a9777-0e33-513f-ae30-65f8084fcf8d', '8e5a9777-0e33-513f-ae30-65f8084fcf8d', N'咨询单位主管', N'咨询单位的默认角色，分组管理员', 1, N'系统', '2024-01-01T00:00:00');
GO

-- First administrator: sign in with accountName "admin", password "admin123".
-- accountPwd = SecurityEncryption.DESEncrypt("admin123", accountSalt), computed with src/Utility/SecurityEncryption.cs.
-- accountFlag 1 = may sign in; isLimit 1 = unrestricted (PortalController: isLimit == 1 gives session isLimit false).
-- The person has no company (comId = Guid.Empty, no rstb_Company row): the code treats comId Guid.Empty and an empty
-- comType as the platform's own staff (Account.Info "铁总系统人员", CompanyController/PersonController list all
-- companies and roles, the Business menu lists every testing section).
INSERT INTO [dbo].[rstb_sysAccount] ([accountId], [accountFlag], [isLimit], [createName], [createTime]) VALUES ('c37ba4f4-7b35-5861-82da-456ecfcff155', 1, 1, N'系统', '2024-01-01T00:00:00');
INSERT INTO [dbo].[rstb_sysAccountLocal] ([accountId], [accountName], [accountPwd], [accountSalt], [createName], [createTime]) VALUES ('c37ba4f4-7b35-5861-82da-456ecfcff155', 'admin', 'fUNE6zj+Z2OKksNnc+ZApw==', 'Tf8kQ2mZ', N'系统', '2024-01-01T00:00:00');
INSERT INTO [dbo].[rstb_Person] ([personId], [comId], [realName], [personFlag], [acceptedFlag], [createName], [createTime]) VALUES ('c37ba4f4-7b35-5861-82da-456ecfcff155', '00000000-0000-0000-0000-000000000000', N'系统管理员', 1, 1, N'系统', '2024-01-01T00:00:00');
INSERT INTO [dbo].[rstb_sysAccountRole] ([accountId], [roleId]) VALUES ('c37ba4f4-7b35-5861-82da-456ecfcff155', 'd6df9044-a138-5ac8-b05a-0677b2c62df5');
GO

-- Authority tags: the values of TaldaFen.RsTag, named as RsTag.GetTagName names them.
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('BROWSE', N'浏览', N'浏览权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('ADD', N'新增', N'新增权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('EDIT', N'编辑', N'编辑权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('DELETE', N'删除', N'删除权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('SEARCH', N'搜索', N'搜索权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('VERIFY', N'审核', N'审核权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('MOVE', N'移动', N'移动权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('DOWNLOAD', N'下载', N'下载权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('GRANT', N'授权', N'授权权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('VIEW', N'查看', N'查看权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('LOCK', N'锁定', N'锁定权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('REVIEW', N'复核', N'复核权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('ACCEPT', N'受理', N'受理权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('PRINT', N'打印', N'打印权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('INVALID', N'作废', N'作废权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('APPROVAL', N'批准', N'批准权限');
INSERT INTO [dbo].[rstb_sysAuthority] ([authorityTag], [authorityName], [authorityDescription]) VALUES ('SUBMIT', N'提交', N'提交权限');
GO

-- Module types. Types under 00000000-0000-0000-0000-000000000000 form the main menu (Initialize/main). Types under
-- 11111111-1111-1111-1111-111111111111 form the per-project business menu (DAL/Business.cs Menu, which loads only the
-- types whose parent is that fixed id); the fixed id itself has no row, so the main menu never reaches them.
-- moduleTypePath = the ancestor ids and the own id, comma-separated, upper case (as ModuleTypeController writes it).
INSERT INTO [dbo].[rstb_sysModuleType] ([moduleTypeId], [moduleTypeParentId], [moduleTypeName], [moduleTypePath], [moduleTypeOrder]) VALUES ('69b29978-0b5a-5d75-b067-fba930ed7e82', '00000000-0000-0000-0000-000000000000', N'项目管理', '69B29978-0B5A-5D75-B067-FBA930ED7E82', 1);
INSERT INTO [dbo].[rstb_sysModuleType] ([moduleTypeId], [moduleTypeParentId], [moduleTypeName], [moduleTypePath], [moduleTypeOrder]) VALUES ('867f5337-d017-5486-9c18-473309509838', '00000000-0000-0000-0000-000000000000', N'单位管理', '867F5337-D017-5486-9C18-473309509838', 2);
INSERT INTO [dbo].[rstb_sysModuleType] ([moduleTypeId], [moduleTypeParentId], [moduleTypeName], [moduleTypePath], [moduleTypeOrder]) VALUES ('1a7023a0-df42-50b9-b4d2-c2719bb04360', '00000000-0000-0000-0000-000000000000', N'业务管理', '1A7023A0-DF42-50B9-B4D2-C2719BB04360', 3);
INSERT INTO [dbo].[rstb_sysModuleType] ([moduleTypeId], [moduleTypeParentId], [moduleTypeName], [moduleTypePath], [moduleTypeOrder]) VALUES ('16a95149-6268-56af-896f-9ea90863c8d9', '00000000-0000-0000-0000-000000000000', N'系统管理', '16A95149-6268-56AF-896F-9EA90863C8D9', 9);
INSERT INTO [dbo].[rstb_sysModuleType] ([moduleTypeId], [moduleTypeParentId], [moduleTypeName], [moduleTypePath], [moduleTypeOrder]) VALUES ('22664204-1324-53b6-8d00-b1f8cbe60680', '11111111-1111-1111-1111-111111111111', N'报检单', '11111111-1111-1111-1111-111111111111,22664204-1324-53B6-8D00-B1F8CBE60680', 1);
INSERT INTO [dbo].[rstb_sysModuleType] ([moduleTypeId], [moduleTypeParentId], [moduleTypeName], [moduleTypePath], [moduleTypeOrder]) VALUES ('8b6365a2-a4ce-577b-9dd2-6929c9f0c2cf', '11111111-1111-1111-1111-111111111111', N'检测数据', '11111111-1111-1111-1111-111111111111,8B6365A2-A4CE-577B-9DD2-6929C9F0C2CF', 2);
INSERT INTO [dbo].[rstb_sysModuleType] ([moduleTypeId], [moduleTypeParentId], [moduleTypeName], [moduleTypePath], [moduleTypeOrder]) VALUES ('0ac4e0de-60b1-5149-ad56-e5d49e717149', '11111111-1111-1111-1111-111111111111', N'检测台账', '11111111-1111-1111-1111-111111111111,0AC4E0DE-60B1-5149-AD56-E5D49E717149', 3);
INSERT INTO [dbo].[rstb_sysModuleType] ([moduleTypeId], [moduleTypeParentId], [moduleTypeName], [moduleTypePath], [moduleTypeOrder]) VALUES ('29882602-fbf7-5971-9832-31b2562c206c', '11111111-1111-1111-1111-111111111111', N'检测报告', '11111111-1111-1111-1111-111111111111,29882602-FBF7-5971-9832-31B2562C206C', 4);
GO

-- Modules: moduleCode = the moduleCode field of the controller that checks the rights (TPlanLedger is
-- typeof(TPlanLedger).Name). Business is expanded into projects and sections by the menu code. The business menu keeps
-- the modules whose code starts with one of the project's test mode codes, and <buildType>Plan, <buildType>Result,
-- <buildType>PlanLedger. moduleUrl is the front end page; the front end is not part of this repository.
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('dd1ee83e-66d5-54c9-9fb1-3e8f8c01520f', '69b29978-0b5a-5d75-b067-fba930ed7e82', 'XMProject', N'项目工程', 'XMProject.html', N'项目工程', 1, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('13ae6b0b-941a-5883-a637-a56b5630c587', '69b29978-0b5a-5d75-b067-fba930ed7e82', 'BDProject', N'标段管理', 'BDProject.html', N'标段管理', 2, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('c685b31e-c89a-5343-a850-92fbc0a931e9', '69b29978-0b5a-5d75-b067-fba930ed7e82', 'TProject', N'填料压实工点', 'TProject.html', N'填料压实工点', 3, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('8ef30077-71ae-5248-9a07-155c22df3840', '69b29978-0b5a-5d75-b067-fba930ed7e82', 'QProject', N'桥梁基桩工点', 'QProject.html', N'桥梁基桩工点', 4, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('5ab7d8c3-5ded-5cbb-a475-913af4d2d2a2', '69b29978-0b5a-5d75-b067-fba930ed7e82', 'DProject', N'地基处理桩工点', 'DProject.html', N'地基处理桩工点', 5, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('9aebc787-1a5a-5e3b-bb75-ca3de634174a', '69b29978-0b5a-5d75-b067-fba930ed7e82', 'XMDoc', N'项目文档', 'XMDoc.html', N'项目文档', 6, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('534d3717-acfa-5632-9576-1167ebac711d', '69b29978-0b5a-5d75-b067-fba930ed7e82', 'Project', N'工点参数', 'Project.html', N'工点参数', 7, 0, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('89bf7b37-20c0-55c0-9f18-7d6652ac24e9', '867f5337-d017-5486-9c18-473309509838', 'Company', N'单位管理', 'Company.html', N'单位管理', 1, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('e7a534a4-5099-5086-8222-fc1457be728b', '867f5337-d017-5486-9c18-473309509838', 'Person', N'人员管理', 'Person.html', N'人员管理', 2, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('d37b7758-1e6e-5b7b-8a2e-c61269b20892', '867f5337-d017-5486-9c18-473309509838', 'TestEquip', N'检测设备', 'TestEquip.html', N'检测设备', 3, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('dfbdef3c-b1b2-5736-b493-642dba21f7ad', '867f5337-d017-5486-9c18-473309509838', 'ComDoc', N'单位文档', 'ComDoc.html', N'单位文档', 4, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('eb287b6c-8222-564f-9c14-b85cbe4f2b77', '867f5337-d017-5486-9c18-473309509838', 'EquipDoc', N'设备文档', 'EquipDoc.html', N'设备文档', 5, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('3955978f-407a-502d-b75f-69a08f7284e8', '867f5337-d017-5486-9c18-473309509838', 'XMCompany', N'项目单位', 'XMCompany.html', N'项目单位', 6, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('371a42ca-d68b-577d-938f-0cadd04d852d', '867f5337-d017-5486-9c18-473309509838', 'XMPerson', N'项目人员', 'XMPerson.html', N'项目人员', 7, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('a538d93c-a798-5e83-8745-df8c17723e13', '1a7023a0-df42-50b9-b4d2-c2719bb04360', 'Business', N'工程业务', 'Business.html', N'工程业务', 1, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('f951187e-8c09-5e49-91dc-f8b3909f2680', '1a7023a0-df42-50b9-b4d2-c2719bb04360', 'Monitor', N'实时监控', 'Monitor.html', N'实时监控', 2, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('3185ab37-7603-5126-a340-e23c7c16b596', '16a95149-6268-56af-896f-9ea90863c8d9', 'ModuleType', N'模块分类', 'ModuleType.html', N'模块分类', 1, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('79b70aa1-db04-5f55-887d-30b631f442e8', '16a95149-6268-56af-896f-9ea90863c8d9', 'Module', N'模块管理', 'Module.html', N'模块管理', 2, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('7307252e-367d-5ed6-afa9-838b78c1406a', '16a95149-6268-56af-896f-9ea90863c8d9', 'Authority', N'权限标签', 'Authority.html', N'权限标签', 3, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('42bd6d14-87d2-5fca-8aa3-bb8dd68a7bb3', '16a95149-6268-56af-896f-9ea90863c8d9', 'RoleGroup', N'角色分组', 'RoleGroup.html', N'角色分组', 4, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('171ddcb8-93cf-5a0d-9a8d-522e85aa0237', '16a95149-6268-56af-896f-9ea90863c8d9', 'Role', N'角色管理', 'Role.html', N'角色管理', 5, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('88ccecf8-9ad1-5121-bfc2-766732f64768', '16a95149-6268-56af-896f-9ea90863c8d9', 'RoleGrant', N'角色授权', 'RoleGrant.html', N'角色授权', 6, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('0e2d3908-261a-5dc4-8a2c-7cb59c1e9a89', '16a95149-6268-56af-896f-9ea90863c8d9', 'Dict', N'数据字典', 'Dict.html', N'数据字典', 7, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('7453f900-1361-5693-86ce-974a38c8fc33', '16a95149-6268-56af-896f-9ea90863c8d9', 'AppSetting', N'系统设置', 'AppSetting.html', N'系统设置', 8, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('2fed5785-b16f-5c75-bcac-b3b9d4e2a505', '16a95149-6268-56af-896f-9ea90863c8d9', 'AppCache', N'系统缓存', 'AppCache.html', N'系统缓存', 9, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('e973cb0a-9de5-5f70-a599-85c87b692402', '16a95149-6268-56af-896f-9ea90863c8d9', 'Announcement', N'系统公告', 'Announcement.html', N'系统公告', 10, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('19599039-5f4b-5a25-9b4e-45b9d38b96c1', '16a95149-6268-56af-896f-9ea90863c8d9', 'ApiClient', N'接口客户端', 'ApiClient.html', N'接口客户端', 11, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('b964837d-c0e7-548f-879e-437035ee95ab', '16a95149-6268-56af-896f-9ea90863c8d9', 'ApiTestCom', N'检测单位接口账户', 'ApiTestCom.html', N'检测单位接口账户', 12, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('a640f7a1-36b1-55d4-b9af-64d070b88e2c', '16a95149-6268-56af-896f-9ea90863c8d9', 'AccountLog', N'登录日志', 'AccountLog.html', N'登录日志', 13, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('6676238c-7749-5c86-acbe-2f6256337723', '16a95149-6268-56af-896f-9ea90863c8d9', 'OperationLog', N'操作日志', 'OperationLog.html', N'操作日志', 14, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('4371fb7b-ec8a-539f-9eb2-91c444ba3209', '16a95149-6268-56af-896f-9ea90863c8d9', 'AppLog', N'系统日志', 'AppLog.html', N'系统日志', 15, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('83d266de-a143-5418-8549-dc2d096b16f7', '16a95149-6268-56af-896f-9ea90863c8d9', 'ResultTemplate', N'报告模板', 'ResultTemplate.html', N'报告模板', 16, 0, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('b83898d0-702c-544e-bcb2-edeff2e8b2d5', '16a95149-6268-56af-896f-9ea90863c8d9', 'Profile', N'个人资料', 'Profile.html', N'个人资料', 17, 0, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('5d2d0520-d8b8-56b3-a1d5-fc4af57485aa', '22664204-1324-53b6-8d00-b1f8cbe60680', 'TPlan', N'填料压实报检单', 'TPlan.html', N'填料压实报检单', 1, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('ad227284-99d2-5b2d-b202-745ac43d6365', '22664204-1324-53b6-8d00-b1f8cbe60680', 'QPlan', N'桥梁基桩报检单', 'QPlan.html', N'桥梁基桩报检单', 2, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('c645678e-6e06-5fea-b3db-49ab2296832f', '22664204-1324-53b6-8d00-b1f8cbe60680', 'DPlan', N'地基处理桩报检单', 'DPlan.html', N'地基处理桩报检单', 3, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('7304d0e0-2cb3-5278-9f62-d709d666a604', '8b6365a2-a4ce-577b-9dd2-6929c9f0c2cf', 'KSData', N'K30检测数据', 'KSData.html', N'K30检测数据', 1, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('fd7d614b-6e54-5d18-b703-a9f7971d137b', '8b6365a2-a4ce-577b-9dd2-6929c9f0c2cf', 'YSData', N'压实检测数据', 'YSData.html', N'压实检测数据', 2, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('c8e3f7fc-00a3-54f2-9050-3c86d5a2a7a4', '8b6365a2-a4ce-577b-9dd2-6929c9f0c2cf', 'EDData', N'Evd检测数据', 'EDData.html', N'Evd检测数据', 3, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('26f4daa2-4eea-5a0b-aa6e-cbd69589f9ba', '8b6365a2-a4ce-577b-9dd2-6929c9f0c2cf', 'DYData', N'低应变检测数据', 'DYData.html', N'低应变检测数据', 4, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('6ed451fd-f335-52c3-b0dd-7232444f8f04', '8b6365a2-a4ce-577b-9dd2-6929c9f0c2cf', 'GYData', N'高应变检测数据', 'GYData.html', N'高应变检测数据', 5, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('ea022728-7c3d-551a-9355-40809457bac3', '8b6365a2-a4ce-577b-9dd2-6929c9f0c2cf', 'SCData', N'声波透射检测数据', 'SCData.html', N'声波透射检测数据', 6, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('6ae2a5fe-6c9d-5738-9c9d-91ea8ed0e8e4', '8b6365a2-a4ce-577b-9dd2-6929c9f0c2cf', 'JZData', N'静载检测数据', 'JZData.html', N'静载检测数据', 7, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('5b01d5d3-8a92-5888-81fb-2c936ca35267', '8b6365a2-a4ce-577b-9dd2-6929c9f0c2cf', 'DZData', N'单桩静载检测数据', 'DZData.html', N'单桩静载检测数据', 8, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('c0918f53-3936-54d6-baa9-7b84714286ef', '8b6365a2-a4ce-577b-9dd2-6929c9f0c2cf', 'FHData', N'复合地基静载检测数据', 'FHData.html', N'复合地基静载检测数据', 9, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('2db760d0-a939-523a-9576-74fb28055179', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'TPlanLedger', N'填料压实报检台账', 'TPlanLedger.html', N'填料压实报检台账', 1, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('4ff2d52e-28a9-54c9-bd7f-fa1c72266801', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'QPlanLedger', N'桥梁基桩报检台账', 'QPlanLedger.html', N'桥梁基桩报检台账', 2, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('e89e2961-8953-5ac8-ad35-1005f5c59d82', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'DPlanLedger', N'地基处理桩报检台账', 'DPlanLedger.html', N'地基处理桩报检台账', 3, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('a671d8af-10a4-5366-9fec-aa4c5a50003e', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'KSLedger', N'K30检测台账', 'KSLedger.html', N'K30检测台账', 4, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('7577cb80-d0f6-5b7a-8253-352486022c4a', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'YSLedger', N'压实检测台账', 'YSLedger.html', N'压实检测台账', 5, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('2d4b60ec-0afc-5747-ad4f-c6e75147e284', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'EDLedger', N'Evd检测台账', 'EDLedger.html', N'Evd检测台账', 6, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('e19c14dc-0c0b-530e-9cb0-62ae3ae65e60', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'DYLedger', N'低应变检测台账', 'DYLedger.html', N'低应变检测台账', 7, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('35060273-e633-5226-90fa-cae10f139908', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'GYLedger', N'高应变检测台账', 'GYLedger.html', N'高应变检测台账', 8, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('953cf435-bc7e-5445-b79a-e98c9fe4d07e', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'SCLedger', N'声波透射检测台账', 'SCLedger.html', N'声波透射检测台账', 9, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('522d698d-ff99-5e07-93dc-ddcb6c382923', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'JZLedger', N'静载检测台账', 'JZLedger.html', N'静载检测台账', 10, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('5d8a1d33-3a44-5b65-921f-fec5ec81e226', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'DZLedger', N'单桩静载检测台账', 'DZLedger.html', N'单桩静载检测台账', 11, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('8b59af9f-78d9-57b0-bb28-096d9e9383d8', '0ac4e0de-60b1-5149-ad56-e5d49e717149', 'FHLedger', N'复合地基静载检测台账', 'FHLedger.html', N'复合地基静载检测台账', 12, 1, 1);
INSERT INTO [dbo].[rstb_sysModule] ([moduleId], [moduleTypeId], [moduleCode], [moduleName], [moduleUrl], [moduleDescription], [moduleOrder], [isMenu], [isEnable]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', '29882602-fbf7-5971-9832-31b2562c206c', 'TResult', N'填料压实检测报告', 'TResult.html', N'填料压实检测报告', 1, 1, 1);
GO

-- Authority tags of each module: the tags its controller checks (AccountHandle.ValidationModuleHandle and the
-- "action" lists from AccountHandle.ModuleHandle).
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('dd1ee83e-66d5-54c9-9fb1-3e8f8c01520f', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('dd1ee83e-66d5-54c9-9fb1-3e8f8c01520f', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('dd1ee83e-66d5-54c9-9fb1-3e8f8c01520f', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('dd1ee83e-66d5-54c9-9fb1-3e8f8c01520f', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('dd1ee83e-66d5-54c9-9fb1-3e8f8c01520f', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('13ae6b0b-941a-5883-a637-a56b5630c587', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('13ae6b0b-941a-5883-a637-a56b5630c587', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('13ae6b0b-941a-5883-a637-a56b5630c587', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('13ae6b0b-941a-5883-a637-a56b5630c587', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('13ae6b0b-941a-5883-a637-a56b5630c587', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c685b31e-c89a-5343-a850-92fbc0a931e9', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c685b31e-c89a-5343-a850-92fbc0a931e9', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c685b31e-c89a-5343-a850-92fbc0a931e9', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c685b31e-c89a-5343-a850-92fbc0a931e9', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c685b31e-c89a-5343-a850-92fbc0a931e9', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('8ef30077-71ae-5248-9a07-155c22df3840', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('8ef30077-71ae-5248-9a07-155c22df3840', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('8ef30077-71ae-5248-9a07-155c22df3840', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('8ef30077-71ae-5248-9a07-155c22df3840', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('8ef30077-71ae-5248-9a07-155c22df3840', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5ab7d8c3-5ded-5cbb-a475-913af4d2d2a2', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5ab7d8c3-5ded-5cbb-a475-913af4d2d2a2', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5ab7d8c3-5ded-5cbb-a475-913af4d2d2a2', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5ab7d8c3-5ded-5cbb-a475-913af4d2d2a2', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5ab7d8c3-5ded-5cbb-a475-913af4d2d2a2', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('9aebc787-1a5a-5e3b-bb75-ca3de634174a', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('9aebc787-1a5a-5e3b-bb75-ca3de634174a', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('9aebc787-1a5a-5e3b-bb75-ca3de634174a', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('9aebc787-1a5a-5e3b-bb75-ca3de634174a', 'DOWNLOAD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('534d3717-acfa-5632-9576-1167ebac711d', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('89bf7b37-20c0-55c0-9f18-7d6652ac24e9', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('89bf7b37-20c0-55c0-9f18-7d6652ac24e9', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('89bf7b37-20c0-55c0-9f18-7d6652ac24e9', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('89bf7b37-20c0-55c0-9f18-7d6652ac24e9', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('89bf7b37-20c0-55c0-9f18-7d6652ac24e9', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('89bf7b37-20c0-55c0-9f18-7d6652ac24e9', 'LOCK');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e7a534a4-5099-5086-8222-fc1457be728b', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e7a534a4-5099-5086-8222-fc1457be728b', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e7a534a4-5099-5086-8222-fc1457be728b', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e7a534a4-5099-5086-8222-fc1457be728b', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e7a534a4-5099-5086-8222-fc1457be728b', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e7a534a4-5099-5086-8222-fc1457be728b', 'LOCK');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e7a534a4-5099-5086-8222-fc1457be728b', 'VERIFY');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('d37b7758-1e6e-5b7b-8a2e-c61269b20892', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('d37b7758-1e6e-5b7b-8a2e-c61269b20892', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('d37b7758-1e6e-5b7b-8a2e-c61269b20892', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('d37b7758-1e6e-5b7b-8a2e-c61269b20892', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('d37b7758-1e6e-5b7b-8a2e-c61269b20892', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('d37b7758-1e6e-5b7b-8a2e-c61269b20892', 'LOCK');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('d37b7758-1e6e-5b7b-8a2e-c61269b20892', 'VERIFY');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('dfbdef3c-b1b2-5736-b493-642dba21f7ad', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('dfbdef3c-b1b2-5736-b493-642dba21f7ad', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('dfbdef3c-b1b2-5736-b493-642dba21f7ad', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('dfbdef3c-b1b2-5736-b493-642dba21f7ad', 'DOWNLOAD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('eb287b6c-8222-564f-9c14-b85cbe4f2b77', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('eb287b6c-8222-564f-9c14-b85cbe4f2b77', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('eb287b6c-8222-564f-9c14-b85cbe4f2b77', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('eb287b6c-8222-564f-9c14-b85cbe4f2b77', 'DOWNLOAD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('3955978f-407a-502d-b75f-69a08f7284e8', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('3955978f-407a-502d-b75f-69a08f7284e8', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('3955978f-407a-502d-b75f-69a08f7284e8', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('3955978f-407a-502d-b75f-69a08f7284e8', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('3955978f-407a-502d-b75f-69a08f7284e8', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('371a42ca-d68b-577d-938f-0cadd04d852d', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('371a42ca-d68b-577d-938f-0cadd04d852d', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('371a42ca-d68b-577d-938f-0cadd04d852d', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('371a42ca-d68b-577d-938f-0cadd04d852d', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('371a42ca-d68b-577d-938f-0cadd04d852d', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('a538d93c-a798-5e83-8745-df8c17723e13', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('f951187e-8c09-5e49-91dc-f8b3909f2680', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('3185ab37-7603-5126-a340-e23c7c16b596', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('3185ab37-7603-5126-a340-e23c7c16b596', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('3185ab37-7603-5126-a340-e23c7c16b596', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('3185ab37-7603-5126-a340-e23c7c16b596', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('3185ab37-7603-5126-a340-e23c7c16b596', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('79b70aa1-db04-5f55-887d-30b631f442e8', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('79b70aa1-db04-5f55-887d-30b631f442e8', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('79b70aa1-db04-5f55-887d-30b631f442e8', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('79b70aa1-db04-5f55-887d-30b631f442e8', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('79b70aa1-db04-5f55-887d-30b631f442e8', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7307252e-367d-5ed6-afa9-838b78c1406a', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('42bd6d14-87d2-5fca-8aa3-bb8dd68a7bb3', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('42bd6d14-87d2-5fca-8aa3-bb8dd68a7bb3', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('42bd6d14-87d2-5fca-8aa3-bb8dd68a7bb3', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('42bd6d14-87d2-5fca-8aa3-bb8dd68a7bb3', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('42bd6d14-87d2-5fca-8aa3-bb8dd68a7bb3', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('171ddcb8-93cf-5a0d-9a8d-522e85aa0237', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('171ddcb8-93cf-5a0d-9a8d-522e85aa0237', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('171ddcb8-93cf-5a0d-9a8d-522e85aa0237', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('171ddcb8-93cf-5a0d-9a8d-522e85aa0237', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('171ddcb8-93cf-5a0d-9a8d-522e85aa0237', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('88ccecf8-9ad1-5121-bfc2-766732f64768', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('88ccecf8-9ad1-5121-bfc2-766732f64768', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('88ccecf8-9ad1-5121-bfc2-766732f64768', 'GRANT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('0e2d3908-261a-5dc4-8a2c-7cb59c1e9a89', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7453f900-1361-5693-86ce-974a38c8fc33', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7453f900-1361-5693-86ce-974a38c8fc33', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('2fed5785-b16f-5c75-bcac-b3b9d4e2a505', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e973cb0a-9de5-5f70-a599-85c87b692402', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e973cb0a-9de5-5f70-a599-85c87b692402', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e973cb0a-9de5-5f70-a599-85c87b692402', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e973cb0a-9de5-5f70-a599-85c87b692402', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('19599039-5f4b-5a25-9b4e-45b9d38b96c1', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('19599039-5f4b-5a25-9b4e-45b9d38b96c1', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('19599039-5f4b-5a25-9b4e-45b9d38b96c1', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('19599039-5f4b-5a25-9b4e-45b9d38b96c1', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('19599039-5f4b-5a25-9b4e-45b9d38b96c1', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('19599039-5f4b-5a25-9b4e-45b9d38b96c1', 'LOCK');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('b964837d-c0e7-548f-879e-437035ee95ab', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('b964837d-c0e7-548f-879e-437035ee95ab', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('b964837d-c0e7-548f-879e-437035ee95ab', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('b964837d-c0e7-548f-879e-437035ee95ab', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('b964837d-c0e7-548f-879e-437035ee95ab', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('b964837d-c0e7-548f-879e-437035ee95ab', 'LOCK');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('a640f7a1-36b1-55d4-b9af-64d070b88e2c', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('6676238c-7749-5c86-acbe-2f6256337723', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('4371fb7b-ec8a-539f-9eb2-91c444ba3209', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('83d266de-a143-5418-8549-dc2d096b16f7', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('b83898d0-702c-544e-bcb2-edeff2e8b2d5', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5d2d0520-d8b8-56b3-a1d5-fc4af57485aa', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5d2d0520-d8b8-56b3-a1d5-fc4af57485aa', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5d2d0520-d8b8-56b3-a1d5-fc4af57485aa', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5d2d0520-d8b8-56b3-a1d5-fc4af57485aa', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5d2d0520-d8b8-56b3-a1d5-fc4af57485aa', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5d2d0520-d8b8-56b3-a1d5-fc4af57485aa', 'VERIFY');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5d2d0520-d8b8-56b3-a1d5-fc4af57485aa', 'ACCEPT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5d2d0520-d8b8-56b3-a1d5-fc4af57485aa', 'PRINT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ad227284-99d2-5b2d-b202-745ac43d6365', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ad227284-99d2-5b2d-b202-745ac43d6365', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ad227284-99d2-5b2d-b202-745ac43d6365', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ad227284-99d2-5b2d-b202-745ac43d6365', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ad227284-99d2-5b2d-b202-745ac43d6365', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ad227284-99d2-5b2d-b202-745ac43d6365', 'VERIFY');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ad227284-99d2-5b2d-b202-745ac43d6365', 'ACCEPT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ad227284-99d2-5b2d-b202-745ac43d6365', 'PRINT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c645678e-6e06-5fea-b3db-49ab2296832f', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c645678e-6e06-5fea-b3db-49ab2296832f', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c645678e-6e06-5fea-b3db-49ab2296832f', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c645678e-6e06-5fea-b3db-49ab2296832f', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c645678e-6e06-5fea-b3db-49ab2296832f', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c645678e-6e06-5fea-b3db-49ab2296832f', 'VERIFY');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c645678e-6e06-5fea-b3db-49ab2296832f', 'ACCEPT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c645678e-6e06-5fea-b3db-49ab2296832f', 'PRINT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7304d0e0-2cb3-5278-9f62-d709d666a604', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7304d0e0-2cb3-5278-9f62-d709d666a604', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7304d0e0-2cb3-5278-9f62-d709d666a604', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7304d0e0-2cb3-5278-9f62-d709d666a604', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7304d0e0-2cb3-5278-9f62-d709d666a604', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7304d0e0-2cb3-5278-9f62-d709d666a604', 'REVIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7304d0e0-2cb3-5278-9f62-d709d666a604', 'PRINT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('fd7d614b-6e54-5d18-b703-a9f7971d137b', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('fd7d614b-6e54-5d18-b703-a9f7971d137b', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('fd7d614b-6e54-5d18-b703-a9f7971d137b', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('fd7d614b-6e54-5d18-b703-a9f7971d137b', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('fd7d614b-6e54-5d18-b703-a9f7971d137b', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('fd7d614b-6e54-5d18-b703-a9f7971d137b', 'REVIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('fd7d614b-6e54-5d18-b703-a9f7971d137b', 'PRINT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c8e3f7fc-00a3-54f2-9050-3c86d5a2a7a4', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c8e3f7fc-00a3-54f2-9050-3c86d5a2a7a4', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c8e3f7fc-00a3-54f2-9050-3c86d5a2a7a4', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c8e3f7fc-00a3-54f2-9050-3c86d5a2a7a4', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c8e3f7fc-00a3-54f2-9050-3c86d5a2a7a4', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c8e3f7fc-00a3-54f2-9050-3c86d5a2a7a4', 'REVIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c8e3f7fc-00a3-54f2-9050-3c86d5a2a7a4', 'PRINT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('26f4daa2-4eea-5a0b-aa6e-cbd69589f9ba', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('26f4daa2-4eea-5a0b-aa6e-cbd69589f9ba', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('26f4daa2-4eea-5a0b-aa6e-cbd69589f9ba', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('26f4daa2-4eea-5a0b-aa6e-cbd69589f9ba', 'REVIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('26f4daa2-4eea-5a0b-aa6e-cbd69589f9ba', 'DOWNLOAD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('6ed451fd-f335-52c3-b0dd-7232444f8f04', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('6ed451fd-f335-52c3-b0dd-7232444f8f04', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('6ed451fd-f335-52c3-b0dd-7232444f8f04', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('6ed451fd-f335-52c3-b0dd-7232444f8f04', 'REVIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('6ed451fd-f335-52c3-b0dd-7232444f8f04', 'DOWNLOAD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ea022728-7c3d-551a-9355-40809457bac3', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ea022728-7c3d-551a-9355-40809457bac3', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ea022728-7c3d-551a-9355-40809457bac3', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('ea022728-7c3d-551a-9355-40809457bac3', 'REVIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('6ae2a5fe-6c9d-5738-9c9d-91ea8ed0e8e4', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('6ae2a5fe-6c9d-5738-9c9d-91ea8ed0e8e4', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('6ae2a5fe-6c9d-5738-9c9d-91ea8ed0e8e4', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('6ae2a5fe-6c9d-5738-9c9d-91ea8ed0e8e4', 'REVIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5b01d5d3-8a92-5888-81fb-2c936ca35267', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5b01d5d3-8a92-5888-81fb-2c936ca35267', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5b01d5d3-8a92-5888-81fb-2c936ca35267', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5b01d5d3-8a92-5888-81fb-2c936ca35267', 'REVIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c0918f53-3936-54d6-baa9-7b84714286ef', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c0918f53-3936-54d6-baa9-7b84714286ef', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c0918f53-3936-54d6-baa9-7b84714286ef', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('c0918f53-3936-54d6-baa9-7b84714286ef', 'REVIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('2db760d0-a939-523a-9576-74fb28055179', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('4ff2d52e-28a9-54c9-bd7f-fa1c72266801', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e89e2961-8953-5ac8-ad35-1005f5c59d82', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('a671d8af-10a4-5366-9fec-aa4c5a50003e', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('7577cb80-d0f6-5b7a-8253-352486022c4a', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('2d4b60ec-0afc-5747-ad4f-c6e75147e284', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('e19c14dc-0c0b-530e-9cb0-62ae3ae65e60', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('35060273-e633-5226-90fa-cae10f139908', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('953cf435-bc7e-5445-b79a-e98c9fe4d07e', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('522d698d-ff99-5e07-93dc-ddcb6c382923', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5d8a1d33-3a44-5b65-921f-fec5ec81e226', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('8b59af9f-78d9-57b0-bb28-096d9e9383d8', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', 'BROWSE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', 'VIEW');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', 'ADD');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', 'EDIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', 'DELETE');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', 'SUBMIT');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', 'VERIFY');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', 'APPROVAL');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', 'INVALID');
INSERT INTO [dbo].[rstb_sysModuleAuthority] ([moduleId], [authorityTag]) VALUES ('5f0c9863-7162-536d-8d6d-54f1c48e7d89', 'PRINT');
GO

-- Dictionary types: the ids listed by TaldaFen.AppDictType (src/RsTag.cs). CacheHelper.LoadAppDict caches each type as
-- APPDICT::<ID> (dictCode -> dictName); for a type whose id contains "DocType" it also reads the type <id>FileExt, which
-- must have a row for every code of the document type (dictName = the allowed file extensions).
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('BuildType', N'工程类型', 1);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('ComType', N'单位类型', 2);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('TestMode', N'检测方法', 3);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('TestQuota', N'检测项目', 4);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('JZTestType', N'静载检测类别', 5);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('TestWay', N'检测方式', 6);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('TestStandard', N'检测依据', 7);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('TestScope', N'检测范围', 8);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('IsValid', N'是否有效', 9);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('KSResult', N'检测结果', 10);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('KSTestType', N'K30检测方法', 11);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('K30Bearing', N'承载板直径', 12);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('K30Direction', N'测点方位', 13);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('K30Position', N'施工部位', 14);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('K30Way', N'数据上传方式', 15);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('SDPosition', N'隧道部位', 16);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('PileType', N'桩型', 17);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('PileXS', N'布桩形式', 18);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('ProjectBYW', N'备用位', 19);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('PersonType', N'人员类型', 20);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('EquipType', N'设备类型', 21);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('PackageType', N'设备套装类型', 22);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('SmsType', N'消息类型', 23);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('ComDocType', N'单位文档类型', 24);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('ComDocTypeFileExt', N'单位文档类型文件格式', 25);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('EquipDocType', N'设备文档类型', 26);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('EquipDocTypeFileExt', N'设备文档类型文件格式', 27);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('PersonDocType', N'人员文档类型', 28);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('PersonDocTypeFileExt', N'人员文档类型文件格式', 29);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('ProjectDocType', N'工点文档类型', 30);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('ProjectDocTypeFileExt', N'工点文档类型文件格式', 31);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('XMDocType', N'项目文档类型', 32);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('XMDocTypeFileExt', N'项目文档类型文件格式', 33);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('LedgerDocType', N'台账文档类型', 34);
INSERT INTO [dbo].[rstb_sysDictType] ([dictTypeId], [dictTypeName], [dictTypeOrder]) VALUES ('LedgerDocTypeFileExt', N'台账文档类型文件格式', 35);
GO

-- Dictionary entries. Codes are the values the code compares or stores: BuildType T/Q/D (rstb_Project.buildTypeCode),
-- ComType = ComTypeTag, TestMode = TestModeCodeTag (JZ must be named "静载": QTestPlan swaps that entry for the
-- JZTestType entries, whose codes start with JZ and must not repeat a TestMode code), TestQuota K30/K/Evd/Ev2/Dr/n as
-- TResult switches on them, TinyInt columns read through a dictionary by their number (IsValid, KSResult = TestResultTag,
-- KSTestType 3/4/6 as KSDataController accepts, TestWay 0/1), document types by their Byte code.
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('BuildType', 'T', N'填料压实', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('BuildType', 'Q', N'桥梁基桩', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('BuildType', 'D', N'地基处理桩', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComType', 'JS', N'建设单位', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComType', 'SJ', N'设计单位', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComType', 'SG', N'施工单位', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComType', 'JL', N'监理单位', 4);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComType', 'JC', N'检测单位', 5);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComType', 'JD', N'监督单位', 6);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComType', 'ZX', N'咨询单位', 7);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'KS', N'K30平板载荷试验', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'YS', N'压实质量检测', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'ED', N'动态平板载荷试验(Evd)', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'EV', N'静态平板载荷试验(Ev2)', 4);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'XM', N'相对密度试验', 5);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'KX', N'孔隙率试验', 6);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'DY', N'低应变法', 7);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'GY', N'高应变法', 8);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'SC', N'声波透射法', 9);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'JZ', N'静载', 10);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'DZ', N'单桩静载试验', 11);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'FH', N'复合地基静载试验', 12);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestMode', 'ZX', N'钻芯法', 13);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestQuota', 'K30', N'地基系数K30', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestQuota', 'K', N'压实系数K', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestQuota', 'Evd', N'动态变形模量Evd', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestQuota', 'Ev2', N'变形模量Ev2', 4);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestQuota', 'Dr', N'相对密度Dr', 5);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestQuota', 'n', N'孔隙率n', 6);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestQuota', 'WZX', N'桩身完整性', 7);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestQuota', 'CZL', N'单桩承载力', 8);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestQuota', 'FHCZL', N'复合地基承载力', 9);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestQuota', 'ZXQD', N'桩身混凝土强度', 10);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('JZTestType', 'JZKY', N'单桩竖向抗压静载', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('JZTestType', 'JZKB', N'单桩竖向抗拔静载', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('JZTestType', 'JZSP', N'单桩水平静载', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestWay', '0', N'自检', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestWay', '1', N'委托检测', 2);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestStandard', '1', N'TB 10102-2010 铁路工程土工试验规程', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestStandard', '2', N'TB 10218-2019 铁路工程基桩检测技术规程', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestStandard', '3', N'TB 10414-2018 铁路路基工程施工质量验收标准', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestStandard', '4', N'JGJ 106-2014 建筑基桩检测技术规范', 4);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestStandard', '5', N'JGJ 79-2012 建筑地基处理技术规范', 5);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestScope', '1', N'全数检测', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('TestScope', '2', N'抽样检测', 2);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('IsValid', '0', N'无效', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('IsValid', '1', N'有效', 2);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('KSResult', '0', N'未判定', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('KSResult', '1', N'合格', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('KSResult', '2', N'不合格', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('KSTestType', '3', N'Φ300mm承载板', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('KSTestType', '4', N'Φ400mm承载板', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('KSTestType', '6', N'Φ600mm承载板', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Bearing', '300', N'Φ300mm', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Bearing', '400', N'Φ400mm', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Bearing', '600', N'Φ600mm', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Direction', '1', N'左侧', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Direction', '2', N'线路中心', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Direction', '3', N'右侧', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Position', '1', N'基床表层', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Position', '2', N'基床底层', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Position', '3', N'路堤本体', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Position', '4', N'过渡段', 4);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Way', '1', N'实时上传', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('K30Way', '2', N'人工录入', 2);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('SDPosition', '1', N'拱顶', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('SDPosition', '2', N'拱腰', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('SDPosition', '3', N'边墙', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('SDPosition', '4', N'仰拱', 4);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PileType', '1', N'钻孔灌注桩', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PileType', '2', N'挖孔灌注桩', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PileType', '3', N'预应力管桩', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PileType', '4', N'CFG桩', 4);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PileType', '5', N'水泥土搅拌桩', 5);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PileType', '6', N'旋喷桩', 6);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PileXS', '1', N'正方形', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PileXS', '2', N'等边三角形', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PileXS', '3', N'梅花形', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ProjectBYW', '0', N'整幅', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ProjectBYW', '1', N'左幅', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ProjectBYW', '2', N'右幅', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonType', '1', N'法人', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonType', '2', N'技术负责人', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonType', '3', N'试验员', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonType', '4', N'质检员', 4);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonType', '5', N'监理工程师', 5);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipType', '1', N'K30平板载荷测试仪', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipType', '2', N'动态变形模量测试仪', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipType', '3', N'基桩动测仪', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipType', '4', N'超声波检测仪', 4);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipType', '5', N'静载荷测试仪', 5);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PackageType', '1', N'路基检测套装', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PackageType', '2', N'基桩检测套装', 2);
-- Which equipment types make up each package type (TestEquipController.Initialize sends these pairs as equipPackageType).
INSERT INTO [dbo].[rstb_sysEquipTypePackageType] ([packageTypeId], [packageTypeName], [equipTypeId], [equipTypeName]) VALUES (1, N'路基检测套装', 1, N'K30平板载荷测试仪');
INSERT INTO [dbo].[rstb_sysEquipTypePackageType] ([packageTypeId], [packageTypeName], [equipTypeId], [equipTypeName]) VALUES (1, N'路基检测套装', 2, N'动态变形模量测试仪');
INSERT INTO [dbo].[rstb_sysEquipTypePackageType] ([packageTypeId], [packageTypeName], [equipTypeId], [equipTypeName]) VALUES (2, N'基桩检测套装', 3, N'基桩动测仪');
INSERT INTO [dbo].[rstb_sysEquipTypePackageType] ([packageTypeId], [packageTypeName], [equipTypeId], [equipTypeName]) VALUES (2, N'基桩检测套装', 4, N'超声波检测仪');
INSERT INTO [dbo].[rstb_sysEquipTypePackageType] ([packageTypeId], [packageTypeName], [equipTypeId], [equipTypeName]) VALUES (2, N'基桩检测套装', 5, N'静载荷测试仪');

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('SmsType', '1', N'系统通知', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('SmsType', '2', N'报检提醒', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('SmsType', '3', N'审核提醒', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComDocType', '1', N'营业执照', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComDocType', '2', N'资质证书', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComDocType', '3', N'计量认证证书', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComDocTypeFileExt', '1', 'pdf,jpg,png', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComDocTypeFileExt', '2', 'pdf,jpg,png', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ComDocTypeFileExt', '3', 'pdf,jpg,png', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipDocType', '1', N'检定校准证书', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipDocType', '2', N'使用说明书', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipDocType', '3', N'设备照片', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipDocTypeFileExt', '1', 'pdf,jpg,png', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipDocTypeFileExt', '2', 'pdf,doc,docx', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('EquipDocTypeFileExt', '3', 'jpg,png', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonDocType', '1', N'身份证', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonDocType', '2', N'学历证书', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonDocType', '3', N'职称证书', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonDocType', '4', N'上岗证书', 4);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonDocTypeFileExt', '1', 'jpg,png,pdf', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonDocTypeFileExt', '2', 'jpg,png,pdf', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonDocTypeFileExt', '3', 'jpg,png,pdf', 3);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('PersonDocTypeFileExt', '4', 'jpg,png,pdf', 4);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ProjectDocType', '1', N'设计图纸', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ProjectDocType', '2', N'地质勘察报告', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ProjectDocType', '3', N'施工方案', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ProjectDocTypeFileExt', '1', 'pdf,dwg,jpg', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ProjectDocTypeFileExt', '2', 'pdf,doc,docx', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('ProjectDocTypeFileExt', '3', 'pdf,doc,docx', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('XMDocType', '1', N'合同文件', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('XMDocType', '2', N'备案文件', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('XMDocType', '3', N'会议纪要', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('XMDocTypeFileExt', '1', 'pdf,doc,docx', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('XMDocTypeFileExt', '2', 'pdf,doc,docx', 2);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('XMDocTypeFileExt', '3', 'pdf,doc,docx', 3);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('LedgerDocType', '1', N'检测台账', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('LedgerDocType', '2', N'报告台账', 2);

INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('LedgerDocTypeFileExt', '1', 'xls,xlsx', 1);
INSERT INTO [dbo].[rstb_sysDict] ([dictTypeId], [dictCode], [dictName], [dictOrder]) VALUES ('LedgerDocTypeFileExt', '2', 'xls,xlsx', 2);

GO

-- Which test items (TestQuota) and test modes (TestMode) each build type offers. XMProjectController offers these
-- combinations when a project is set up; QTestPlan/DTestPlan name the plans' test modes from the rows of their build
-- type, so a test mode appears at most once per build type.
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('T', N'填料压实', 'K30', N'地基系数K30', 'KS', N'K30平板载荷试验');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('T', N'填料压实', 'K', N'压实系数K', 'YS', N'压实质量检测');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('T', N'填料压实', 'Evd', N'动态变形模量Evd', 'ED', N'动态平板载荷试验(Evd)');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('T', N'填料压实', 'Ev2', N'变形模量Ev2', 'EV', N'静态平板载荷试验(Ev2)');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('T', N'填料压实', 'Dr', N'相对密度Dr', 'XM', N'相对密度试验');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('T', N'填料压实', 'n', N'孔隙率n', 'KX', N'孔隙率试验');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('Q', N'桥梁基桩', 'WZX', N'桩身完整性', 'DY', N'低应变法');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('Q', N'桥梁基桩', 'WZX', N'桩身完整性', 'SC', N'声波透射法');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('Q', N'桥梁基桩', 'CZL', N'单桩承载力', 'GY', N'高应变法');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('Q', N'桥梁基桩', 'CZL', N'单桩承载力', 'JZ', N'静载');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('Q', N'桥梁基桩', 'ZXQD', N'桩身混凝土强度', 'ZX', N'钻芯法');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('D', N'地基处理桩', 'WZX', N'桩身完整性', 'DY', N'低应变法');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('D', N'地基处理桩', 'CZL', N'单桩承载力', 'DZ', N'单桩静载试验');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('D', N'地基处理桩', 'FHCZL', N'复合地基承载力', 'FH', N'复合地基静载试验');
INSERT INTO [dbo].[rstb_sysBuildTestQuotaMode] ([BuildTypeCode], [BuildTypeName], [TestQuotaCode], [TestQuotaName], [TestModeCode], [TestModeName]) VALUES ('D', N'地基处理桩', 'ZXQD', N'桩身混凝土强度', 'ZX', N'钻芯法');
GO

-- System settings read by CacheHelper.LoadAppSetting (configType "system"). Flags are on only for the value "1".
-- PushSecret is stored DES-encrypted with SecurityEncryption.DESEncrypt(value) (default key); the push values are dummies.
INSERT INTO [dbo].[rstb_sysAppSetting] ([configId], [configType], [configKey], [configValue], [configDescription], [configOrder]) VALUES ('f58b1055-4390-5c02-aed4-1b28919a0401', 'system', 'SiteName', N'TaldaFen检测管理平台', N'站点名称', 1);
INSERT INTO [dbo].[rstb_sysAppSetting] ([configId], [configType], [configKey], [configValue], [configDescription], [configOrder]) VALUES ('6cfe66bd-8374-5ebd-b5f2-5c92aad8c575', 'system', 'EquipAutoVerify', '0', N'仪器设备自动审核（1=是）', 2);
INSERT INTO [dbo].[rstb_sysAppSetting] ([configId], [configType], [configKey], [configValue], [configDescription], [configOrder]) VALUES ('410972e6-b0ed-5ffa-b54b-367d017404b8', 'system', 'TestPersonAutoVerify', '0', N'试验人员自动审核（1=是）', 3);
INSERT INTO [dbo].[rstb_sysAppSetting] ([configId], [configType], [configKey], [configValue], [configDescription], [configOrder]) VALUES ('bc396f51-d435-5b35-a5f9-8eb5f99bc2f5', 'system', 'PlanAutoVerify', '0', N'报检单自动审核（1=是）', 4);
INSERT INTO [dbo].[rstb_sysAppSetting] ([configId], [configType], [configKey], [configValue], [configDescription], [configOrder]) VALUES ('c0442a0b-a28a-5c64-b7ab-eacf5f21054b', 'system', 'PlanAutoAccept', '0', N'报检单自动受理（1=是）', 5);
INSERT INTO [dbo].[rstb_sysAppSetting] ([configId], [configType], [configKey], [configValue], [configDescription], [configOrder]) VALUES ('71f536b9-eace-5c82-9be0-5adbb8b9b4e6', 'system', 'PushAPNs', '0', N'推送使用APNs生产环境（1=是）', 6);
INSERT INTO [dbo].[rstb_sysAppSetting] ([configId], [configType], [configKey], [configValue], [configDescription], [configOrder]) VALUES ('b6389e6d-35a9-56a2-b88c-8380685e0c0c', 'system', 'PushAppKey', 'dummy-app-key', N'推送AppKey', 7);
INSERT INTO [dbo].[rstb_sysAppSetting] ([configId], [configType], [configKey], [configValue], [configDescription], [configOrder]) VALUES ('effb371d-e26c-5368-801d-46db645ea11d', 'system', 'PushSecret', 'nFEExfEMnH0xK5j94MumIlrkulQhjgcr', N'推送MasterSecret（DES加密）', 8);
GO

-- Workflow. rstb_sysActionEvent: one row per action code (ID = the RsActionTag / TestDataActionEventCode value the
-- code passes), AuthorityTag = the RsTag right that the action needs (shown by the ActionEvent routes through
-- rsview_sysWorkflowActionEvent), name and description for display.
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('ADD', 'ADD', N'新增', N'新建记录');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('EDIT', 'EDIT', N'编辑', N'修改记录（报检单修改后重新提交）');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('DELETE', 'DELETE', N'删除', N'删除记录（下一状态-1表示当前状态允许删除）');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('SUBMIT', 'SUBMIT', N'提交', N'编制人提交报告待审核');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('VERIFYPASS', 'VERIFY', N'审核通过', N'审核通过');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('VERIFYBACK', 'VERIFY', N'审核退回', N'审核不通过，退回');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('VERIFYGRANT', 'VERIFY', N'审核转交', N'转交其他审核人，状态不变');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('ACCEPTPASS', 'ACCEPT', N'受理通过', N'检测单位受理报检单');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('ACCEPTBACK', 'ACCEPT', N'受理退回', N'检测单位不受理，退回');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('APPROVALPASS', 'APPROVAL', N'批准通过', N'批准报告');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('APPROVALBACK', 'APPROVAL', N'批准退回', N'批准不通过，退回编制人');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('APPROVALGRANT', 'APPROVAL', N'批准转交', N'转交其他批准人，状态不变');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('INVALID', 'INVALID', N'作废申请', N'编制人申请作废已批准的报告');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('INVALIDVERIFY', 'INVALID', N'作废审核', N'审核人同意作废');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('INVALIDAPPROVAL', 'INVALID', N'作废批准', N'批准人同意作废，报告作废，试验数据退回已复核');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('INVALIDREVOKE', 'INVALID', N'作废撤销', N'撤销作废申请，报告回到批准通过');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('RESULT', 'EDIT', N'录入试验结果', N'试验数据的结果或有效性改变，回到待复核');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('REVIEWPASS', 'REVIEW', N'复核通过', N'试验数据复核通过');
INSERT INTO [dbo].[rstb_sysActionEvent] ([ID], [AuthorityTag], [ActionEventName], [ActionEventDescription]) VALUES ('REVIEWBACK', 'REVIEW', N'复核退回', N'试验数据复核驳回');
GO

-- rstb_sysWorkflowConfigure: one row per allowed step. WorkflowCode = the workflow (the module code the controllers
-- pass to WorkflowHelper.GetFlowNextState: TPlan, QPlan, DPlan, TResult; "TestData" for GetTestDataNextState, which is
-- called without a workflow code), ActionEventID = the action (rstb_sysActionEvent.ID), CurrentState = the record's state
-- before the action, NextState = its state after it. DAL/WorkflowConfigure.GetNextState returns NextState of the row
-- matching (WorkflowCode, ActionEventID, CurrentState) and throws when there is none, so a missing row = "not allowed now".
-- NextState -1 on DELETE = "may be deleted in this state" (TTestPlan/QTestPlan/DTestPlan.Delete require -1).
-- Plans (rstb_TestPlan.planFlag, EnumPlanFlag): ADD 0 -> 23 已提交 (SendPush: a new or edited plan awaits the supervisor's
-- verification); EDIT from 11 草稿 / 14 审核驳回 / 16 受理驳回 / 23 -> 23 (edit = resubmit); DELETE before verification;
-- VERIFYPASS 23 -> 45 审核通过, VERIFYBACK 23 -> 11 驳回 (supervisor, VERIFY: back to the construction company's to-do,
-- ToDo.PlanList); ACCEPTPASS 45 -> 56 受理通过,
-- ACCEPTBACK 45 -> 16 受理驳回 (testing company, ACCEPT). TResult needs its plan at 56. QPlan and DPlan take the
-- same steps as TPlan (QTestPlan's list filters for limited users name 12/24/46/57/98, which no step reaches).
-- Reports (rstb_Result.resultFlag, EnumResultFlag): ADD 0 新建 -> 12 草稿; EDIT/SUBMIT/DELETE from 12, 31 审核驳回,
-- 41 批准驳回 (EDIT -> 12, SUBMIT -> 23 编制完成); VERIFYPASS 23 -> 34 审核通过, VERIFYBACK 23 -> 31, VERIFYGRANT
-- 23 -> 23 (hand over to another verifier); APPROVALPASS 34 -> 45 批准通过, APPROVALBACK 34 -> 41, APPROVALGRANT 34 -> 34;
-- voiding: INVALID 45 -> 91 编制人作废, INVALIDVERIFY 91 -> 93 审核人作废, INVALIDAPPROVAL 93 -> 99 作废存档 (TResult.CommonFlow
-- gives the test data back at 99 = EnumResultFlag.作废, and a new report for the plan is allowed only when the others are at 99),
-- INVALIDREVOKE 91/93 -> 45.
-- Test data (rstb_*FlowData.flowFlag, TestDataFlowFlag; state 0 = no flow row yet): EDIT/RESULT 0, 2, 3 -> 1 待复核;
-- REVIEWPASS 0, 1, 2 -> 3 已复核; REVIEWBACK 0, 1, 3 -> 2 复核驳回. 9 已编制报告 (set by TResult.Submit) has no step:
-- the callers treat "next state = current state" as "nothing to do", so for TestData a missing row means the state
-- stays as it is.
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'ADD', 0, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'EDIT', 11, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'EDIT', 14, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'EDIT', 16, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'EDIT', 23, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'DELETE', 11, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'DELETE', 14, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'DELETE', 16, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'DELETE', 23, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'VERIFYPASS', 23, 45);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'VERIFYBACK', 23, 11);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'ACCEPTPASS', 45, 56);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TPlan', 'ACCEPTBACK', 45, 16);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'ADD', 0, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'EDIT', 11, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'EDIT', 14, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'EDIT', 16, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'EDIT', 23, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'DELETE', 11, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'DELETE', 14, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'DELETE', 16, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'DELETE', 23, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'VERIFYPASS', 23, 45);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'VERIFYBACK', 23, 11);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'ACCEPTPASS', 45, 56);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('QPlan', 'ACCEPTBACK', 45, 16);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'ADD', 0, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'EDIT', 11, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'EDIT', 14, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'EDIT', 16, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'EDIT', 23, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'DELETE', 11, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'DELETE', 14, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'DELETE', 16, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'DELETE', 23, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'VERIFYPASS', 23, 45);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'VERIFYBACK', 23, 11);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'ACCEPTPASS', 45, 56);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('DPlan', 'ACCEPTBACK', 45, 16);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'ADD', 0, 12);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'EDIT', 12, 12);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'EDIT', 31, 12);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'EDIT', 41, 12);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'DELETE', 12, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'DELETE', 31, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'DELETE', 41, -1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'SUBMIT', 12, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'SUBMIT', 31, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'SUBMIT', 41, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'VERIFYPASS', 23, 34);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'VERIFYBACK', 23, 31);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'VERIFYGRANT', 23, 23);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'APPROVALPASS', 34, 45);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'APPROVALBACK', 34, 41);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'APPROVALGRANT', 34, 34);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'INVALID', 45, 91);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'INVALIDVERIFY', 91, 93);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'INVALIDAPPROVAL', 93, 99);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'INVALIDREVOKE', 91, 45);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TResult', 'INVALIDREVOKE', 93, 45);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'ADD', 0, 1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'EDIT', 0, 1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'EDIT', 2, 1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'EDIT', 3, 1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'RESULT', 0, 1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'RESULT', 2, 1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'RESULT', 3, 1);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'REVIEWPASS', 0, 3);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'REVIEWPASS', 1, 3);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'REVIEWPASS', 2, 3);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'REVIEWBACK', 0, 2);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'REVIEWBACK', 1, 2);
INSERT INTO [dbo].[rstb_sysWorkflowConfigure] ([WorkflowCode], [ActionEventID], [CurrentState], [NextState]) VALUES ('TestData', 'REVIEWBACK', 3, 2);
GO
-- TaldaFen views: one view for each rsview_* class of src/Models and for the view-like classes
-- rsdata_Api_TestCom and rsdata_K3_ProjectBasicInfo. Column names are the C# property names and the types
-- are the [Column] DbTypes; computed columns are CAST to that type. Appended to db/TaldaFen.sql after the tables.

CREATE VIEW [dbo].[rsview_sysAccount]
AS
SELECT
    a.[accountId],
    a.[accountFlag],
    a.[isLimit],
    l.[accountName],
    l.[accountPwd],
    l.[accountSalt],
    a.[createName],
    a.[createTime]
FROM [dbo].[rstb_sysAccount] a
INNER JOIN [dbo].[rstb_sysAccountLocal] l ON l.[accountId] = a.[accountId]
GO

-- an account is the person with the same id (accountId = personId); accounts without a person or company (administrator) keep NULL company columns
CREATE VIEW [dbo].[rsview_sysAccountPerson]
AS
SELECT
    a.[accountId],
    a.[accountFlag],
    a.[isLimit],
    a.[createName],
    a.[createTime],
    l.[accountName],
    l.[accountPwd],
    l.[accountSalt],
    pe.[realName],
    c.[comId],
    c.[comTypeCode],
    c.[comName],
    c.[comTypeName],
    c.[comCode]
FROM [dbo].[rstb_sysAccount] a
INNER JOIN [dbo].[rstb_sysAccountLocal] l ON l.[accountId] = a.[accountId]
LEFT JOIN [dbo].[rstb_Person] pe ON pe.[personId] = a.[accountId]
LEFT JOIN [dbo].[rstb_Company] c ON c.[comId] = pe.[comId]
GO

CREATE VIEW [dbo].[rsview_sysAccountRole]
AS
SELECT
    ar.[accountId],
    r.[roleName],
    r.[roleOrder],
    ar.[roleId],
    r.[roleGroupId]
FROM [dbo].[rstb_sysAccountRole] ar
INNER JOIN [dbo].[rstb_sysRole] r ON r.[roleId] = ar.[roleId]
GO

CREATE VIEW [dbo].[rsview_sysRole]
AS
SELECT
    r.[roleId],
    r.[roleGroupId],
    r.[roleName],
    r.[roleDescription],
    r.[roleOrder],
    r.[createName],
    r.[createTime],
    g.[RoleGroupCode],
    g.[RoleGroupName],
    g.[RoleGroupOrder]
FROM [dbo].[rstb_sysRole] r
INNER JOIN [dbo].[rstb_sysRoleGroup] g ON g.[RoleGroupId] = r.[roleGroupId]
GO

CREATE VIEW [dbo].[rsview_sysModuleAuthority]
AS
SELECT
    ma.[moduleId],
    m.[moduleCode],
    ma.[authorityTag]
FROM [dbo].[rstb_sysModuleAuthority] ma
INNER JOIN [dbo].[rstb_sysModule] m ON m.[moduleId] = ma.[moduleId]
GO

CREATE VIEW [dbo].[rsview_sysRoleModuleAuthority]
AS
SELECT
    ra.[moduleId],
    m.[moduleCode],
    ra.[authorityTag],
    ra.[roleId]
FROM [dbo].[rstb_sysRoleAuthority] ra
INNER JOIN [dbo].[rstb_sysModule] m ON m.[moduleId] = ra.[moduleId]
GO

-- menu modules a role holds any authority on, one row per role and module (same isMenu/isEnable filter as the unrestricted menu in InitializeController)
CREATE VIEW [dbo].[rsview_sysRoleMenu]
AS
SELECT
    m.[moduleId],
    m.[moduleTypeId],
    m.[moduleCode],
    m.[moduleName],
    m.[moduleUrl],
    ra.[roleId],
    m.[moduleOrder]
FROM [dbo].[rstb_sysModule] m
INNER JOIN (SELECT DISTINCT [roleId], [moduleId] FROM [dbo].[rstb_sysRoleAuthority]) ra ON ra.[moduleId] = m.[moduleId]
WHERE m.[isMenu] = 1 AND m.[isEnable] = 1
GO

CREATE VIEW [dbo].[rsview_sysWorkflowActionEvent]
AS
SELECT
    w.[WorkflowCode],
    w.[ActionEventID],
    w.[CurrentState],
    w.[NextState],
    e.[AuthorityTag],
    e.[ActionEventName],
    e.[ActionEventDescription]
FROM [dbo].[rstb_sysWorkflowConfigure] w
INNER JOIN [dbo].[rstb_sysActionEvent] e ON e.[ID] = w.[ActionEventID]
GO

-- every trail row shows, also when its action event is not configured
CREATE VIEW [dbo].[rsview_sysWorkflowProcessActionEvent]
AS
SELECT
    w.[ID],
    w.[WorkflowCode],
    w.[DataPrimaryKey],
    w.[ActionEventID],
    w.[FromState],
    w.[DataState],
    w.[AssignPersonId],
    w.[OperateRemark],
    w.[OperatorId],
    w.[OperatorName],
    w.[OperateTime],
    CAST(ISNULL(e.[AuthorityTag], '') AS VARCHAR(20)) AS [AuthorityTag],
    CAST(ISNULL(e.[ActionEventName], N'') AS NVARCHAR(20)) AS [ActionEventName],
    CAST(ISNULL(e.[ActionEventDescription], N'') AS NVARCHAR(100)) AS [ActionEventDescription]
FROM [dbo].[rstb_sysWorkflowProcess] w
LEFT JOIN [dbo].[rstb_sysActionEvent] e ON e.[ID] = w.[ActionEventID]
GO

-- every person, with the account that has the same id if any; a person of no known company gets empty company texts
CREATE VIEW [dbo].[rsview_PersonAccount]
AS
SELECT
    a.[accountFlag],
    l.[accountName],
    pe.[personId],
    pe.[realName],
    pe.[sex],
    pe.[photo],
    pe.[mobile],
    pe.[phone],
    pe.[qq],
    pe.[email],
    pe.[cardNo],
    pe.[birthDay],
    pe.[personType],
    pe.[eduLevel],
    pe.[eduSchool],
    pe.[eduProfessional],
    pe.[eduEndYear],
    pe.[profTitle],
    pe.[position],
    pe.[workDate],
    pe.[workNo],
    pe.[workScope],
    pe.[remark],
    pe.[personFlag],
    pe.[acceptedFlag],
    pe.[acceptedMessage],
    pe.[createName],
    pe.[createTime],
    CAST(ISNULL(c.[comTypeCode], '') AS CHAR(2)) AS [comTypeCode],
    CAST(ISNULL(c.[comTypeName], N'') AS NVARCHAR(10)) AS [comTypeName],
    pe.[comId],
    CAST(ISNULL(c.[comName], N'') AS NVARCHAR(100)) AS [comName]
FROM [dbo].[rstb_Person] pe
LEFT JOIN [dbo].[rstb_Company] c ON c.[comId] = pe.[comId]
LEFT JOIN [dbo].[rstb_sysAccount] a ON a.[accountId] = pe.[personId]
LEFT JOIN [dbo].[rstb_sysAccountLocal] l ON l.[accountId] = pe.[personId]
GO

CREATE VIEW [dbo].[rsview_PersonCompany]
AS
SELECT
    pe.[personId],
    pe.[personType],
    pe.[personFlag],
    pe.[acceptedFlag],
    pe.[acceptedMessage],
    pe.[createName],
    pe.[createTime],
    CAST(ISNULL(c.[comName], N'') AS NVARCHAR(100)) AS [comName],
    CAST(ISNULL(c.[comTypeCode], '') AS CHAR(2)) AS [comTypeCode],
    CAST(ISNULL(c.[comTypeName], N'') AS NVARCHAR(10)) AS [comTypeName],
    CAST(ISNULL(c.[comFlag], 0) AS TINYINT) AS [comFlag],
    pe.[comId],
    c.[comCode],
    c.[comShortName],
    pe.[departId],
    pe.[realName],
    pe.[sex],
    pe.[mobile],
    pe.[phone],
    pe.[qq],
    pe.[email],
    pe.[cardNo],
    pe.[birthDay],
    pe.[eduLevel],
    pe.[eduSchool],
    pe.[eduProfessional],
    pe.[eduEndYear],
    pe.[profTitle],
    pe.[position],
    pe.[workDate],
    pe.[workNo],
    pe.[workScope],
    pe.[remark]
FROM [dbo].[rstb_Person] pe
LEFT JOIN [dbo].[rstb_Company] c ON c.[comId] = pe.[comId]
GO

CREATE VIEW [dbo].[rsview_PersonStamp]
AS
SELECT
    f.[hash],
    f.[fileName],
    f.[fileExt],
    f.[fileSize],
    f.[fileData],
    f.[fileFolder],
    s.[personId],
    s.[flag],
    s.[createName],
    s.[createTime]
FROM [dbo].[rstb_PersonStamp] s
INNER JOIN [dbo].[rstb_sysUpFiles] f ON f.[hash] = s.[hash]
GO

-- the stored files themselves; KSData reads a photo by its hash
CREATE VIEW [dbo].[rsview_ScenePhotos]
AS
SELECT
    f.[hash],
    f.[fileName],
    f.[fileExt],
    CAST(f.[fileSize] AS INT) AS [fileSize],
    f.[fileData],
    f.[isDel],
    f.[createTime]
FROM [dbo].[rstb_sysUpFiles] f
GO

-- the scene photos uploaded with the test data (rsdata_ScenePhotos)
CREATE VIEW [dbo].[rsview_KSPhotos]
AS
SELECT
    p.[fileId],
    p.[fileClass],
    p.[fileClassName],
    p.[hash],
    p.[serialNo],
    p.[pileId],
    p.[pileNo],
    p.[gpsIsValid],
    p.[longitude],
    p.[latitude],
    p.[comCode],
    p.[createName],
    p.[createTime]
FROM [dbo].[rsdata_ScenePhotos] p
GO

CREATE VIEW [dbo].[rsview_ComDoc]
AS
SELECT
    d.[comDocId],
    d.[hash],
    d.[comId],
    d.[comDocTypeCode],
    d.[comDocTypeName],
    d.[comDocName],
    d.[comDocStartDate],
    d.[comDocEndDate],
    d.[comDocRemark],
    d.[createName],
    d.[createTime],
    CAST(ISNULL(c.[comName], N'') AS NVARCHAR(50)) AS [comName]
FROM [dbo].[rstb_ComDocument] d
LEFT JOIN [dbo].[rstb_Company] c ON c.[comId] = d.[comId]
GO

-- equipment is stored under the session company, which may be no company row (administrator): kept with an empty name
CREATE VIEW [dbo].[rsview_EquipmentCompany]
AS
SELECT
    e.[equipId],
    e.[comId],
    e.[equipTypeId],
    e.[equipTypeName],
    e.[equipNo],
    e.[equipSpec],
    e.[equipParam],
    e.[equipRange],
    e.[equipResolution],
    e.[equipFactName],
    e.[equipArchiveNo],
    e.[equipRemark],
    e.[equipFlag],
    e.[equipVerifyFlag],
    e.[equipVerifyStartDate],
    e.[equipVerifyEndDate],
    e.[equipVerifyNo],
    e.[equipVerifyFactName],
    CAST(CASE WHEN e.[equipVerifyFlag] = 0 THEN 0 WHEN e.[equipVerifyEndDate] > GETDATE() THEN 1 ELSE 2 END AS TINYINT) AS [isVerifyOut],
    e.[isUploaded],
    e.[isAccepted],
    e.[acceptedMessage],
    e.[createName],
    e.[createTime],
    CAST(ISNULL(c.[comName], N'') AS NVARCHAR(100)) AS [comName]
FROM [dbo].[rstb_Equipment] e
LEFT JOIN [dbo].[rstb_Company] c ON c.[comId] = e.[comId]
GO

-- one row per equipment item of a package
CREATE VIEW [dbo].[rsview_EquipPackage]
AS
SELECT
    k.[packageId],
    k.[packageTypeId],
    k.[packageNo],
    k.[packageFlag],
    e.[equipId],
    k.[comId],
    e.[equipTypeId],
    e.[equipTypeName],
    e.[equipNo],
    e.[equipSpec],
    e.[equipParam],
    e.[equipRange],
    e.[equipResolution],
    e.[equipFactName],
    e.[equipArchiveNo],
    e.[equipRemark],
    e.[equipFlag],
    e.[equipVerifyFlag],
    e.[equipVerifyStartDate],
    e.[equipVerifyEndDate],
    e.[equipVerifyNo],
    e.[equipVerifyFactName],
    CAST(CASE WHEN e.[equipVerifyFlag] = 0 THEN 0 WHEN e.[equipVerifyEndDate] > GETDATE() THEN 1 ELSE 2 END AS TINYINT) AS [isVerifyOut],
    e.[isUploaded],
    e.[isAccepted]
FROM [dbo].[rstb_EquipPackage] k
INNER JOIN [dbo].[rstb_EquipPackagePart] pp ON pp.[packageId] = k.[packageId]
INNER JOIN [dbo].[rstb_Equipment] e ON e.[equipId] = pp.[equipId]
GO

CREATE VIEW [dbo].[rsview_XMCompany]
AS
SELECT
    xc.[comId],
    c.[comName],
    c.[comShortName],
    xc.[xmComId],
    xc.[xmId],
    xc.[comTypeCode],
    xc.[comTypeName],
    xc.[comXMName],
    xc.[comXMShortName],
    xc.[createName],
    xc.[createTime],
    c.[comFlag],
    c.[comCode],
    xc.[xmComAddress],
    xc.[longitude],
    xc.[latitude],
    xc.[xmComFlag],
    xc.[contactName],
    xc.[contactMobile],
    xc.[remark]
FROM [dbo].[rstb_XMCompany] xc
INNER JOIN [dbo].[rstb_Company] c ON c.[comId] = xc.[comId]
GO

CREATE VIEW [dbo].[rsview_XMComBD]
AS
SELECT
    cb.[xmComBdId],
    cb.[comId],
    cb.[xmComId],
    cb.[bdId],
    cb.[xmId],
    b.[bdTypeCode],
    b.[bdTypeName],
    b.[bdCode]
FROM [dbo].[rstb_XMComBD] cb
INNER JOIN [dbo].[rstb_BDProject] b ON b.[bdId] = cb.[bdId]
GO

-- a section with the project company it is bound to (XMCompanyController binds a section to one company at most)
CREATE VIEW [dbo].[rsview_BDProject]
AS
SELECT
    b.[bdId],
    b.[bdTypeCode],
    b.[bdTypeName],
    b.[bdCode],
    x.[projectXMId],
    x.[projectXMCode],
    x.[projectXMName],
    b.[createName],
    b.[createTime],
    b.[gpsIsValid],
    xc.[comXMName],
    xc.[comXMShortName],
    b.[bdName],
    b.[longitude],
    b.[latitude],
    x.[projectXMShortName]
FROM [dbo].[rstb_BDProject] b
INNER JOIN [dbo].[rstb_XMProject] x ON x.[projectXMId] = b.[xmId]
LEFT JOIN [dbo].[rstb_XMComBD] cb ON cb.[bdId] = b.[bdId]
LEFT JOIN [dbo].[rstb_XMCompany] xc ON xc.[xmComId] = cb.[xmComId]
GO

CREATE VIEW [dbo].[rsview_XMDoc]
AS
SELECT
    d.[XMDocId],
    d.[hash],
    d.[TestComId],
    d.[projectXMId],
    d.[XMDocTypeCode],
    d.[XMDocTypeName],
    d.[XMDocName],
    d.[XMDocDate],
    d.[XMDocRemark],
    d.[createName],
    d.[createTime],
    x.[projectXMShortName],
    CAST(ISNULL(c.[comName], N'') AS NVARCHAR(50)) AS [comName]
FROM [dbo].[rstb_XMProjectDocument] d
INNER JOIN [dbo].[rstb_XMProject] x ON x.[projectXMId] = d.[projectXMId]
LEFT JOIN [dbo].[rstb_Company] c ON c.[comId] = d.[TestComId]
GO

CREATE VIEW [dbo].[rsview_XMPerson]
AS
SELECT
    xp.[xmPersonId],
    xp.[createTime],
    xp.[createName],
    xp.[personId],
    pe.[realName],
    pe.[sex],
    pe.[photo],
    pe.[mobile],
    xp.[xmId],
    xp.[comId],
    xc.[comTypeCode],
    xc.[comTypeName],
    xc.[comXMName],
    xc.[comXMShortName],
    xp.[xmComId],
    pe.[phone],
    pe.[personType],
    pe.[email],
    x.[projectXMCode],
    x.[projectXMName],
    x.[projectXMShortName],
    CAST(ISNULL(r.[roleName], N'') AS NVARCHAR(20)) AS [roleName],
    xp.[roleId]
FROM [dbo].[rstb_XMPerson] xp
INNER JOIN [dbo].[rstb_Person] pe ON pe.[personId] = xp.[personId]
INNER JOIN [dbo].[rstb_XMCompany] xc ON xc.[xmComId] = xp.[xmComId]
INNER JOIN [dbo].[rstb_XMProject] x ON x.[projectXMId] = xp.[xmId]
LEFT JOIN [dbo].[rstb_sysRole] r ON r.[roleId] = xp.[roleId]
GO

CREATE VIEW [dbo].[rsview_XMPersonBD]
AS
SELECT
    pb.[bdId],
    pb.[xmId],
    b.[bdCode],
    pb.[xmPersonBdId],
    pb.[comId],
    pb.[xmComId],
    pb.[personId],
    pb.[xmPersonId],
    b.[bdTypeCode],
    b.[bdTypeName]
FROM [dbo].[rstb_XMPersonBD] pb
INNER JOIN [dbo].[rstb_BDProject] b ON b.[bdId] = pb.[bdId]
GO

-- the people assigned (rstb_XMPersonBD) to the sub-project's Jcb section, with their project role
CREATE VIEW [dbo].[rsview_XMPersonJcbProject]
AS
SELECT
    pr.[projectId],
    pr.[projectCode],
    pr.[projectName],
    pr.[xmId],
    pr.[JcbId] AS [bdId],
    pr.[JcbCode] AS [bdCode],
    xp.[roleId],
    xp.[personId],
    xp.[comId],
    pe.[realName]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_XMPersonBD] pb ON pb.[bdId] = pr.[JcbId]
INNER JOIN [dbo].[rstb_XMPerson] xp ON xp.[xmPersonId] = pb.[xmPersonId]
INNER JOIN [dbo].[rstb_Person] pe ON pe.[personId] = xp.[personId]
GO

CREATE VIEW [dbo].[rsview_XMPersonJdbProject]
AS
SELECT
    pr.[projectId],
    pr.[projectCode],
    pr.[projectName],
    pr.[xmId],
    pr.[JdbId] AS [bdId],
    pr.[JdbCode] AS [bdCode],
    xp.[roleId],
    xp.[personId],
    xp.[comId],
    pe.[realName]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_XMPersonBD] pb ON pb.[bdId] = pr.[JdbId]
INNER JOIN [dbo].[rstb_XMPerson] xp ON xp.[xmPersonId] = pb.[xmPersonId]
INNER JOIN [dbo].[rstb_Person] pe ON pe.[personId] = xp.[personId]
GO

CREATE VIEW [dbo].[rsview_XMPersonJlbProject]
AS
SELECT
    pr.[projectId],
    pr.[projectCode],
    pr.[projectName],
    pr.[xmId],
    pr.[JlbId] AS [bdId],
    pr.[JlbCode] AS [bdCode],
    xp.[roleId],
    xp.[personId],
    xp.[comId],
    pe.[realName]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_XMPersonBD] pb ON pb.[bdId] = pr.[JlbId]
INNER JOIN [dbo].[rstb_XMPerson] xp ON xp.[xmPersonId] = pb.[xmPersonId]
INNER JOIN [dbo].[rstb_Person] pe ON pe.[personId] = xp.[personId]
GO

CREATE VIEW [dbo].[rsview_XMPersonJsbProject]
AS
SELECT
    pr.[projectId],
    pr.[projectCode],
    pr.[projectName],
    pr.[xmId],
    pr.[JsbId] AS [bdId],
    pr.[JsbCode] AS [bdCode],
    xp.[roleId],
    xp.[personId],
    xp.[comId],
    pe.[realName]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_XMPersonBD] pb ON pb.[bdId] = pr.[JsbId]
INNER JOIN [dbo].[rstb_XMPerson] xp ON xp.[xmPersonId] = pb.[xmPersonId]
INNER JOIN [dbo].[rstb_Person] pe ON pe.[personId] = xp.[personId]
GO

CREATE VIEW [dbo].[rsview_XMPersonSgbProject]
AS
SELECT
    pr.[projectId],
    pr.[projectCode],
    pr.[projectName],
    pr.[xmId],
    pr.[SgbId] AS [bdId],
    pr.[SgbCode] AS [bdCode],
    xp.[roleId],
    xp.[personId],
    xp.[comId],
    pe.[realName]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_XMPersonBD] pb ON pb.[bdId] = pr.[SgbId]
INNER JOIN [dbo].[rstb_XMPerson] xp ON xp.[xmPersonId] = pb.[xmPersonId]
INNER JOIN [dbo].[rstb_Person] pe ON pe.[personId] = xp.[personId]
GO

CREATE VIEW [dbo].[rsview_XMPersonSjbProject]
AS
SELECT
    pr.[projectId],
    pr.[projectCode],
    pr.[projectName],
    pr.[xmId],
    pr.[SjbId] AS [bdId],
    pr.[SjbCode] AS [bdCode],
    xp.[roleId],
    xp.[personId],
    xp.[comId],
    pe.[realName]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_XMPersonBD] pb ON pb.[bdId] = pr.[SjbId]
INNER JOIN [dbo].[rstb_XMPerson] xp ON xp.[xmPersonId] = pb.[xmPersonId]
INNER JOIN [dbo].[rstb_Person] pe ON pe.[personId] = xp.[personId]
GO

CREATE VIEW [dbo].[rsview_XMPersonZxbProject]
AS
SELECT
    pr.[projectId],
    pr.[projectCode],
    pr.[projectName],
    pr.[xmId],
    pr.[ZxbId] AS [bdId],
    pr.[ZxbCode] AS [bdCode],
    xp.[roleId],
    xp.[personId],
    xp.[comId],
    pe.[realName]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_XMPersonBD] pb ON pb.[bdId] = pr.[ZxbId]
INNER JOIN [dbo].[rstb_XMPerson] xp ON xp.[xmPersonId] = pb.[xmPersonId]
INNER JOIN [dbo].[rstb_Person] pe ON pe.[personId] = xp.[personId]
GO

-- the project companies bound to any of the sub-project's sections, one row per sub-project and company
CREATE VIEW [dbo].[rsview_XMProjectCom]
AS
SELECT DISTINCT
    pr.[projectId],
    pr.[projectName],
    pr.[xmId],
    x.[projectXMName],
    xc.[comXMName],
    xc.[xmComId],
    xc.[comId],
    pr.[projectCode],
    pr.[buildTypeCode],
    xc.[comTypeCode]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_XMProject] x ON x.[projectXMId] = pr.[xmId]
INNER JOIN [dbo].[rstb_XMComBD] cb ON cb.[bdId] IN (pr.[JsbId], pr.[JlbId], pr.[SjbId], pr.[SgbId], pr.[JcbId], pr.[JdbId], pr.[ZxbId])
INNER JOIN [dbo].[rstb_XMCompany] xc ON xc.[xmComId] = cb.[xmComId]
GO

CREATE VIEW [dbo].[rsview_TProject]
AS
SELECT
    pr.[projectId],
    pr.[xmId],
    pr.[projectCode],
    pr.[projectName],
    pr.[projectAddress],
    pr.[bywCode],
    pr.[bywName],
    pr.[buildTypeCode],
    pr.[buildTypeName],
    pr.[projectLCFlag],
    pr.[projectLC],
    pr.[projectLength],
    pr.[projectDrawNo],
    pr.[projectRemark],
    pr.[longitude],
    pr.[latitude],
    pr.[createName],
    pr.[createTime],
    pr.[projectEndLC],
    pr.[JsbId],
    pr.[JsbCode],
    pr.[JlbId],
    pr.[JlbCode],
    pr.[SjbId],
    pr.[SjbCode],
    pr.[SgbId],
    pr.[SgbCode],
    pr.[JcbId],
    pr.[JcbCode],
    pr.[JdbId],
    pr.[JdbCode],
    pr.[ZxbId],
    pr.[ZxbCode],
    tp.[ys],
    tp.[ks],
    tp.[ed],
    tp.[kx],
    tp.[xm],
    tp.[ev],
    x.[projectXMName],
    x.[projectXMShortName]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_TProject] tp ON tp.[projectId] = pr.[projectId]
INNER JOIN [dbo].[rstb_XMProject] x ON x.[projectXMId] = pr.[xmId]
GO

CREATE VIEW [dbo].[rsview_QProject]
AS
SELECT
    pr.[projectId],
    pr.[xmId],
    pr.[projectCode],
    pr.[projectName],
    pr.[projectAddress],
    pr.[bywCode],
    pr.[bywName],
    pr.[buildTypeCode],
    pr.[buildTypeName],
    pr.[projectLCFlag],
    pr.[projectLC],
    pr.[projectLength],
    pr.[projectDrawNo],
    pr.[projectRemark],
    pr.[longitude],
    pr.[latitude],
    pr.[createName],
    pr.[createTime],
    pr.[projectEndLC],
    pr.[JsbId],
    pr.[JsbCode],
    pr.[JlbId],
    pr.[JlbCode],
    pr.[SjbId],
    pr.[SjbCode],
    pr.[SgbId],
    pr.[SgbCode],
    pr.[JcbId],
    pr.[JcbCode],
    pr.[JdbId],
    pr.[JdbCode],
    pr.[ZxbId],
    pr.[ZxbCode],
    qp.[total],
    qp.[dy],
    qp.[sc],
    qp.[gy],
    qp.[jz],
    qp.[zx],
    qp.[zxExt],
    x.[projectXMName],
    x.[projectXMShortName]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_QProject] qp ON qp.[projectId] = pr.[projectId]
INNER JOIN [dbo].[rstb_XMProject] x ON x.[projectXMId] = pr.[xmId]
GO

CREATE VIEW [dbo].[rsview_DProject]
AS
SELECT
    pr.[projectId],
    pr.[xmId],
    pr.[projectCode],
    pr.[projectName],
    pr.[projectAddress],
    pr.[bywCode],
    pr.[bywName],
    pr.[buildTypeCode],
    pr.[buildTypeName],
    pr.[projectLCFlag],
    pr.[projectLC],
    pr.[projectLength],
    pr.[projectDrawNo],
    pr.[projectRemark],
    pr.[longitude],
    pr.[latitude],
    pr.[createName],
    pr.[createTime],
    pr.[projectEndLC],
    pr.[JsbId],
    pr.[JsbCode],
    pr.[JlbId],
    pr.[JlbCode],
    pr.[SjbId],
    pr.[SjbCode],
    pr.[SgbId],
    pr.[SgbCode],
    pr.[JcbId],
    pr.[JcbCode],
    pr.[JdbId],
    pr.[JdbCode],
    pr.[ZxbId],
    pr.[ZxbCode],
    dp.[total],
    dp.[pileType],
    dp.[bzxs],
    dp.[pileDiameter],
    dp.[pileLength],
    dp.[pileSpacing],
    dp.[dy],
    dp.[dz],
    dp.[fh],
    dp.[zx],
    dp.[zxExt],
    x.[projectXMName],
    x.[projectXMShortName]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_DProject] dp ON dp.[projectId] = pr.[projectId]
INNER JOIN [dbo].[rstb_XMProject] x ON x.[projectXMId] = pr.[xmId]
GO

CREATE VIEW [dbo].[rsview_TTestPlan]
AS
SELECT
    p.[planId],
    p.[planCode],
    p.[xmId],
    p.[projectId],
    p.[mileageFlag],
    tt.[totalLayer],
    p.[startMileage],
    p.[endMileage],
    p.[planNum],
    tt.[constructionDate],
    p.[planFlag],
    p.[planRemark],
    p.[createName],
    p.[createTime],
    tt.[position],
    tt.[layer],
    tt.[testHeight],
    tt.[fillingStyle],
    tt.[fillingDiameter],
    tt.[fillingThickness],
    tt.[particleDensity],
    tt.[dryDensity],
    tt.[waterContent],
    tt.[sMaxDryDensity],
    tt.[sMinDryDensity],
    tt.[compactionMode],
    tt.[compactionNum],
    tt.[compactionDescription],
    p.[sgComId],
    p.[jlComId],
    p.[jcComId],
    p.[verifyName],
    p.[verifyTime],
    p.[acceptName],
    p.[acceptTime],
    p.[serialNo],
    p.[testWay],
    p.[testStandard],
    p.[testId],
    p.[testName],
    p.[testId2],
    p.[testName2],
    p.[testStamp],
    p.[testStamp2],
    p.[testTarget],
    p.[createId],
    p.[verifyId],
    p.[acceptId]
FROM [dbo].[rstb_TestPlan] p
INNER JOIN [dbo].[rstb_TTestPlan] tt ON tt.[planId] = p.[planId]
GO

-- plans counted per sub-project, plan state and plan companies (ToDo filters planFlag and the section ids)
CREATE VIEW [dbo].[rsview_TestPlanToDoList]
AS
SELECT
    x.[projectXMName] AS [xmName],
    x.[projectXMShortName] AS [xmShortName],
    pr.[projectName],
    p.[xmId],
    p.[projectId],
    p.[sgComId],
    p.[jlComId],
    p.[jcComId],
    CAST(p.[planFlag] AS INT) AS [planFlag],
    CAST(COUNT(*) AS INT) AS [total],
    pr.[JlbId],
    pr.[SgbId],
    pr.[JcbId],
    pr.[JlbCode],
    pr.[SgbCode],
    pr.[JcbCode],
    pr.[buildTypeCode]
FROM [dbo].[rstb_TestPlan] p
INNER JOIN [dbo].[rstb_Project] pr ON pr.[projectId] = p.[projectId]
INNER JOIN [dbo].[rstb_XMProject] x ON x.[projectXMId] = p.[xmId]
GROUP BY x.[projectXMName], x.[projectXMShortName], pr.[projectName], p.[xmId], p.[projectId], p.[sgComId], p.[jlComId],
    p.[jcComId], p.[planFlag], pr.[JlbId], pr.[SgbId], pr.[JcbId], pr.[JlbCode], pr.[SgbCode], pr.[JcbCode], pr.[buildTypeCode]
GO

-- low strain records of the plan with the same serial number (Q/D plan serials end with the test mode); result and review rows are optional
CREATE VIEW [dbo].[rsview_DyData]
AS
SELECT
    d.[BasicInfoId],
    d.[MachineId],
    d.[SerialNo],
    d.[PileNo],
    d.[TestTime],
    d.[PileLength],
    d.[PileDiameter],
    d.[PileVelocity],
    d.[ConcreteStrength],
    d.[GpsIsValid],
    d.[GpsLongitude],
    d.[GpsLatitude],
    d.[ShangGangZheng],
    d.[CreateTime],
    d.[CreaterName],
    d.[ComId],
    d.[BaseInfoId],
    CAST(ISNULL(f.[flowFlag], 0) AS TINYINT) AS [flowFlag],
    f.[reviewId],
    f.[reviewName],
    f.[reviewStamp],
    f.[reviewTime],
    f.[reviewMessage],
    p.[xmId],
    p.[projectId],
    p.[planId],
    p.[planCode],
    p.[mileageFlag],
    p.[startMileage],
    p.[buildTypeCode],
    p.[planFlag],
    p.[sgComId],
    p.[jlComId],
    p.[jcComId],
    d.[IsValid],
    CAST(ISNULL(r.[PileGrade], 0) AS TINYINT) AS [PileGrade],
    r.[Integrity],
    r.[ResultPileLength],
    r.[ResultVelocity],
    r.[ChannelId],
    r.[CreateId] AS [AnalysisId],
    r.[CreateName] AS [AnalysisName],
    r.[CreateTime] AS [AnalysisTime],
    p.[testWay],
    p.[testStandard],
    p.[testId],
    p.[testName],
    p.[testId2],
    p.[testName2],
    p.[testStamp],
    p.[testStamp2],
    p.[testTarget],
    r.[PileDefect1],
    r.[PileDefect2],
    r.[PileDefect3]
FROM [dbo].[Dc_BasicInfo] d
INNER JOIN [dbo].[rstb_TestPlan] p ON p.[serialNo] = d.[SerialNo]
LEFT JOIN [dbo].[Dy_Result] r ON r.[BasicInfoId] = d.[BasicInfoId]
LEFT JOIN [dbo].[rstb_DcFlowData] f ON f.[BaseInfoId] = d.[BaseInfoId]
WHERE d.[IsHighStrainTest] = 0
GO

-- high strain records (IsHighStrainTest = 1), joined like rsview_DyData
CREATE VIEW [dbo].[rsview_GyData]
AS
SELECT
    d.[BasicInfoId],
    d.[MachineId],
    d.[SerialNo],
    d.[PileNo],
    d.[TestTime],
    d.[PileLength],
    d.[PileDiameter],
    d.[PileVelocity],
    d.[ConcreteStrength],
    d.[GpsIsValid],
    d.[GpsLongitude],
    d.[GpsLatitude],
    d.[ShangGangZheng],
    d.[CreateTime],
    d.[CreaterName],
    d.[ComId],
    d.[BaseInfoId],
    CAST(ISNULL(f.[flowFlag], 0) AS TINYINT) AS [flowFlag],
    f.[reviewId],
    f.[reviewName],
    f.[reviewStamp],
    f.[reviewTime],
    f.[reviewMessage],
    p.[xmId],
    p.[projectId],
    p.[planId],
    p.[planCode],
    p.[mileageFlag],
    p.[startMileage],
    p.[buildTypeCode],
    p.[planFlag],
    p.[sgComId],
    p.[jlComId],
    p.[jcComId],
    d.[IsValid],
    CAST(ISNULL(r.[PileGrade], 0) AS TINYINT) AS [PileGrade],
    r.[CreateId] AS [AnalysisId],
    r.[CreateName] AS [AnalysisName],
    r.[CreateTime] AS [AnalysisTime],
    p.[testWay],
    p.[testStandard],
    p.[testId],
    p.[testName],
    p.[testId2],
    p.[testName2],
    p.[testStamp],
    p.[testStamp2],
    p.[testTarget],
    r.[RealValue],
    r.[Result]
FROM [dbo].[Dc_BasicInfo] d
INNER JOIN [dbo].[rstb_TestPlan] p ON p.[serialNo] = d.[SerialNo]
LEFT JOIN [dbo].[Gy_Result] r ON r.[BasicInfoId] = d.[BasicInfoId]
LEFT JOIN [dbo].[rstb_DcFlowData] f ON f.[BaseInfoId] = d.[BaseInfoId]
WHERE d.[IsHighStrainTest] = 1
GO

-- static load records (JZ, DZ, FH by serial suffix) of the plan whose serial number is the record's
CREATE VIEW [dbo].[rsview_JyData]
AS
SELECT
    d.[BasicInfoId],
    d.[MachineId],
    d.[SerialNo],
    d.[PileNo],
    d.[IsValid],
    CAST(ISNULL(r.[PileGrade], 0) AS TINYINT) AS [PileGrade],
    r.[Result],
    r.[CreateId] AS [AnalysisId],
    r.[CreateName] AS [AnalysisName],
    r.[CreateTime] AS [AnalysisTime],
    d.[TestType],
    d.[IsGroundTest],
    d.[MaxLoad],
    d.[BoardArea],
    d.[StartTime],
    d.[SourceParam],
    d.[RecordCount],
    d.[GpsIsValid],
    d.[GpsLongitude],
    d.[GpsLatitude],
    d.[IsTesting],
    d.[CurrentParam],
    d.[CurrentData],
    d.[CreateTime],
    d.[UpdateTime],
    d.[CreaterName],
    d.[ShangGangZheng],
    d.[LastSampleTime],
    d.[ComId],
    d.[BaseInfoId],
    CAST(ISNULL(f.[flowFlag], 0) AS TINYINT) AS [flowFlag],
    f.[reviewId],
    f.[reviewName],
    f.[reviewStamp],
    f.[reviewTime],
    f.[reviewMessage],
    p.[planId],
    p.[planCode],
    p.[xmId],
    p.[projectId],
    p.[mileageFlag],
    p.[startMileage],
    p.[buildTypeCode],
    p.[planFlag],
    p.[sgComId],
    p.[jlComId],
    p.[jcComId],
    p.[testWay],
    p.[testStandard],
    p.[testId],
    p.[testName],
    p.[testId2],
    p.[testName2],
    p.[testStamp],
    p.[testStamp2],
    p.[testTarget],
    r.[RealValue]
FROM [dbo].[Jy_BasicInfo] d
INNER JOIN [dbo].[rstb_TestPlan] p ON p.[serialNo] = d.[SerialNo]
LEFT JOIN [dbo].[Jy_Result] r ON r.[BasicInfoId] = d.[BasicInfoId]
LEFT JOIN [dbo].[rstb_JyFlowData] f ON f.[BaseInfoId] = d.[BaseInfoId]
GO

-- sonic (SC) records, joined like rsview_JyData
CREATE VIEW [dbo].[rsview_SbData]
AS
SELECT
    d.[BasicInfoId],
    d.[MachineId],
    d.[SerialNo],
    d.[PileNo],
    d.[IsValid],
    CAST(ISNULL(r.[PileGrade], 0) AS TINYINT) AS [PileGrade],
    r.[Result],
    r.[CreateId] AS [AnalysisId],
    r.[CreateName] AS [AnalysisName],
    r.[CreateTime] AS [AnalysisTime],
    d.[GpsIsValid],
    d.[GpsLongitude],
    d.[GpsLatitude],
    d.[CreateTime],
    d.[CreaterName],
    d.[ShangGangZheng],
    d.[ComId],
    d.[BaseInfoId],
    CAST(ISNULL(f.[flowFlag], 0) AS TINYINT) AS [flowFlag],
    f.[reviewId],
    f.[reviewName],
    f.[reviewStamp],
    f.[reviewTime],
    f.[reviewMessage],
    p.[planId],
    p.[planCode],
    p.[xmId],
    p.[projectId],
    p.[mileageFlag],
    p.[startMileage],
    p.[buildTypeCode],
    p.[planFlag],
    p.[sgComId],
    p.[jlComId],
    p.[jcComId],
    d.[TestTime],
    d.[PileLength],
    d.[PileDiameter],
    d.[ConcreteStrength],
    d.[TubeCount],
    d.[SectionCount],
    d.[Step],
    d.[Angle],
    p.[testWay],
    p.[testStandard],
    p.[testId],
    p.[testName],
    p.[testId2],
    p.[testName2],
    p.[testStamp],
    p.[testStamp2],
    p.[testTarget]
FROM [dbo].[Sb_BasicInfo] d
INNER JOIN [dbo].[rstb_TestPlan] p ON p.[serialNo] = d.[SerialNo]
LEFT JOIN [dbo].[Sb_Result] r ON r.[BasicInfoId] = d.[BasicInfoId]
LEFT JOIN [dbo].[rstb_SbFlowData] f ON f.[BaseInfoId] = d.[BaseInfoId]
GO

-- K30 records: serial number = plan serial + 'KS'; design and testNumber from the plan's KS quota (one row per record even with several KS quotas)
CREATE VIEW [dbo].[rsview_KSData]
AS
SELECT
    d.[BasicInfoId],
    d.[MachineId],
    d.[SerialNo],
    d.[TestType],
    d.[PointMileageFlag],
    d.[PointMileage],
    d.[Direction],
    d.[Temperature],
    d.[Humidity],
    d.[TotalLayers],
    d.[Layers],
    d.[Position],
    d.[TestHeight],
    d.[FillingThickness],
    d.[FillingStyle],
    d.[FillingDiameter],
    d.[KdjDesign],
    d.[KdjReal],
    d.[RecordCount],
    d.[StartTime],
    d.[IsTesting],
    d.[GpsIsValid],
    d.[GpsLongitude],
    d.[GpsLatitude],
    d.[Result],
    d.[CreatTime],
    d.[ComCode],
    d.[CreaterName],
    d.[ShangGangZheng],
    d.[IsValid],
    d.[LastRecordId],
    d.[UpdateTime],
    CAST(ISNULL(f.[flowFlag], 0) AS TINYINT) AS [flowFlag],
    f.[reviewId],
    f.[reviewName],
    f.[reviewStamp],
    f.[reviewTime],
    f.[reviewMessage],
    p.[planId],
    p.[planCode],
    p.[xmId],
    p.[projectId],
    p.[mileageFlag],
    p.[startMileage],
    p.[endMileage],
    p.[buildTypeCode],
    p.[planFlag],
    p.[sgComId],
    p.[jlComId],
    p.[jcComId],
    p.[testWay],
    p.[testStandard],
    p.[testId],
    p.[testName],
    p.[testId2],
    p.[testName2],
    p.[testStamp],
    p.[testStamp2],
    p.[testTarget],
    CAST(ISNULL(q.[design], '') AS VARCHAR(50)) AS [design],
    CAST(ISNULL(q.[testNumber], 0) AS INT) AS [testNumber]
FROM [dbo].[rsdata_K3_BasicInfo] d
INNER JOIN [dbo].[rstb_TestPlan] p ON p.[serialNo] + 'KS' = d.[SerialNo]
LEFT JOIN [dbo].[rstb_KSFlowData] f ON f.[basicInfoId] = d.[BasicInfoId]
LEFT JOIN (SELECT [planId], MAX([design]) AS [design], MAX([testNumber]) AS [testNumber]
    FROM [dbo].[rstb_TestPlanTestQuota] WHERE [TestModeCode] = 'KS' GROUP BY [planId]) q ON q.[planId] = p.[planId]
GO

-- compaction records: serial number = plan serial + 'YS', quota as in rsview_KSData
CREATE VIEW [dbo].[rsview_YSData]
AS
SELECT
    d.[BasicInfoId],
    d.[SerialNo],
    d.[TestCode],
    d.[PointMileageFlag],
    d.[PointMileage],
    d.[Direction],
    d.[Temperature],
    d.[Humidity],
    d.[StartTime],
    d.[Result],
    d.[IsValid],
    d.[GpsIsValid],
    d.[GpsLongitude],
    d.[GpsLatitude],
    d.[ComCode],
    d.[CreateTime],
    d.[CreaterName],
    d.[MachineId],
    CAST(ISNULL(f.[flowFlag], 0) AS TINYINT) AS [flowFlag],
    f.[reviewId],
    f.[reviewName],
    f.[reviewStamp],
    f.[reviewTime],
    f.[reviewMessage],
    CAST(ISNULL(q.[design], '') AS VARCHAR(50)) AS [design],
    CAST(ISNULL(q.[testNumber], 0) AS INT) AS [testNumber],
    p.[planId],
    p.[planCode],
    p.[xmId],
    p.[projectId],
    p.[mileageFlag],
    p.[startMileage],
    p.[endMileage],
    p.[buildTypeCode],
    p.[planFlag],
    p.[sgComId],
    p.[jlComId],
    p.[jcComId],
    p.[testWay],
    p.[testStandard],
    p.[testId],
    p.[testName],
    p.[testId2],
    p.[testName2],
    p.[testStamp],
    p.[testStamp2],
    p.[testTarget],
    d.[KysDesign],
    d.[KysReal],
    d.[Psr],
    d.[Pdmax],
    d.[Mr3],
    d.[Mr4],
    d.[Mr5],
    d.[Msr],
    d.[Vp],
    d.[Mpr],
    d.[Mr],
    d.[Mp],
    d.[P0],
    d.[W],
    d.[Pd]
FROM [dbo].[rstb_YSData] d
INNER JOIN [dbo].[rstb_TestPlan] p ON p.[serialNo] + 'YS' = d.[SerialNo]
LEFT JOIN [dbo].[rstb_YSFlowData] f ON f.[BasicInfoId] = d.[BasicInfoId]
LEFT JOIN (SELECT [planId], MAX([design]) AS [design], MAX([testNumber]) AS [testNumber]
    FROM [dbo].[rstb_TestPlanTestQuota] WHERE [TestModeCode] = 'YS' GROUP BY [planId]) q ON q.[planId] = p.[planId]
GO

-- Evd records: serial number = plan serial + 'ED', quota as in rsview_KSData
CREATE VIEW [dbo].[rsview_EvdData]
AS
SELECT
    d.[BasicInfoId],
    d.[SerialNo],
    d.[TestCode],
    d.[PointMileageFlag],
    d.[PointMileage],
    d.[Direction],
    d.[Temperature],
    d.[Humidity],
    d.[StartTime],
    d.[Result],
    d.[IsValid],
    d.[GpsIsValid],
    d.[GpsLongitude],
    d.[GpsLatitude],
    d.[ComCode],
    d.[CreateTime],
    d.[CreaterName],
    d.[MachineId],
    CAST(ISNULL(f.[flowFlag], 0) AS TINYINT) AS [flowFlag],
    f.[reviewId],
    f.[reviewName],
    f.[reviewStamp],
    f.[reviewTime],
    f.[reviewMessage],
    CAST(ISNULL(q.[design], '') AS VARCHAR(50)) AS [design],
    CAST(ISNULL(q.[testNumber], 0) AS INT) AS [testNumber],
    p.[planId],
    p.[planCode],
    p.[xmId],
    p.[projectId],
    p.[mileageFlag],
    p.[startMileage],
    p.[endMileage],
    p.[buildTypeCode],
    p.[planFlag],
    p.[sgComId],
    p.[jlComId],
    p.[jcComId],
    p.[testWay],
    p.[testStandard],
    p.[testId],
    p.[testName],
    p.[testId2],
    p.[testName2],
    p.[testStamp],
    p.[testStamp2],
    p.[testTarget],
    d.[EvdDesign],
    d.[EvdReal],
    d.[S1],
    d.[S2],
    d.[S3],
    d.[SAverage],
    d.[Bearing]
FROM [dbo].[rstb_EvdData] d
INNER JOIN [dbo].[rstb_TestPlan] p ON p.[serialNo] + 'ED' = d.[SerialNo]
LEFT JOIN [dbo].[rstb_EvdFlowData] f ON f.[BasicInfoId] = d.[BasicInfoId]
LEFT JOIN (SELECT [planId], MAX([design]) AS [design], MAX([testNumber]) AS [testNumber]
    FROM [dbo].[rstb_TestPlanTestQuota] WHERE [TestModeCode] = 'ED' GROUP BY [planId]) q ON q.[planId] = p.[planId]
GO

-- K30 records with their sub-project and the plan's testing company in the project (plan jcComId = xmComId)
CREATE VIEW [dbo].[rsdata_K3_ProjectBasicInfo]
AS
SELECT
    pr.[projectId],
    pr.[projectName],
    d.[BasicInfoId],
    d.[MachineId],
    d.[SerialNo],
    d.[TestType],
    d.[TestWay],
    d.[PointMileage],
    d.[Direction],
    d.[Layers],
    d.[Position],
    d.[TestHeight],
    d.[FillingThickness],
    d.[KdjDesign],
    d.[KdjReal],
    d.[RecordCount],
    d.[StartTime],
    d.[IsTesting],
    d.[GpsIsValid],
    d.[GpsLongitude],
    d.[GpsLatitude],
    d.[Result],
    d.[CreatTime],
    d.[ComCode],
    d.[CreaterName],
    d.[ShangGangZheng],
    d.[TotalLayers],
    d.[FillingStyle],
    d.[FillingDiameter],
    d.[UpdateTime],
    d.[PointMileageFlag],
    d.[Temperature],
    d.[Humidity],
    d.[IsValid],
    xc.[comXMName],
    xc.[xmId],
    xc.[comXMShortName],
    xc.[comId],
    d.[PlanCode]
FROM [dbo].[rsdata_K3_BasicInfo] d
INNER JOIN [dbo].[rstb_TestPlan] p ON p.[serialNo] + 'KS' = d.[SerialNo]
INNER JOIN [dbo].[rstb_Project] pr ON pr.[projectId] = p.[projectId]
INNER JOIN [dbo].[rstb_XMCompany] xc ON xc.[xmComId] = p.[jcComId]
GO

-- testing companies (JC) with the upload account named by their company code, if any
CREATE VIEW [dbo].[rsdata_Api_TestCom]
AS
SELECT
    c.[comId],
    c.[comName],
    c.[comShortName],
    a.[AccountId],
    a.[AccountName],
    a.[AccountSecret],
    a.[AccountStatus],
    c.[comFlag]
FROM [dbo].[rstb_Company] c
LEFT JOIN [dbo].[rsdata_Api_Accounts] a ON a.[AccountId] = c.[comCode]
WHERE c.[comTypeCode] = 'JC'
GO

-- grouped as TestLedger.KSLedger does (day, serial, tester = ShangGangZheng, upload mode); Result 1 qualified, 2 unqualified
CREATE VIEW [dbo].[rsview_KSLedger]
AS
SELECT
    g.[projectId],
    g.[SerialNo],
    g.[TestDate],
    g.[UploadMode],
    g.[TestName],
    CAST(COUNT(*) AS INT) AS [total],
    CAST(SUM(CASE WHEN g.[Result] = 1 THEN 1 ELSE 0 END) AS INT) AS [Qualified],
    CAST(SUM(CASE WHEN g.[Result] = 2 THEN 1 ELSE 0 END) AS INT) AS [Unqualified],
    CAST(SUM(CASE WHEN g.[Result] NOT IN (1, 2) THEN 1 ELSE 0 END) AS INT) AS [Oth],
    g.[design],
    g.[planId],
    g.[mileageFlag],
    g.[startMileage],
    g.[endMileage]
FROM (
    SELECT
        d.[projectId],
        d.[SerialNo],
        CAST(CAST(d.[CreatTime] AS DATE) AS VARCHAR(10)) AS [TestDate],
        CAST(CASE WHEN d.[CreaterName] <> 'unknown' THEN N'实时' ELSE N'人工' END AS VARCHAR(4)) AS [UploadMode],
        d.[ShangGangZheng] AS [TestName],
        d.[design],
        d.[planId],
        d.[mileageFlag],
        d.[startMileage],
        d.[endMileage],
        d.[Result]
    FROM [dbo].[rsview_KSData] d
) g
GROUP BY g.[projectId], g.[SerialNo], g.[TestDate], g.[UploadMode], g.[TestName], g.[design], g.[planId], g.[mileageFlag], g.[startMileage], g.[endMileage]
GO

-- as TestLedger.YSLedger: tester = testName、testName2
CREATE VIEW [dbo].[rsview_YSLedger]
AS
SELECT
    g.[projectId],
    g.[SerialNo],
    g.[TestDate],
    g.[UploadMode],
    g.[TestName],
    CAST(COUNT(*) AS INT) AS [total],
    CAST(SUM(CASE WHEN g.[Result] = 1 THEN 1 ELSE 0 END) AS INT) AS [Qualified],
    CAST(SUM(CASE WHEN g.[Result] = 2 THEN 1 ELSE 0 END) AS INT) AS [Unqualified],
    CAST(SUM(CASE WHEN g.[Result] NOT IN (1, 2) THEN 1 ELSE 0 END) AS INT) AS [Oth],
    g.[design],
    g.[planId],
    g.[mileageFlag],
    g.[startMileage],
    g.[endMileage]
FROM (
    SELECT
        d.[projectId],
        d.[SerialNo],
        CAST(CAST(d.[CreateTime] AS DATE) AS VARCHAR(10)) AS [TestDate],
        CAST(CASE WHEN d.[CreaterName] <> 'unknown' THEN N'实时' ELSE N'人工' END AS VARCHAR(4)) AS [UploadMode],
        CAST(CASE WHEN ISNULL(d.[testName2], N'') = N'' THEN ISNULL(d.[testName], N'') ELSE ISNULL(d.[testName], N'') + N'、' + d.[testName2] END AS NVARCHAR(33)) AS [TestName],
        d.[design],
        d.[planId],
        d.[mileageFlag],
        d.[startMileage],
        d.[endMileage],
        d.[Result]
    FROM [dbo].[rsview_YSData] d
) g
GROUP BY g.[projectId], g.[SerialNo], g.[TestDate], g.[UploadMode], g.[TestName], g.[design], g.[planId], g.[mileageFlag], g.[startMileage], g.[endMileage]
GO

-- as TestLedger.EDLedger
CREATE VIEW [dbo].[rsview_EvdLedger]
AS
SELECT
    g.[projectId],
    g.[SerialNo],
    g.[TestDate],
    g.[UploadMode],
    g.[TestName],
    CAST(COUNT(*) AS INT) AS [total],
    CAST(SUM(CASE WHEN g.[Result] = 1 THEN 1 ELSE 0 END) AS INT) AS [Qualified],
    CAST(SUM(CASE WHEN g.[Result] = 2 THEN 1 ELSE 0 END) AS INT) AS [Unqualified],
    CAST(SUM(CASE WHEN g.[Result] NOT IN (1, 2) THEN 1 ELSE 0 END) AS INT) AS [Oth],
    g.[design],
    g.[planId],
    g.[mileageFlag],
    g.[startMileage],
    g.[endMileage]
FROM (
    SELECT
        d.[projectId],
        d.[SerialNo],
        CAST(CAST(d.[CreateTime] AS DATE) AS VARCHAR(10)) AS [TestDate],
        CAST(CASE WHEN d.[CreaterName] <> 'unknown' THEN N'实时' ELSE N'人工' END AS VARCHAR(4)) AS [UploadMode],
        CAST(CASE WHEN ISNULL(d.[testName2], N'') = N'' THEN ISNULL(d.[testName], N'') ELSE ISNULL(d.[testName], N'') + N'、' + d.[testName2] END AS NVARCHAR(33)) AS [TestName],
        d.[design],
        d.[planId],
        d.[mileageFlag],
        d.[startMileage],
        d.[endMileage],
        d.[Result]
    FROM [dbo].[rsview_EvdData] d
) g
GROUP BY g.[projectId], g.[SerialNo], g.[TestDate], g.[UploadMode], g.[TestName], g.[design], g.[planId], g.[mileageFlag], g.[startMileage], g.[endMileage]
GO

-- same grouping over rsview_DyData; i..iv count pile grades 1..4
CREATE VIEW [dbo].[rsview_DYLedger]
AS
SELECT
    g.[projectId],
    g.[SerialNo],
    g.[TestDate],
    g.[UploadMode],
    g.[TestName],
    CAST(COUNT(*) AS INT) AS [total],
    CAST(SUM(CASE WHEN g.[PileGrade] = 1 THEN 1 ELSE 0 END) AS INT) AS [i],
    CAST(SUM(CASE WHEN g.[PileGrade] = 2 THEN 1 ELSE 0 END) AS INT) AS [ii],
    CAST(SUM(CASE WHEN g.[PileGrade] = 3 THEN 1 ELSE 0 END) AS INT) AS [iii],
    CAST(SUM(CASE WHEN g.[PileGrade] = 4 THEN 1 ELSE 0 END) AS INT) AS [iv],
    CAST(SUM(CASE WHEN g.[PileGrade] NOT IN (1, 2, 3, 4) THEN 1 ELSE 0 END) AS INT) AS [Oth],
    g.[planId],
    g.[mileageFlag],
    g.[startMileage],
    g.[testTarget],
    g.[buildTypeCode],
    g.[testWay]
FROM (
    SELECT
        d.[projectId],
        d.[SerialNo],
        CAST(CAST(d.[CreateTime] AS DATE) AS VARCHAR(10)) AS [TestDate],
        CAST(CASE WHEN d.[CreaterName] <> 'unknown' THEN N'实时' ELSE N'人工' END AS VARCHAR(4)) AS [UploadMode],
        CAST(CASE WHEN ISNULL(d.[testName2], N'') = N'' THEN ISNULL(d.[testName], N'') ELSE ISNULL(d.[testName], N'') + N'、' + d.[testName2] END AS NVARCHAR(33)) AS [TestName],
        d.[planId],
        d.[mileageFlag],
        d.[startMileage],
        d.[testTarget],
        d.[buildTypeCode],
        d.[testWay],
        d.[PileGrade]
    FROM [dbo].[rsview_DyData] d
) g
GROUP BY g.[projectId], g.[SerialNo], g.[TestDate], g.[UploadMode], g.[TestName], g.[planId], g.[mileageFlag], g.[startMileage], g.[testTarget], g.[buildTypeCode], g.[testWay]
GO

-- same grouping over rsview_SbData
CREATE VIEW [dbo].[rsview_SBLedger]
AS
SELECT
    g.[projectId],
    g.[SerialNo],
    g.[TestDate],
    g.[UploadMode],
    g.[TestName],
    CAST(COUNT(*) AS INT) AS [total],
    CAST(SUM(CASE WHEN g.[PileGrade] = 1 THEN 1 ELSE 0 END) AS INT) AS [i],
    CAST(SUM(CASE WHEN g.[PileGrade] = 2 THEN 1 ELSE 0 END) AS INT) AS [ii],
    CAST(SUM(CASE WHEN g.[PileGrade] = 3 THEN 1 ELSE 0 END) AS INT) AS [iii],
    CAST(SUM(CASE WHEN g.[PileGrade] = 4 THEN 1 ELSE 0 END) AS INT) AS [iv],
    CAST(SUM(CASE WHEN g.[PileGrade] NOT IN (1, 2, 3, 4) THEN 1 ELSE 0 END) AS INT) AS [Oth],
    g.[planId],
    g.[mileageFlag],
    g.[startMileage],
    g.[testTarget],
    g.[buildTypeCode],
    g.[testWay]
FROM (
    SELECT
        d.[projectId],
        d.[SerialNo],
        CAST(CAST(d.[CreateTime] AS DATE) AS VARCHAR(10)) AS [TestDate],
        CAST(CASE WHEN d.[CreaterName] <> 'unknown' THEN N'实时' ELSE N'人工' END AS VARCHAR(4)) AS [UploadMode],
        CAST(CASE WHEN ISNULL(d.[testName2], N'') = N'' THEN ISNULL(d.[testName], N'') ELSE ISNULL(d.[testName], N'') + N'、' + d.[testName2] END AS NVARCHAR(33)) AS [TestName],
        d.[planId],
        d.[mileageFlag],
        d.[startMileage],
        d.[testTarget],
        d.[buildTypeCode],
        d.[testWay],
        d.[PileGrade]
    FROM [dbo].[rsview_SbData] d
) g
GROUP BY g.[projectId], g.[SerialNo], g.[TestDate], g.[UploadMode], g.[TestName], g.[planId], g.[mileageFlag], g.[startMileage], g.[testTarget], g.[buildTypeCode], g.[testWay]
GO

-- same grouping over rsview_GyData; pile grade 1 qualified, 2 unqualified
CREATE VIEW [dbo].[rsview_GYLedger]
AS
SELECT
    g.[projectId],
    g.[SerialNo],
    g.[TestDate],
    g.[UploadMode],
    g.[TestName],
    CAST(COUNT(*) AS INT) AS [total],
    CAST(SUM(CASE WHEN g.[PileGrade] = 1 THEN 1 ELSE 0 END) AS INT) AS [Qualified],
    CAST(SUM(CASE WHEN g.[PileGrade] = 2 THEN 1 ELSE 0 END) AS INT) AS [Unqualified],
    CAST(SUM(CASE WHEN g.[PileGrade] NOT IN (1, 2) THEN 1 ELSE 0 END) AS INT) AS [Oth],
    g.[planId],
    g.[mileageFlag],
    g.[startMileage],
    g.[testTarget],
    g.[testWay],
    g.[buildTypeCode]
FROM (
    SELECT
        d.[projectId],
        d.[SerialNo],
        CAST(CAST(d.[CreateTime] AS DATE) AS VARCHAR(10)) AS [TestDate],
        CAST(CASE WHEN d.[CreaterName] <> 'unknown' THEN N'实时' ELSE N'人工' END AS VARCHAR(4)) AS [UploadMode],
        CAST(CASE WHEN ISNULL(d.[testName2], N'') = N'' THEN ISNULL(d.[testName], N'') ELSE ISNULL(d.[testName], N'') + N'、' + d.[testName2] END AS NVARCHAR(33)) AS [TestName],
        d.[planId],
        d.[mileageFlag],
        d.[startMileage],
        d.[testTarget],
        d.[testWay],
        d.[buildTypeCode],
        d.[PileGrade]
    FROM [dbo].[rsview_GyData] d
) g
GROUP BY g.[projectId], g.[SerialNo], g.[TestDate], g.[UploadMode], g.[TestName], g.[planId], g.[mileageFlag], g.[startMileage], g.[testTarget], g.[testWay], g.[buildTypeCode]
GO

-- JZ records of rsview_JyData; pier number = plan testTarget, pile type and test mode from the bridge plan
CREATE VIEW [dbo].[rsview_JZLedger]
AS
SELECT
    g.[projectId],
    g.[SerialNo],
    g.[TestDate],
    g.[UploadMode],
    g.[TestName],
    CAST(COUNT(*) AS INT) AS [total],
    CAST(SUM(CASE WHEN g.[PileGrade] = 1 THEN 1 ELSE 0 END) AS INT) AS [Qualified],
    CAST(SUM(CASE WHEN g.[PileGrade] = 2 THEN 1 ELSE 0 END) AS INT) AS [Unqualified],
    CAST(SUM(CASE WHEN g.[PileGrade] NOT IN (1, 2) THEN 1 ELSE 0 END) AS INT) AS [Oth],
    g.[planId],
    g.[mileageFlag],
    g.[startMileage],
    g.[testWay],
    g.[PierNo],
    g.[pileType],
    g.[testMode]
FROM (
    SELECT
        d.[projectId],
        d.[SerialNo],
        CAST(CAST(d.[CreateTime] AS DATE) AS VARCHAR(10)) AS [TestDate],
        CAST(CASE WHEN d.[CreaterName] <> 'unknown' THEN N'实时' ELSE N'人工' END AS VARCHAR(4)) AS [UploadMode],
        CAST(CASE WHEN ISNULL(d.[testName2], N'') = N'' THEN ISNULL(d.[testName], N'') ELSE ISNULL(d.[testName], N'') + N'、' + d.[testName2] END AS NVARCHAR(33)) AS [TestName],
        CAST(d.[testTarget] AS VARCHAR(50)) AS [PierNo],
        CAST(ISNULL(qt.[pileType], N'') AS NVARCHAR(10)) AS [pileType],
        CAST(ISNULL(qt.[testMode], '') AS VARCHAR(10)) AS [testMode],
        d.[planId],
        d.[mileageFlag],
        d.[startMileage],
        d.[testWay],
        d.[PileGrade]
    FROM [dbo].[rsview_JyData] d
    LEFT JOIN [dbo].[rstb_QTestPlan] qt ON qt.[planId] = d.[planId]
    WHERE d.[SerialNo] LIKE '%JZ'
) g
GROUP BY g.[projectId], g.[SerialNo], g.[TestDate], g.[UploadMode], g.[TestName], g.[planId], g.[mileageFlag], g.[startMileage], g.[testWay], g.[PierNo], g.[pileType], g.[testMode]
GO

-- DZ records of rsview_JyData; mileage = plan testTarget (as PlanLedger.DList shows it), pile type from the D plan
CREATE VIEW [dbo].[rsview_DZLedger]
AS
SELECT
    g.[projectId],
    g.[SerialNo],
    g.[TestDate],
    g.[UploadMode],
    g.[TestName],
    CAST(COUNT(*) AS INT) AS [total],
    CAST(SUM(CASE WHEN g.[PileGrade] = 1 THEN 1 ELSE 0 END) AS INT) AS [Qualified],
    CAST(SUM(CASE WHEN g.[PileGrade] = 2 THEN 1 ELSE 0 END) AS INT) AS [Unqualified],
    CAST(SUM(CASE WHEN g.[PileGrade] NOT IN (1, 2) THEN 1 ELSE 0 END) AS INT) AS [Oth],
    g.[planId],
    g.[mileageFlag],
    g.[startMileage],
    g.[testWay],
    g.[mileage],
    g.[pileType]
FROM (
    SELECT
        d.[projectId],
        d.[SerialNo],
        CAST(CAST(d.[CreateTime] AS DATE) AS VARCHAR(10)) AS [TestDate],
        CAST(CASE WHEN d.[CreaterName] <> 'unknown' THEN N'实时' ELSE N'人工' END AS VARCHAR(4)) AS [UploadMode],
        CAST(CASE WHEN ISNULL(d.[testName2], N'') = N'' THEN ISNULL(d.[testName], N'') ELSE ISNULL(d.[testName], N'') + N'、' + d.[testName2] END AS NVARCHAR(33)) AS [TestName],
        CAST(d.[testTarget] AS VARCHAR(50)) AS [mileage],
        CAST(ISNULL(dt.[pileType], N'') AS NVARCHAR(10)) AS [pileType],
        d.[planId],
        d.[mileageFlag],
        d.[startMileage],
        d.[testWay],
        d.[PileGrade]
    FROM [dbo].[rsview_JyData] d
    LEFT JOIN [dbo].[rstb_DTestPlan] dt ON dt.[planId] = d.[planId]
    WHERE d.[SerialNo] LIKE '%DZ'
) g
GROUP BY g.[projectId], g.[SerialNo], g.[TestDate], g.[UploadMode], g.[TestName], g.[planId], g.[mileageFlag], g.[startMileage], g.[testWay], g.[mileage], g.[pileType]
GO

-- FH records (ground tests) of rsview_JyData, as rsview_DZLedger
CREATE VIEW [dbo].[rsview_FHLedger]
AS
SELECT
    g.[projectId],
    g.[SerialNo],
    g.[TestDate],
    g.[UploadMode],
    g.[TestName],
    CAST(COUNT(*) AS INT) AS [total],
    CAST(SUM(CASE WHEN g.[PileGrade] = 1 THEN 1 ELSE 0 END) AS INT) AS [Qualified],
    CAST(SUM(CASE WHEN g.[PileGrade] = 2 THEN 1 ELSE 0 END) AS INT) AS [Unqualified],
    CAST(SUM(CASE WHEN g.[PileGrade] NOT IN (1, 2) THEN 1 ELSE 0 END) AS INT) AS [Oth],
    g.[planId],
    g.[mileageFlag],
    g.[startMileage],
    g.[testWay],
    g.[mileage],
    g.[pileType]
FROM (
    SELECT
        d.[projectId],
        d.[SerialNo],
        CAST(CAST(d.[CreateTime] AS DATE) AS VARCHAR(10)) AS [TestDate],
        CAST(CASE WHEN d.[CreaterName] <> 'unknown' THEN N'实时' ELSE N'人工' END AS VARCHAR(4)) AS [UploadMode],
        CAST(CASE WHEN ISNULL(d.[testName2], N'') = N'' THEN ISNULL(d.[testName], N'') ELSE ISNULL(d.[testName], N'') + N'、' + d.[testName2] END AS NVARCHAR(33)) AS [TestName],
        CAST(d.[testTarget] AS VARCHAR(50)) AS [mileage],
        CAST(ISNULL(dt.[pileType], N'') AS NVARCHAR(10)) AS [pileType],
        d.[planId],
        d.[mileageFlag],
        d.[startMileage],
        d.[testWay],
        d.[PileGrade]
    FROM [dbo].[rsview_JyData] d
    LEFT JOIN [dbo].[rstb_DTestPlan] dt ON dt.[planId] = d.[planId]
    WHERE d.[SerialNo] LIKE '%FH' AND d.[IsGroundTest] = 1
) g
GROUP BY g.[projectId], g.[SerialNo], g.[TestDate], g.[UploadMode], g.[TestName], g.[planId], g.[mileageFlag], g.[startMileage], g.[testWay], g.[mileage], g.[pileType]
GO

-- T plans: planned = quota testNumber by quota code as TResult maps them (K30 ks, K ys, Evd ed, Ev2 ev, n kx, Dr xm); done over valid KS/YS/ED records; report = rstb_Result
CREATE VIEW [dbo].[rsview_TPlanLedger]
AS
SELECT
    p.[projectId],
    p.[planId],
    p.[planCode],
    p.[serialNo],
    p.[mileageFlag],
    p.[startMileage],
    p.[endMileage],
    CAST(ISNULL(q.[ks], 0) AS INT) AS [ks],
    CAST(ISNULL(q.[ys], 0) AS INT) AS [ys],
    CAST(ISNULL(q.[ed], 0) AS INT) AS [ed],
    CAST(ISNULL(q.[ev], 0) AS INT) AS [ev],
    CAST(ISNULL(q.[kx], 0) AS INT) AS [kx],
    CAST(ISNULL(q.[xm], 0) AS INT) AS [xm],
    CAST(CAST(ks.[minDate] AS DATE) AS VARCHAR(10)) AS [minKsDate],
    CAST(CAST(ks.[maxDate] AS DATE) AS VARCHAR(10)) AS [maxKsDate],
    CAST(ISNULL(ks.[ed], 0) AS INT) AS [ksed],
    CAST(ISNULL(ks.[uq], 0) AS INT) AS [ksuq],
    CAST(CAST(ys.[minDate] AS DATE) AS VARCHAR(10)) AS [minYsDate],
    CAST(CAST(ys.[maxDate] AS DATE) AS VARCHAR(10)) AS [maxYsDate],
    CAST(ISNULL(ys.[ed], 0) AS INT) AS [ysed],
    CAST(ISNULL(ys.[uq], 0) AS INT) AS [ysuq],
    CAST(CAST(ed.[minDate] AS DATE) AS VARCHAR(10)) AS [minEdDate],
    CAST(CAST(ed.[maxDate] AS DATE) AS VARCHAR(10)) AS [maxEdDate],
    CAST(ISNULL(ed.[ed], 0) AS INT) AS [eded],
    CAST(ISNULL(ed.[uq], 0) AS INT) AS [eduq],
    CAST(0 AS INT) AS [eved],
    CAST(0 AS INT) AS [evuq],
    CAST(0 AS INT) AS [kxed],
    CAST(0 AS INT) AS [kxuq],
    CAST(0 AS INT) AS [xmed],
    CAST(0 AS INT) AS [xmuq],
    CAST(rs.[reportCode] AS VARCHAR(20)) AS [reportCode],
    rs.[reportDate],
    p.[testTarget],
    p.[testWay],
    p.[jcComId],
    p.[xmId]
FROM [dbo].[rstb_TestPlan] p
INNER JOIN [dbo].[rstb_TTestPlan] tt ON tt.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], SUM(CASE WHEN [testQuotaCode] = 'K30' THEN [testNumber] ELSE 0 END) AS [ks], SUM(CASE WHEN [testQuotaCode] = 'K' THEN [testNumber] ELSE 0 END) AS [ys], SUM(CASE WHEN [testQuotaCode] = 'Evd' THEN [testNumber] ELSE 0 END) AS [ed], SUM(CASE WHEN [testQuotaCode] = 'Ev2' THEN [testNumber] ELSE 0 END) AS [ev], SUM(CASE WHEN [testQuotaCode] = 'n' THEN [testNumber] ELSE 0 END) AS [kx], SUM(CASE WHEN [testQuotaCode] = 'Dr' THEN [testNumber] ELSE 0 END) AS [xm]
    FROM [dbo].[rstb_TestPlanTestQuota] GROUP BY [planId]) q ON q.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [ed], SUM(CASE WHEN [Result] = 2 THEN 1 ELSE 0 END) AS [uq], MIN([CreatTime]) AS [minDate], MAX([CreatTime]) AS [maxDate]
    FROM [dbo].[rsview_KSData] WHERE [IsValid] = 1 GROUP BY [planId]) ks ON ks.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [ed], SUM(CASE WHEN [Result] = 2 THEN 1 ELSE 0 END) AS [uq], MIN([CreateTime]) AS [minDate], MAX([CreateTime]) AS [maxDate]
    FROM [dbo].[rsview_YSData] WHERE [IsValid] = 1 GROUP BY [planId]) ys ON ys.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [ed], SUM(CASE WHEN [Result] = 2 THEN 1 ELSE 0 END) AS [uq], MIN([CreateTime]) AS [minDate], MAX([CreateTime]) AS [maxDate]
    FROM [dbo].[rsview_EvdData] WHERE [IsValid] = 1 GROUP BY [planId]) ed ON ed.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], MAX([resultCode]) AS [reportCode], MAX([createTime]) AS [reportDate]
    FROM [dbo].[rstb_Result] GROUP BY [planId]) rs ON rs.[planId] = p.[planId]
GO

-- Q plans: total = the plan's piles; done counts and upload dates over its valid DY/SC/JZ/GY records (JZ, GY: grade 1 ok, 2 not); report = rstb_Result
CREATE VIEW [dbo].[rsview_QPlanLedger]
AS
SELECT
    p.[projectId],
    p.[planId],
    p.[planCode],
    p.[serialNo],
    p.[mileageFlag],
    p.[startMileage],
    p.[endMileage],
    CAST(pl.[total] AS INT) AS [total],
    qt.[pileType],
    qt.[testMode],
    CAST(ISNULL(dy.[ed], 0) AS INT) AS [dyed],
    CAST(ISNULL(sb.[ed], 0) AS INT) AS [sbed],
    CAST(ISNULL(dy.[i], 0) AS INT) AS [i],
    CAST(ISNULL(dy.[ii], 0) AS INT) AS [ii],
    CAST(ISNULL(dy.[iii], 0) AS INT) AS [iii],
    CAST(ISNULL(dy.[iv], 0) AS INT) AS [iv],
    CAST(CAST(dy.[minDate] AS DATE) AS VARCHAR(10)) AS [dyMinDate],
    CAST(CAST(dy.[maxDate] AS DATE) AS VARCHAR(10)) AS [dyMaxDate],
    CAST(CAST(sb.[minDate] AS DATE) AS VARCHAR(10)) AS [sbMinDate],
    CAST(CAST(sb.[maxDate] AS DATE) AS VARCHAR(10)) AS [sbMaxDate],
    CAST(ISNULL(jz.[ed], 0) AS INT) AS [jzed],
    CAST(ISNULL(jz.[ok], 0) AS INT) AS [jzok],
    CAST(ISNULL(jz.[un], 0) AS INT) AS [jzun],
    CAST(CAST(jz.[minDate] AS DATE) AS VARCHAR(10)) AS [jzMinDate],
    CAST(CAST(jz.[maxDate] AS DATE) AS VARCHAR(10)) AS [jzMaxDate],
    CAST(ISNULL(gy.[ed], 0) AS INT) AS [gyed],
    CAST(ISNULL(gy.[ok], 0) AS INT) AS [gyok],
    CAST(ISNULL(gy.[un], 0) AS INT) AS [gyun],
    CAST(CAST(gy.[minDate] AS DATE) AS VARCHAR(10)) AS [gyMinDate],
    CAST(CAST(gy.[maxDate] AS DATE) AS VARCHAR(10)) AS [gyMaxDate],
    p.[testTarget],
    p.[testWay],
    p.[xmId],
    p.[jcComId],
    CAST(rs.[reportCode] AS VARCHAR(20)) AS [reportCode],
    rs.[reportDate]
FROM [dbo].[rstb_TestPlan] p
INNER JOIN [dbo].[rstb_QTestPlan] qt ON qt.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [total] FROM [dbo].[rstb_TestPlanPile] GROUP BY [planId]) pl ON pl.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [i], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [ii], SUM(CASE WHEN [PileGrade] = 3 THEN 1 ELSE 0 END) AS [iii], SUM(CASE WHEN [PileGrade] = 4 THEN 1 ELSE 0 END) AS [iv], MIN([CreateTime]) AS [minDate], MAX([CreateTime]) AS [maxDate]
    FROM [dbo].[rsview_DyData] WHERE [IsValid] = 1 GROUP BY [planId]) dy ON dy.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [ed], MIN([CreateTime]) AS [minDate], MAX([CreateTime]) AS [maxDate]
    FROM [dbo].[rsview_SbData] WHERE [IsValid] = 1 GROUP BY [planId]) sb ON sb.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [ok], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [un], MIN([CreateTime]) AS [minDate], MAX([CreateTime]) AS [maxDate]
    FROM [dbo].[rsview_JyData] WHERE [IsValid] = 1 AND [SerialNo] LIKE '%JZ' GROUP BY [planId]) jz ON jz.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [ok], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [un], MIN([CreateTime]) AS [minDate], MAX([CreateTime]) AS [maxDate]
    FROM [dbo].[rsview_GyData] WHERE [IsValid] = 1 GROUP BY [planId]) gy ON gy.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], MAX([resultCode]) AS [reportCode], MAX([createTime]) AS [reportDate]
    FROM [dbo].[rstb_Result] GROUP BY [planId]) rs ON rs.[planId] = p.[planId]
GO

-- D plans: as rsview_QPlanLedger over the plan's valid DY, DZ and FH records
CREATE VIEW [dbo].[rsview_DPlanLedger]
AS
SELECT
    p.[projectId],
    p.[planId],
    p.[planCode],
    p.[serialNo],
    p.[mileageFlag],
    p.[startMileage],
    p.[endMileage],
    CAST(pl.[total] AS INT) AS [total],
    dt.[pileType],
    dt.[pileLayout],
    dt.[pileSpacing],
    dt.[testMode],
    CAST(ISNULL(dy.[ed], 0) AS INT) AS [dyed],
    CAST(ISNULL(dy.[i], 0) AS INT) AS [i],
    CAST(ISNULL(dy.[ii], 0) AS INT) AS [ii],
    CAST(ISNULL(dy.[iii], 0) AS INT) AS [iii],
    CAST(ISNULL(dy.[iv], 0) AS INT) AS [iv],
    CAST(CAST(dy.[minDate] AS DATE) AS VARCHAR(10)) AS [dyMinDate],
    CAST(CAST(dy.[maxDate] AS DATE) AS VARCHAR(10)) AS [dyMaxDate],
    CAST(ISNULL(dz.[ed], 0) AS INT) AS [dzed],
    CAST(ISNULL(dz.[ok], 0) AS INT) AS [dzok],
    CAST(ISNULL(dz.[un], 0) AS INT) AS [dzun],
    CAST(CAST(dz.[minDate] AS DATE) AS VARCHAR(10)) AS [dzMinDate],
    CAST(CAST(dz.[maxDate] AS DATE) AS VARCHAR(10)) AS [dzMaxDate],
    CAST(ISNULL(fh.[ed], 0) AS INT) AS [fhed],
    CAST(ISNULL(fh.[ok], 0) AS INT) AS [fhok],
    CAST(ISNULL(fh.[un], 0) AS INT) AS [fhun],
    CAST(CAST(fh.[minDate] AS DATE) AS VARCHAR(10)) AS [fhMinDate],
    CAST(CAST(fh.[maxDate] AS DATE) AS VARCHAR(10)) AS [fhMaxDate],
    p.[testTarget],
    p.[testWay],
    p.[xmId],
    p.[jcComId],
    CAST(rs.[reportCode] AS VARCHAR(20)) AS [reportCode],
    rs.[reportDate]
FROM [dbo].[rstb_TestPlan] p
INNER JOIN [dbo].[rstb_DTestPlan] dt ON dt.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [total] FROM [dbo].[rstb_TestPlanPile] GROUP BY [planId]) pl ON pl.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [i], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [ii], SUM(CASE WHEN [PileGrade] = 3 THEN 1 ELSE 0 END) AS [iii], SUM(CASE WHEN [PileGrade] = 4 THEN 1 ELSE 0 END) AS [iv], MIN([CreateTime]) AS [minDate], MAX([CreateTime]) AS [maxDate]
    FROM [dbo].[rsview_DyData] WHERE [IsValid] = 1 GROUP BY [planId]) dy ON dy.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [ok], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [un], MIN([CreateTime]) AS [minDate], MAX([CreateTime]) AS [maxDate]
    FROM [dbo].[rsview_JyData] WHERE [IsValid] = 1 AND [SerialNo] LIKE '%DZ' GROUP BY [planId]) dz ON dz.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [ok], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [un], MIN([CreateTime]) AS [minDate], MAX([CreateTime]) AS [maxDate]
    FROM [dbo].[rsview_JyData] WHERE [IsValid] = 1 AND [SerialNo] LIKE '%FH' GROUP BY [planId]) fh ON fh.[planId] = p.[planId]
LEFT JOIN (SELECT [planId], MAX([resultCode]) AS [reportCode], MAX([createTime]) AS [reportDate]
    FROM [dbo].[rstb_Result] GROUP BY [planId]) rs ON rs.[planId] = p.[planId]
GO

-- planned counts of the T sub-project, done / unqualified counts over its valid KS, YS and ED records (no records exist for ev, kx, xm)
CREATE VIEW [dbo].[rsview_TProjectLedger]
AS
SELECT
    pr.[projectName],
    pr.[JcbCode],
    pr.[SgbCode],
    pr.[JlbCode],
    pr.[projectLCFlag],
    pr.[projectCode],
    pr.[projectLC],
    pr.[projectEndLC],
    tp.[ed],
    tp.[ev],
    tp.[ks],
    tp.[kx],
    tp.[xm],
    tp.[ys],
    CAST(ISNULL(ed.[ed], 0) AS INT) AS [eded],
    CAST(ISNULL(ed.[uq], 0) AS INT) AS [eduq],
    CAST(0 AS INT) AS [eved],
    CAST(0 AS INT) AS [evuq],
    CAST(ISNULL(ks.[ed], 0) AS INT) AS [ksed],
    CAST(ISNULL(ks.[uq], 0) AS INT) AS [ksuq],
    CAST(0 AS INT) AS [kxed],
    CAST(0 AS INT) AS [kxuq],
    CAST(0 AS INT) AS [xmed],
    CAST(0 AS INT) AS [xmuq],
    CAST(ISNULL(ys.[ed], 0) AS INT) AS [ysed],
    CAST(ISNULL(ys.[uq], 0) AS INT) AS [ysuq],
    pr.[projectId],
    pr.[JsbId],
    pr.[JlbId],
    pr.[SjbId],
    pr.[SgbId],
    pr.[JcbId],
    pr.[JdbId],
    pr.[ZxbId],
    pr.[projectDrawNo],
    pr.[xmId]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_TProject] tp ON tp.[projectId] = pr.[projectId]
LEFT JOIN (SELECT [projectId], COUNT(*) AS [ed], SUM(CASE WHEN [Result] = 2 THEN 1 ELSE 0 END) AS [uq]
    FROM [dbo].[rsview_KSData] WHERE [IsValid] = 1 GROUP BY [projectId]) ks ON ks.[projectId] = pr.[projectId]
LEFT JOIN (SELECT [projectId], COUNT(*) AS [ed], SUM(CASE WHEN [Result] = 2 THEN 1 ELSE 0 END) AS [uq]
    FROM [dbo].[rsview_YSData] WHERE [IsValid] = 1 GROUP BY [projectId]) ys ON ys.[projectId] = pr.[projectId]
LEFT JOIN (SELECT [projectId], COUNT(*) AS [ed], SUM(CASE WHEN [Result] = 2 THEN 1 ELSE 0 END) AS [uq]
    FROM [dbo].[rsview_EvdData] WHERE [IsValid] = 1 GROUP BY [projectId]) ed ON ed.[projectId] = pr.[projectId]
GO

-- planned counts of the Q sub-project, done counts over its valid DY, SC, JZ and GY records
CREATE VIEW [dbo].[rsview_QProjectLedger]
AS
SELECT
    pr.[projectName],
    pr.[JcbCode],
    pr.[SgbCode],
    pr.[JlbCode],
    pr.[projectLCFlag],
    pr.[projectCode],
    pr.[projectLC],
    pr.[projectLength],
    qp.[dy],
    qp.[sc],
    qp.[gy],
    qp.[jz],
    qp.[zx],
    qp.[zxExt],
    CAST(ISNULL(dy.[ed], 0) AS INT) AS [dyed],
    CAST(ISNULL(sb.[ed], 0) AS INT) AS [sbed],
    CAST(ISNULL(jz.[ed], 0) AS INT) AS [jzed],
    CAST(ISNULL(gy.[ed], 0) AS INT) AS [gyed],
    CAST(ISNULL(jz.[ok], 0) AS INT) AS [jzok],
    CAST(ISNULL(jz.[un], 0) AS INT) AS [jzuq],
    CAST(ISNULL(gy.[ok], 0) AS INT) AS [gyok],
    CAST(ISNULL(gy.[un], 0) AS INT) AS [gyuq],
    CAST(ISNULL(dy.[i], 0) AS INT) AS [i],
    CAST(ISNULL(dy.[ii], 0) AS INT) AS [ii],
    CAST(ISNULL(dy.[iii], 0) AS INT) AS [iii],
    CAST(ISNULL(dy.[iv], 0) AS INT) AS [iv],
    pr.[projectId],
    pr.[JsbId],
    pr.[JlbId],
    pr.[SjbId],
    pr.[SgbId],
    pr.[JcbId],
    pr.[JdbId],
    pr.[ZxbId],
    pr.[projectDrawNo],
    pr.[xmId]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_QProject] qp ON qp.[projectId] = pr.[projectId]
LEFT JOIN (SELECT [projectId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [i], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [ii], SUM(CASE WHEN [PileGrade] = 3 THEN 1 ELSE 0 END) AS [iii], SUM(CASE WHEN [PileGrade] = 4 THEN 1 ELSE 0 END) AS [iv]
    FROM [dbo].[rsview_DyData] WHERE [IsValid] = 1 GROUP BY [projectId]) dy ON dy.[projectId] = pr.[projectId]
LEFT JOIN (SELECT [projectId], COUNT(*) AS [ed]
    FROM [dbo].[rsview_SbData] WHERE [IsValid] = 1 GROUP BY [projectId]) sb ON sb.[projectId] = pr.[projectId]
LEFT JOIN (SELECT [projectId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [ok], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [un]
    FROM [dbo].[rsview_JyData] WHERE [IsValid] = 1 AND [SerialNo] LIKE '%JZ' GROUP BY [projectId]) jz ON jz.[projectId] = pr.[projectId]
LEFT JOIN (SELECT [projectId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [ok], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [un]
    FROM [dbo].[rsview_GyData] WHERE [IsValid] = 1 GROUP BY [projectId]) gy ON gy.[projectId] = pr.[projectId]
GO

-- planned counts of the D sub-project, done counts over its valid DY, DZ and FH records
CREATE VIEW [dbo].[rsview_DProjectLedger]
AS
SELECT
    pr.[projectName],
    pr.[JcbCode],
    pr.[SgbCode],
    pr.[JlbCode],
    pr.[projectLCFlag],
    pr.[projectCode],
    pr.[projectLC],
    pr.[projectEndLC],
    pr.[projectLength],
    dp.[dy],
    dp.[fh],
    dp.[dz],
    dp.[zx],
    dp.[zxExt],
    dp.[pileType],
    dp.[bzxs],
    dp.[pileDiameter],
    dp.[pileSpacing],
    dp.[pileLength],
    CAST(ISNULL(dy.[ed], 0) AS INT) AS [dyed],
    CAST(ISNULL(dz.[ed], 0) AS INT) AS [dzed],
    CAST(ISNULL(fh.[ed], 0) AS INT) AS [fhed],
    CAST(ISNULL(dz.[ok], 0) AS INT) AS [dzok],
    CAST(ISNULL(dz.[un], 0) AS INT) AS [dzuq],
    CAST(ISNULL(fh.[ok], 0) AS INT) AS [fhok],
    CAST(ISNULL(fh.[un], 0) AS INT) AS [fhuq],
    CAST(ISNULL(dy.[i], 0) AS INT) AS [i],
    CAST(ISNULL(dy.[ii], 0) AS INT) AS [ii],
    CAST(ISNULL(dy.[iii], 0) AS INT) AS [iii],
    CAST(ISNULL(dy.[iv], 0) AS INT) AS [iv],
    pr.[projectId],
    pr.[JsbId],
    pr.[JlbId],
    pr.[SjbId],
    pr.[SgbId],
    pr.[JcbId],
    pr.[JdbId],
    pr.[ZxbId],
    pr.[projectDrawNo],
    pr.[xmId],
    dp.[total]
FROM [dbo].[rstb_Project] pr
INNER JOIN [dbo].[rstb_DProject] dp ON dp.[projectId] = pr.[projectId]
LEFT JOIN (SELECT [projectId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [i], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [ii], SUM(CASE WHEN [PileGrade] = 3 THEN 1 ELSE 0 END) AS [iii], SUM(CASE WHEN [PileGrade] = 4 THEN 1 ELSE 0 END) AS [iv]
    FROM [dbo].[rsview_DyData] WHERE [IsValid] = 1 GROUP BY [projectId]) dy ON dy.[projectId] = pr.[projectId]
LEFT JOIN (SELECT [projectId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [ok], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [un]
    FROM [dbo].[rsview_JyData] WHERE [IsValid] = 1 AND [SerialNo] LIKE '%DZ' GROUP BY [projectId]) dz ON dz.[projectId] = pr.[projectId]
LEFT JOIN (SELECT [projectId], COUNT(*) AS [ed], SUM(CASE WHEN [PileGrade] = 1 THEN 1 ELSE 0 END) AS [ok], SUM(CASE WHEN [PileGrade] = 2 THEN 1 ELSE 0 END) AS [un]
    FROM [dbo].[rsview_JyData] WHERE [IsValid] = 1 AND [SerialNo] LIKE '%FH' GROUP BY [projectId]) fh ON fh.[projectId] = pr.[projectId]
GO
