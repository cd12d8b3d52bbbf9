-- Tables of the TVAMS advertising database (PostgreSQL). Names are unquoted, so they fold to
-- lower case, as the given SQL names them; "Group" is quoted because GROUP is a reserved word.
CREATE TABLE Chanel (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '');
CREATE TABLE "Group" (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', Description varchar(500) NOT NULL DEFAULT '');
CREATE TABLE AppUser (ID uuid PRIMARY KEY, UserName varchar(50) NOT NULL UNIQUE, FullName varchar(200) NOT NULL DEFAULT '', GroupID uuid REFERENCES "Group"(ID));
CREATE TABLE Resource (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '');
CREATE TABLE Audit (ID uuid PRIMARY KEY, Time timestamp NOT NULL, AccessedObject varchar(100) NOT NULL DEFAULT '', ObjectID uuid NOT NULL,
    Action int NOT NULL, ResourceID uuid NOT NULL REFERENCES Resource(ID), UserID uuid NOT NULL REFERENCES AppUser(ID), Description text NOT NULL DEFAULT '');
CREATE TABLE Configuration (Key varchar(100) PRIMARY KEY, Description varchar(500) NOT NULL DEFAULT '', Value text NOT NULL DEFAULT '');
CREATE TABLE CustomerGroup (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', Description varchar(500) NOT NULL DEFAULT '');
CREATE TABLE Customer (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', PrintedName varchar(200) NOT NULL DEFAULT '',
    Address varchar(500) NOT NULL DEFAULT '', Phone varchar(50) NOT NULL DEFAULT '', Fax varchar(50) NOT NULL DEFAULT '', CustomerGroupID uuid REFERENCES CustomerGroup(ID));
CREATE TABLE Contract (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', CustomerID uuid NOT NULL REFERENCES Customer(ID));
CREATE TABLE ContractSection (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', ContractID uuid NOT NULL REFERENCES Contract(ID),
    Description varchar(500) NOT NULL DEFAULT '');
CREATE TABLE ProductCategory (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', Description varchar(500) NOT NULL DEFAULT '');
CREATE TABLE Product (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', BrandName varchar(200) NOT NULL DEFAULT '',
    ProductCategoryID uuid REFERENCES ProductCategory(ID));
CREATE TABLE AdType (AdTypeID int PRIMARY KEY, Name varchar(100) NOT NULL, IsPopup boolean NOT NULL DEFAULT false);
CREATE TABLE Tape (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', Duration int NOT NULL DEFAULT 0,
    Campaign varchar(200) NOT NULL DEFAULT '', BrandName varchar(200) NOT NULL DEFAULT '', Description varchar(500) NOT NULL DEFAULT '', Status int NOT NULL DEFAULT 1,
    ModifiedTime timestamp, ValidFrom date, ValidTo date, AddTypeID int REFERENCES AdType(AdTypeID), ProductID uuid REFERENCES Product(ID));
CREATE TABLE BlockGroup (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', Description varchar(500) NOT NULL DEFAULT '');
CREATE TABLE DaySession (ID uuid PRIMARY KEY, Name varchar(100) NOT NULL);
CREATE TABLE Block (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', ChanelID uuid REFERENCES Chanel(ID),
    DaySessionID uuid REFERENCES DaySession(ID), BlockGroupID uuid REFERENCES BlockGroup(ID));
CREATE TABLE BlockNames (ID uuid PRIMARY KEY, BlockID uuid NOT NULL REFERENCES Block(ID), Name varchar(200) NOT NULL, StartDate date NOT NULL, EndDate date NOT NULL,
    StartTime time NOT NULL, EndTime time NOT NULL);
CREATE TABLE SubBlock (ID uuid PRIMARY KEY, BlockID uuid NOT NULL REFERENCES Block(ID), Name varchar(50) NOT NULL UNIQUE, Ord int NOT NULL DEFAULT 0,
    StartTime time NOT NULL, EndTime time NOT NULL);
CREATE TABLE Slot (ID uuid PRIMARY KEY, SubBlockID uuid NOT NULL REFERENCES SubBlock(ID), SlotDate date NOT NULL, MaxDuration int NOT NULL, UNIQUE (SubBlockID, SlotDate));
CREATE TABLE Price (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', ValidFrom date NOT NULL, ValidTo date NOT NULL,
    Description varchar(500) NOT NULL DEFAULT '');
CREATE TABLE PriceDetail (ID uuid PRIMARY KEY, PriceID uuid NOT NULL REFERENCES Price(ID), BlockGroupID uuid NOT NULL REFERENCES BlockGroup(ID),
    Duration int NOT NULL, Amount numeric(18,2) NOT NULL DEFAULT 0, UNIQUE (PriceID, BlockGroupID, Duration));
CREATE TABLE PriorityPolicyDetail (ID uuid PRIMARY KEY, Code varchar(50) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', Position char(1) NOT NULL,
    Percentage numeric(9,2) NOT NULL DEFAULT 0);
CREATE TABLE BookScheduler (ID uuid PRIMARY KEY, Code varchar(100) NOT NULL UNIQUE, Name varchar(200) NOT NULL DEFAULT '', ChanelID uuid NOT NULL REFERENCES Chanel(ID),
    TapeID uuid NOT NULL REFERENCES Tape(ID), ContractSectionID uuid NOT NULL REFERENCES ContractSection(ID), ContractID uuid NOT NULL REFERENCES Contract(ID),
    RegisterDate date NOT NULL, ValidFrom date NOT NULL, ValidToDate date NOT NULL, Status int NOT NULL DEFAULT 0, Note varchar(500) NOT NULL DEFAULT '',
    SpotCount int NOT NULL DEFAULT 0, UserID uuid NOT NULL REFERENCES AppUser(ID));
CREATE TABLE Spot (ID uuid PRIMARY KEY, BookScheudlerID uuid NOT NULL REFERENCES BookScheduler(ID), SlotID uuid NOT NULL REFERENCES Slot(ID), BookDate date NOT NULL,
    Position char(1) NOT NULL, Ord int NOT NULL, Amount numeric(18,2) NOT NULL DEFAULT 0, PriorityAmount numeric(18,2) NOT NULL DEFAULT 0, Status int NOT NULL DEFAULT 0,
    Pending boolean NOT NULL DEFAULT false, IsBroadcasted boolean NOT NULL DEFAULT false, FixedTime boolean NOT NULL DEFAULT false,
    ScheduleTime time, BroadcastTime time, Description varchar(500) NOT NULL DEFAULT '');
