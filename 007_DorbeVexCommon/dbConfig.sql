-- Schema of dbConfig.mdb, the application database. The build makes bin/dbConfig.mdb from it
-- (dbConfig.targets). The declared types give the .NET types the code reads back: INT Int32,
-- TINYINT Byte, BIGINT Int64, DATETIME DateTime, TEXT String.

CREATE TABLE tbl_historymaster (
    tUsername TEXT,
    tStatus TEXT,
    dCompleted DATETIME
);

CREATE TABLE tbl_protect (
    tFname TEXT
);

CREATE TABLE tbl_task (
    taskId INT PRIMARY KEY,
    accountId BIGINT,
    taskType TINYINT,
    taskN TINYINT,
    taskTime DATETIME
);

CREATE TABLE tbl_LiveRecoveryConfig (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    account_id BIGINT,
    localFolder TEXT,
    remoteFolder TEXT,
    remoteSystem TEXT
);

CREATE TABLE tbl_Recover (
    id_account BIGINT,
    tSysName TEXT,
    tClientFname TEXT,
    tSpace INT,
    tDateClient DATETIME,
    tVlistpk INT,
    tDeltapk INT
);

-- The online accounts signed in on this computer, as the server gave them (SOSLibrary.Account).
CREATE TABLE tbl_account (
    id_account BIGINT PRIMARY KEY,
    tUsername TEXT,
    nSpaceKb BIGINT
);
