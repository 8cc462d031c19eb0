-- One database per company.
CREATE TABLE CompanyEntityPro (
    Id INTEGER PRIMARY KEY,
    Name TEXT, Name2 TEXT, Betriebsnr TEXT,
    CreatedOn DATETIME, CreatedBy TEXT, ModifiedOn DATETIME, ModifiedBy TEXT,
    Waehrung INTEGER, Kostenstellen INTEGER, Datev INTEGER, USTpflichtig INTEGER,
    Mahnung1 INTEGER, Mahnung2 INTEGER, Mahnung3 INTEGER,
    VatId TEXT, KtoRahmen TEXT, WJahrMon INTEGER, KontoLen INTEGER, MahnungsArt INTEGER, ErstesEuroJahr INTEGER,
    Mahngebuehr1 REAL, Mahngebuehr2 REAL, Mahngebuehr3 REAL, Mahnzinsen REAL, Mahnbetrag REAL,
    Fmahnbetrag INTEGER, Fmahnberechnung INTEGER, Reserved TEXT, lReserved INTEGER, PeriodeMax INTEGER,
    HandelsRegisterNr TEXT, RegisterGericht TEXT, Steuer TEXT, VOKSClient INTEGER
);

CREATE TABLE CompanyAddressEntityPro (
    Id INTEGER PRIMARY KEY,
    CompanyId INTEGER, AddressType INTEGER,
    Street TEXT, StreetNumber TEXT, PostalCode TEXT, City TEXT, AddressSupplement TEXT,
    FederalState INTEGER, Country INTEGER,
    CreatedOn DATETIME, CreatedBy TEXT, ModifiedOn DATETIME, ModifiedBy TEXT
);

CREATE TABLE TaxOfficeEntityPro (
    Id INTEGER PRIMARY KEY,
    Name TEXT, CompanyId INTEGER, Type INTEGER, Number INTEGER, CompanyTaxNumber TEXT,
    FibuKto INTEGER, LstAnmeldung INTEGER,
    CreatedOn DATETIME, CreatedBy TEXT, ModifiedOn DATETIME, ModifiedBy TEXT
);

CREATE TABLE TaxOfficeAddressEntityPro (
    Id INTEGER PRIMARY KEY,
    TaxOfficeId INTEGER, AddressType INTEGER,
    Street TEXT, StreetNumber TEXT, PostalCode TEXT, City TEXT, AddressSupplement TEXT,
    FederalState INTEGER, Country INTEGER,
    CreatedOn DATETIME, CreatedBy TEXT, ModifiedOn DATETIME, ModifiedBy TEXT
);

-- CommType 3 is the telephone, 8 the e-mail address.
CREATE TABLE TaxOfficeCommEntityPro (
    Id INTEGER PRIMARY KEY,
    TaxOfficeId INTEGER, CommType INTEGER, CommValue TEXT
);

-- FatherId 0 is a root group.
CREATE TABLE GroupEntity (
    Id INTEGER PRIMARY KEY,
    FatherId INTEGER NOT NULL DEFAULT 0,
    Name TEXT
);

-- A group with subgroups can't be deleted; one with employees is kept by their foreign key.
CREATE TRIGGER GroupEntityWithSubgroups BEFORE DELETE ON GroupEntity
WHEN EXISTS (SELECT 1 FROM GroupEntity WHERE FatherId = OLD.Id)
BEGIN
    SELECT RAISE(ABORT, 'group has subgroups');
END;

CREATE TABLE EmployeeGroupEntity (
    Id INTEGER PRIMARY KEY,
    Name TEXT
);

CREATE TABLE Employee (
    Id INTEGER PRIMARY KEY,
    Number INTEGER, FirstName TEXT, LastName TEXT, BirthName TEXT,
    Salutation TEXT, Title TEXT, NamePrefix TEXT, NameSupplement TEXT,
    DateOfBirth DATETIME, Gender INTEGER, Disability INTEGER, DisabilityClaim INTEGER,
    EmploymentBegin DATETIME, EmploymentEnd DATETIME, EmploymentEndReason TEXT,
    Street TEXT, StreetNumber TEXT, PostalCode TEXT, City TEXT, State TEXT, Country TEXT, AddressSupplement TEXT,
    TelCompany TEXT, TelCompany2 TEXT, TelPrivate TEXT, TelPrivate2 TEXT,
    EMailCompany TEXT, EMailPrivate TEXT, FaxCompany TEXT, FaxPrivate TEXT,
    GroupId INTEGER REFERENCES GroupEntity (Id),
    BossId INTEGER REFERENCES Employee (Id) ON DELETE SET NULL,
    bGesperrt INTEGER NOT NULL DEFAULT 0
);

-- The groups and the employees assigned to a user.
CREATE TABLE GroupUser (
    UserId INTEGER NOT NULL,
    GroupId INTEGER NOT NULL REFERENCES GroupEntity (Id) ON DELETE CASCADE
);

CREATE TABLE EmployeeUser (
    UserId INTEGER NOT NULL,
    EmployeeId INTEGER NOT NULL REFERENCES Employee (Id) ON DELETE CASCADE
);
