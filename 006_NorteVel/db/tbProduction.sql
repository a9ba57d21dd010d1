-- The remote production table CDBRemote writes (one row per machine), for MariaDB: the code's
-- dbo.tbProduction is table tbProduction in the database named dbo.
CREATE TABLE IF NOT EXISTS tbProduction (
    Machine       VARCHAR(50) NOT NULL PRIMARY KEY,
    PlanCount     INT,
    ProduceCount  INT,
    BlockCount    INT,
    BadBlockCount INT,
    TotalStep     INT,
    Speed         INT,
    State         INT,
    MWork         INT,
    Message       TEXT
);
