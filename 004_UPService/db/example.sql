-- Example data for a try (README): company C1 in database C1DB, its owner c1owner is worker 7 of
-- branch B1 with notify on success and failure; requests of several ages and one notification.
-- Load the first part into LANNETOROsysDB, the second (after \connect) into C1DB.
INSERT INTO "MSD_Companies" VALUES ('C1', '127.0.0.1,54329', 'C1DB', 'c1owner', 'c1pass', 30);
\connect C1DB c1owner
INSERT INTO "TB_DBMark" VALUES ('SpeedUP', 'UP_OnLine', 51, '1');
INSERT INTO "RM_Workers" VALUES (7, 'B1', 'c1owner', 'anna@localhost');
INSERT INTO "K2_Parameters_UP_OnLine" VALUES ('B1', 7, '1', NULL, NULL, NULL, '1', '1', '1');
INSERT INTO "UP_OnLine_Requests" ("RequestGUID", "RequestUser", "RequestDate", "RequestDescription", "Status") VALUES
    ('f-old', 'c1owner', localtimestamp - interval '800 hours', 'old failed import', '3'),
    ('f-new', 'c1owner', localtimestamp - interval '10 hours', 'recent failed import', '3'),
    ('d-old', 'c1owner', localtimestamp - interval '200 hours', 'old done export', '2'),
    ('w-old', 'c1owner', localtimestamp - interval '1000 hours', 'old waiting import', '0');
INSERT INTO "UP_OnLine_Requests" VALUES ('d-new', 'c1owner', localtimestamp - interval '1 hour', 'Import of salaries',
    localtimestamp - interval '1 hour', 'IMP', 'Salary import', 2, '2', localtimestamp - interval '50 minutes',
    localtimestamp - interval '45 minutes', 120, 118, 2, 'Two rows rejected', '/tmp/imp.log', 2, 1, 10);
INSERT INTO "UP_OnLine_Notify" VALUES ('n-1', 1, 'c1owner', localtimestamp - interval '44 minutes', 'd-new', NULL);
