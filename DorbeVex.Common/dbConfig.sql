-- Schema of dbConfig.mdb, the application database. The build makes bin/dbConfig.mdb from it
-- (dbConfig.targets). The declared types give the .NET types the code reads back: INT Int32,
-- TINYINT Byte, BIGINT Int64, DATETIME DateTime, TEXT String.

CREATE TABLE tbl_historymaster (
    tUsername TEXT,
    tStatus TEXT,
    dCompleted DATETIME
);

-- The protect lists per login (SOSLibrary.SosClasses.ProtectListsService): nType 0 a file,
-- 1 a folder, 2 a live-protect file.
CREATE TABLE tbl_protect (
    tUsername TEXT,
    tFname TEXT,
    nType INT
);

CREATE TABLE tbl_task (
    taskId INT PRIMARY KEY,
    accountId BIGINT,
    taskType TINYINT,
    taskN TINYINT,
    taskTime DATETIME
);

-- The files live protect saw change, each waiting for its export to the upload agent
-- (SOSLibrary.SosClasses.LiveProtect).
CREATE TABLE tbl_liveBackupFilesToBeProcessed (
    tUsername TEXT,
    tFname TEXT
);

CREATE TABLE tbl_LiveRecoveryConfig (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    account_id BIGINT,
    localFolder TEXT,
    remoteFolder TEXT,
    remoteSystem TEXT
);

-- The account's versions stored on the server (SOSLibrary.RecoveryInfo.GrdService refreshes it);
-- nVer numbers the versions of one file (tVlistpk) from 1.
CREATE TABLE tbl_Recover (
    id_account BIGINT,
    tSysName TEXT,
    tClientFname TEXT,
    tSpace INT,
    tDateClient DATETIME,
    tVlistpk INT,
    tDeltapk INT,
    nVer INT
);

-- When the account's tbl_Recover rows were last refreshed in full (SOSLibrary.RecoveryInfo.RecoveryMax).
CREATE TABLE tbl_RecoverMax (
    id_account BIGINT PRIMARY KEY,
    dRefreshed DATETIME
);

-- The online accounts signed in on this computer, as the server gave them (SOSLibrary.Account).
CREATE TABLE tbl_account (
    id_account BIGINT PRIMARY KEY,
    tUsername TEXT,
    nSpaceKb BIGINT,
    -- The password the upload agent signs in with, and the account's backup options.
    tPassword TEXT,
    tCustomMask TEXT DEFAULT '',
    tEmailAddress TEXT DEFAULT '',
    bSummaryEmailReport BIT DEFAULT 0,
    nFileTypeFilter INT DEFAULT 0,
    tRecoveryPath TEXT,
    nAsyncThreads INT DEFAULT 15
);
