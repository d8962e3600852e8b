-- start.sh makes App_Data/centre.db from this file when it is absent
CREATE TABLE Center (center_id INTEGER PRIMARY KEY);
CREATE TABLE Technology (techId INTEGER PRIMARY KEY, techName TEXT);
CREATE TABLE Room (roomId INTEGER PRIMARY KEY, roomName TEXT, Strength INTEGER, supportTech TEXT, center_id INTEGER);
CREATE TABLE Batch (BatchId INTEGER PRIMARY KEY, bacthName TEXT, batchDays TEXT, center_id INTEGER, isScheduled BIT DEFAULT 0);
CREATE TABLE BatchSchedule (batchId INTEGER, day TEXT, startTime TEXT, endTime TEXT, roomId INTEGER);

INSERT INTO Center VALUES (1), (2);
INSERT INTO Technology VALUES (1, 'Java'), (2, '.NET'), (3, 'Python');
INSERT INTO Batch (bacthName, batchDays, center_id) VALUES ('Java Morning', 'Monday,Wednesday,Friday', 1),
    ('.NET Evening', 'Tuesday,Thursday', 1), ('Python Evening', 'Tuesday,Saturday', 1), ('Java Evening', 'Monday', 2);
