-- The tables and columns of the HealthCare database that DataFactory reads and writes.
CREATE TABLE dbo.Employee (EmpCode varchar(20) NOT NULL PRIMARY KEY, EmpNo varchar(20));
CREATE TABLE dbo.VisitRecord (VisitNo varchar(20) NOT NULL PRIMARY KEY, VisitType varchar(2), ChartNo varchar(20));
CREATE TABLE dbo.OutPatient (VisitNo varchar(20) NOT NULL PRIMARY KEY);
CREATE TABLE dbo.InPatient (VisitNo varchar(20) NOT NULL PRIMARY KEY, DivNo varchar(20), DepartNo varchar(20), BedNo varchar(20));
CREATE TABLE dbo.Emergency (VisitNo varchar(20) NOT NULL PRIMARY KEY, BedNo varchar(20));
CREATE TABLE dbo.V_Ward (DepartNo varchar(20) NOT NULL PRIMARY KEY, DepartName varchar(50));
CREATE TABLE dbo.Bed (BedNo varchar(20) NOT NULL PRIMARY KEY, RoomBed varchar(20));
CREATE TABLE dbo.MedCodeSet (ItemCode varchar(20) NOT NULL PRIMARY KEY, FeeType smallint);
CREATE TABLE dbo.FeeTypeSet (BigType varchar(20) NOT NULL PRIMARY KEY, FeeType smallint);

CREATE TABLE dbo.MedOrder (
    OrderNo varchar(20) NOT NULL PRIMARY KEY,
    VisitNo varchar(20),
    ChargeFlag int,
    dispensingFlag int,
    dispensingTime datetime,
    UpdateUser varchar(20),
    UpdateTime datetime);

CREATE TABLE dbo.MedItem (
    ItemNo varchar(20) NOT NULL PRIMARY KEY,
    OrderNo varchar(20),
    ItemCode varchar(20),
    BigType varchar(20),
    InvNo varchar(20),
    InvLoc smallint,
    MedType int,
    DrugDays int,
    TotQty decimal(18, 4),
    PairNo varchar(20),
    Usage varchar(20),
    TreatStatus char(1),
    IsCharge int,
    ChargeNo varchar(20),
    VerifyFlag int,
    VerifyTime datetime,
    VerifyDrNo varchar(20),
    VerifyResult varchar(200),
    TranCode char(1),
    UpdateUser varchar(20),
    UpdateTime datetime);

CREATE TABLE dbo.MedItemCharge (
    ChargeID varchar(20) NOT NULL PRIMARY KEY,
    ItemNo varchar(20),
    ChargeNo varchar(20),
    IsCharge int,
    IsDel int,
    UpdateUserID varchar(20),
    UpdateTime datetime);

CREATE TABLE dbo.MedCharge (
    ChargeID varchar(20) NOT NULL PRIMARY KEY,
    VisitNo varchar(20),
    SystemId varchar(20),
    MedType int,
    ExecDate datetime,
    ItemCode varchar(20),
    TotQty decimal(18, 4),
    TotDay int,
    IsCharge int,
    IsSelf int,
    FeeType int,
    OrigAmt decimal(18, 4),
    DiscountAmt decimal(18, 4),
    AddAmt decimal(18, 4),
    FeePayAmt decimal(18, 4),
    ChargeUser varchar(20),
    ChargeTime datetime,
    PayNo varchar(20),
    Remark varchar(200),
    ChargeStatus varchar(2),
    UpdateUser varchar(20),
    UpdateTime datetime,
    InvNo varchar(20),
    InvLoc smallint,
    PairNo varchar(20),
    Ward varchar(20),
    RoomBed varchar(20),
    ItemNo varchar(20),
    ChargNo varchar(20),
    PayNoType int);

CREATE TABLE dbo.ExpandOutMedOrderQueue (
    OrderNo varchar(20) NOT NULL PRIMARY KEY,
    DispensingFlag int,
    DispensingTime datetime,
    UpdateUser varchar(20),
    UpdateTime datetime);

-- The charge ID that GetSeq draws.
CREATE SEQUENCE dbo.Seq_ChargeID START WITH 1 INCREMENT BY 1;
