-- A financial year's pharmacy database: the tables the models map and the procedures the code calls.
CREATE TABLE GeneralSetting (
  Parameter VARCHAR(100) NOT NULL PRIMARY KEY,
  Value LONGTEXT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE Setting (
  CpartyUsername VARCHAR(100) NULL,
  TaminUsername VARCHAR(100) NULL
) DEFAULT CHARSET = utf8mb4;
INSERT INTO Setting (CpartyUsername, TaminUsername) VALUES ('', '');

CREATE TABLE Warehouse (
  Id INT NOT NULL PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
) DEFAULT CHARSET = utf8mb4;
INSERT INTO Warehouse (Id, Name) VALUES (1, 'داروخانه');

CREATE TABLE CooprationInfo (
  Id INT NOT NULL PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE MedicationTerminology (
  Code VARCHAR(50) NOT NULL,
  Type INT NOT NULL,
  Alias VARCHAR(500) NULL,
  Term VARCHAR(500) NULL,
  PersianMeaning VARCHAR(500) NULL,
  TerminologyId VARCHAR(100) NULL,
  PRIMARY KEY (Code, Type)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE PISReceivedPrescription (
  Id CHAR(36) NOT NULL PRIMARY KEY,
  HID VARCHAR(50) NULL,
  Status INT NOT NULL DEFAULT 0,
  ErrorMessage VARCHAR(2000) NULL,
  AdmissionDate DATETIME NULL,
  AdmissionTypeCode VARCHAR(50) NULL,
  InsurerCode VARCHAR(50) NULL,
  InsurerName VARCHAR(200) NULL,
  InsuranceBoxCode VARCHAR(50) NULL,
  InsuranceBoxName VARCHAR(200) NULL,
  InsuredNumber VARCHAR(50) NULL,
  InsuranceExpirationDate DATETIME NULL,
  MedicalRecordNumber VARCHAR(50) NULL,
  Repeats INT NULL,
  MedicalID VARCHAR(50) NULL,
  MedicalFirstName VARCHAR(100) NULL,
  MedicalLastName VARCHAR(100) NULL,
  PrescriptionExpiryDate DATETIME NULL,
  IssueDate DATETIME NULL,
  FirstName VARCHAR(100) NULL,
  LastName VARCHAR(100) NULL,
  FatherName VARCHAR(200) NULL,
  BirthDate DATETIME NULL,
  IDCardNumber VARCHAR(50) NULL,
  NationalCode VARCHAR(20) NULL,
  GenderCode SMALLINT NULL,
  MobileNumber VARCHAR(50) NULL,
  FullAddress VARCHAR(500) NULL,
  HomeTel VARCHAR(50) NULL,
  JobCode VARCHAR(50) NULL,
  MaritalStatusCode VARCHAR(50) NULL,
  NationalityCode VARCHAR(50) NULL,
  PostalCode VARCHAR(50) NULL,
  EducationLevelCode VARCHAR(50) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE PISReceivedPrescriptionDetail (
  Id CHAR(36) NOT NULL PRIMARY KEY,
  PrescriptionId CHAR(36) NOT NULL,
  Term VARCHAR(500) NULL,
  eRxCode VARCHAR(50) NULL,
  FDOCode VARCHAR(50) NULL,
  FrequencyCode VARCHAR(50) NULL,
  RouteCode VARCHAR(50) NULL,
  ShapeCode VARCHAR(50) NULL,
  Description VARCHAR(2000) NULL,
  TotalNumber DOUBLE NULL,
  PatientInstruction VARCHAR(2000) NULL,
  SiteCode VARCHAR(50) NULL,
  SiteTerm VARCHAR(500) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE PISReceivedPrescriptionDetailIngredients (
  Id CHAR(36) NOT NULL PRIMARY KEY,
  PrescriptionDetailId CHAR(36) NOT NULL,
  eRxCode VARCHAR(50) NULL,
  FDOCode VARCHAR(50) NULL,
  Term VARCHAR(500) NULL,
  Amount DOUBLE NULL,
  AmountUnit VARCHAR(50) NULL,
  AmountMax DOUBLE NULL,
  AmountMaxUnit VARCHAR(50) NULL,
  RoleCode VARCHAR(50) NULL,
  RoleTerm VARCHAR(500) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE PISPyramidPrescription (
  Id DECIMAL(18, 0) NOT NULL PRIMARY KEY,
  HID VARCHAR(50) NULL,
  NationalCode VARCHAR(20) NULL,
  BirthYear INT NOT NULL DEFAULT 0,
  Mobile VARCHAR(50) NULL,
  Tel VARCHAR(50) NULL,
  InsuranceCode VARCHAR(50) NULL,
  InsuredNumber VARCHAR(50) NULL,
  PrescriberCode VARCHAR(50) NULL,
  PrescriberName VARCHAR(100) NULL,
  PrescriberLastName VARCHAR(100) NULL,
  CompositionUID VARCHAR(100) NULL,
  PatientUID VARCHAR(100) NULL,
  AdmissionDateTime DATETIME NOT NULL,
  TechnicalCost DECIMAL(18, 2) NOT NULL DEFAULT 0,
  TotalCost DECIMAL(18, 2) NOT NULL DEFAULT 0,
  PharmacyTechniciansNationalCode VARCHAR(20) NULL,
  PharmacyTechniciansFirstName VARCHAR(100) NULL,
  PharmacyTechniciansLastName VARCHAR(100) NULL,
  PrescribingPhysiciansId VARCHAR(50) NULL,
  PrescribingPhysiciansFirstName VARCHAR(100) NULL,
  PrescribingPhysiciansLastName VARCHAR(100) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE PISPyramidPrescriptionDetail (
  Id DECIMAL(18, 0) NOT NULL PRIMARY KEY,
  PrescriptionId DECIMAL(18, 0) NOT NULL,
  ParentId DECIMAL(18, 0) NOT NULL DEFAULT 0,
  RowNumber VARCHAR(50) NULL,
  IRC VARCHAR(50) NULL,
  Name VARCHAR(500) NOT NULL,
  TotalNumber DECIMAL(18, 2) NOT NULL DEFAULT 0,
  FrequencyCode VARCHAR(50) NULL,
  FrequencyTerm VARCHAR(500) NULL,
  RouteCode VARCHAR(50) NULL,
  RouteTerm VARCHAR(500) NULL,
  PatientCost DECIMAL(18, 2) NOT NULL DEFAULT 0,
  InsuranceCost DECIMAL(18, 2) NOT NULL DEFAULT 0,
  Description VARCHAR(2000) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE PISSenderPrescription (
  Id CHAR(36) NOT NULL PRIMARY KEY,
  PrescriptionId DECIMAL(18, 0) NOT NULL,
  Status INT NOT NULL DEFAULT 0,
  SendDate DATETIME NULL,
  ResponseDate DATETIME NULL,
  MessageUId VARCHAR(100) NULL,
  CompositionUID VARCHAR(100) NULL,
  PatientUID VARCHAR(100) NULL,
  ErrorCategoryCritical VARCHAR(200) NULL,
  ErrorCategoryType VARCHAR(200) NULL,
  ErrorDescription VARCHAR(2000) NULL,
  ErrorMessage VARCHAR(2000) NULL,
  ErrorSolution VARCHAR(2000) NULL,
  NormalizedErrorMessage VARCHAR(2000) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE PISGetActivePrescriptionId (
  Id CHAR(36) NOT NULL PRIMARY KEY,
  Code VARCHAR(50) NOT NULL,
  IsPersonIdentifier TINYINT(1) NOT NULL DEFAULT 0,
  Status INT NOT NULL DEFAULT 0,
  ErrorMessage VARCHAR(2000) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE PISGetActivePrescriptionIdDetail (
  Id CHAR(36) NOT NULL PRIMARY KEY,
  ActivePrescriptionId CHAR(36) NOT NULL,
  HID VARCHAR(50) NULL,
  InsuranceCode VARCHAR(50) NULL
) DEFAULT CHARSET = utf8mb4;

DELIMITER //
-- An Unchecked (0) sender row becomes Unsent (1) when its prescription exists, else Error (3);
-- then the prescription and its rows are returned.
CREATE PROCEDURE PISCheckPrescription(IN PrescriptionId DECIMAL(18, 0))
BEGIN
  UPDATE PISSenderPrescription s
     SET s.Status = IF(EXISTS(SELECT 1 FROM PISPyramidPrescription p WHERE p.Id = PrescriptionId), 1, 3)
   WHERE s.PrescriptionId = PrescriptionId AND s.Status = 0;
  SELECT p.* FROM PISPyramidPrescription p WHERE p.Id = PrescriptionId;
  SELECT d.* FROM PISPyramidPrescriptionDetail d WHERE d.PrescriptionId = PrescriptionId;
END //
DELIMITER ;

CREATE TABLE SalamatInsurancePrescriptions (
  Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PrescriptionId DECIMAL(18, 0) NOT NULL,
  SendStatus INT NOT NULL DEFAULT 0,
  SendDate DATETIME NULL,
  ErrorCode VARCHAR(50) NULL,
  ErrorMessage VARCHAR(2000) NULL,
  ResultId BIGINT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE DrugCoding (
  Id INT NOT NULL PRIMARY KEY,
  IRCCode VARCHAR(50) NULL,
  GTINCode VARCHAR(50) NULL,
  GenericCode VARCHAR(50) NULL,
  ERXCode VARCHAR(50) NULL,
  ATCCode VARCHAR(50) NULL,
  EnName VARCHAR(500) NULL,
  FaName VARCHAR(500) NULL,
  GenericName VARCHAR(500) NULL,
  ProduceCompanyId INT NOT NULL DEFAULT 0,
  Scope INT NOT NULL DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE InsuranceOrganizations (
  Id INT NOT NULL PRIMARY KEY,
  Name VARCHAR(200) NULL,
  LastUpdate DATETIME NOT NULL,
  LastUpdateApplied DATETIME NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE DrugPriceDescriptions (
  Id INT NOT NULL PRIMARY KEY,
  Description VARCHAR(2000) NULL,
  InsuranceOrgCode INT NOT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE DrugPrices (
  Id BIGINT NOT NULL PRIMARY KEY,
  NationalCode VARCHAR(50) NULL,
  DrugCode VARCHAR(50) NULL,
  BrandCode VARCHAR(50) NULL,
  OrgCode INT NOT NULL DEFAULT 0,
  InsuranceOrgCode INT NOT NULL,
  Price DECIMAL(18, 2) NOT NULL DEFAULT 0,
  PatientPercent DECIMAL(18, 2) NOT NULL DEFAULT 0,
  GenericName VARCHAR(500) NULL,
  `Condition` VARCHAR(2000) NULL,
  Dosage VARCHAR(200) NULL,
  Form VARCHAR(200) NULL
) DEFAULT CHARSET = utf8mb4;

DELIMITER //
-- The pharmacy's prescription as Salamat Insurance takes it, then its drugs.
CREATE PROCEDURE sp_SIOGetPrescriptionByID(IN PrescriptionId DECIMAL(18, 0))
BEGIN
  SELECT p.Id AS prescriptionId, p.NationalCode AS nationalCode, p.PrescriberCode AS physicianMedicalNo,
         DATE_FORMAT(p.AdmissionDateTime, '%Y-%m-%d') AS prescriptionDate
    FROM PISPyramidPrescription p WHERE p.Id = PrescriptionId;
  SELECT d.IRC AS drugCode, d.TotalNumber AS count, d.PatientCost + d.InsuranceCost AS price
    FROM PISPyramidPrescriptionDetail d WHERE d.PrescriptionId = PrescriptionId;
END //
DELIMITER ;
