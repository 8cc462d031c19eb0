-- The global database: the companies and which user may open which company.
CREATE TABLE Company (
    Id INTEGER PRIMARY KEY,
    Guid TEXT NOT NULL UNIQUE,
    Name TEXT,
    State INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE CompanyUser (
    CompanyId INTEGER NOT NULL REFERENCES Company (Id),
    UserId INTEGER NOT NULL,
    PRIMARY KEY (CompanyId, UserId)
);
