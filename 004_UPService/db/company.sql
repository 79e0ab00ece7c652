-- Company database: the module marker, the workers, their UP_OnLine parameters, the requests and
-- their notifications. Status of a request: 0 waiting, 1 running, 2 done, 3 failed.
-- NotifyType: 1 success, 2 failure.
CREATE TABLE "TB_DBMark" (
    "Application" varchar(50) NOT NULL,
    "Module" varchar(50) NOT NULL,
    "DBRelease" integer NOT NULL,
    "Status" varchar(1) NOT NULL
);
CREATE TABLE "RM_Workers" (
    "WorkerID" integer NOT NULL,
    "Branch" varchar(20) NOT NULL,
    "Login" varchar(100) NOT NULL,
    "EMail" varchar(200),
    PRIMARY KEY ("Branch", "WorkerID")
);
CREATE TABLE "K2_Parameters_UP_OnLine" (
    "Branch" varchar(20) NOT NULL,
    "WorkerID" integer NOT NULL,
    "ImportOnService" varchar(1),
    "ExportOnService" varchar(1),
    "ObjectOnService" varchar(1),
    "ShellOnService" varchar(1),
    "SQLOnService" varchar(1),
    "NotifySuccess" varchar(1),
    "NotifyFailure" varchar(1)
);
CREATE TABLE "UP_OnLine_Requests" (
    "RequestGUID" varchar(36) PRIMARY KEY,
    "RequestUser" varchar(100) NOT NULL,
    "RequestDate" timestamp NOT NULL,
    "RequestDescription" varchar(200),
    "RunAtDate" timestamp,
    "Task" varchar(50),
    "TaskDescription" varchar(200),
    "TaskStep" integer,
    "Status" varchar(1) NOT NULL,
    "ResponseDate" timestamp,
    "ResponseEndDate" timestamp,
    "RecordCount" integer,
    "DoneRecord" integer,
    "BadRecord" integer,
    "ResponseMessage" varchar(500),
    "LogFile" varchar(260),
    "LogErrors" integer,
    "LogWarnings" integer,
    "LogMessages" integer
);
CREATE TABLE "UP_OnLine_Notify" (
    "NotifyGUID" varchar(36) PRIMARY KEY,
    "NotifyType" integer NOT NULL,
    "NotifyUser" varchar(100) NOT NULL,
    "NotifyDate" timestamp NOT NULL,
    "RequestGUID" varchar(36),
    "SentDate" timestamp
);
