-- Part database (SinglePart.mdb): which package each part code uses, and its feeder settings.
-- PkgType names the package table in SinglePkg.mdb (LEAD, BGA, ODD).
CREATE TABLE [PART] (
    `Code` TEXT PRIMARY KEY,
    `PkgCode` TEXT,
    `PkgType` TEXT,
    `Feeder` TEXT,
    `Reel` TEXT,
    `PickAngle` REAL,
    `Pick_Delay` INTEGER,
    `FeederIndexPitch` TEXT,
    `PickRetry` INTEGER
);
