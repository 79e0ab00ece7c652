-- System database: the companies and their databases, and the UP_OnLine defined logins.
-- DBServer is written as host or host,port.
CREATE TABLE "MSD_Companies" (
    "Company" varchar(20) PRIMARY KEY,
    "DBServer" varchar(100) NOT NULL,
    "DBName" varchar(100) NOT NULL,
    "DBLogin" varchar(100),
    "DBPassword" varchar(100),
    "DBTimeout" integer
);
CREATE TABLE "MSD_Logins" (
    "Login" varchar(100) PRIMARY KEY,
    "DefinedLogin" varchar(100)
);
