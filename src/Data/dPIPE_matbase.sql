-- Materials base dPIPE_matbase.tcm (SQLite). The build runs this script through the sqlite3 CLI
-- and puts the base next to TCalc.exe (target MakeMatbase in TCalc.csproj).
--
-- materials: one row per norm and material. norm is the upper-case Norms name, tablename the
-- stress table, yearstable the table of its service lives (thousand hours; "0" = none),
-- bottom/top the temperature range of the table (-1 = none), mtype CS/CMV/AUS,
-- mat_dP the material's name in the pipeline-analysis program.
-- Stress tables:
--   RD, EN, ENB, EN10: temp [C] and one column "year<life>" per service life with the allowable
--   stress [MPa]; the column name is the life with its decimal separator removed (0.1 -> year01).
--   PNAE, PNAE2021: temp, ultimstr (Rm), yeldstr (Rp0.2) and optional "year<life>" columns with
--   the long-term strength; -1 where the norm gives none (no creep at that temperature).
-- Rows ascending by temperature, years tables ascending by life.

PRAGMA encoding = 'UTF-8';
BEGIN TRANSACTION;

CREATE TABLE materials (norm TEXT NOT NULL, mat TEXT NOT NULL, bottom INTEGER NOT NULL, top INTEGER NOT NULL,
    mtype TEXT NOT NULL, tablename TEXT NOT NULL, yearstable TEXT NOT NULL, mat_dP TEXT NOT NULL, prokat TEXT NOT NULL);

CREATE TABLE normName (norm TEXT NOT NULL, name TEXT NOT NULL);
INSERT INTO normName VALUES
    ('RD', 'РД 10-249-98'),
    ('PNAE', 'ПНАЭ Г-7-002-86'),
    ('PNAE2021', 'ГОСТ Р 59115.8-2021'),
    ('EN', 'EN 13480-3'),
    ('ENB', 'EN 13480-3 app B'),
    ('EN10', 'EN 10253-2');

-- which norm serves which element class (columns = lower-case class names)
CREATE TABLE normsForDetails (norm TEXT NOT NULL, pipe INTEGER, elbow INTEGER, reducer INTEGER, tee INTEGER, "end" INTEGER);
INSERT INTO normsForDetails VALUES
    ('RD', 1, 1, 1, 1, 1),
    ('PNAE', 1, 1, 1, 1, 1),
    ('PNAE2021', 1, 1, 1, 1, 1),
    ('EN', 1, 1, 1, 1, 1),
    ('ENB', 0, 1, 0, 0, 0),
    ('EN10', 0, 0, 0, 1, 0);

---------------------------------------------------------------------------------------------------
-- RD 10-249-98, nominal allowable stresses [MPa] for service lives of 10, 100, 200, 300 thousand h
---------------------------------------------------------------------------------------------------
CREATE TABLE rd20years (year REAL NOT NULL);
INSERT INTO rd20years VALUES (10), (100), (200), (300);

CREATE TABLE rd20 (temp INTEGER NOT NULL, year10 REAL NOT NULL, year100 REAL NOT NULL, year200 REAL NOT NULL, year300 REAL NOT NULL);
INSERT INTO rd20 VALUES
    (20, 147, 147, 147, 147),
    (100, 142, 142, 142, 142),
    (150, 139, 139, 139, 139),
    (200, 136, 136, 136, 136),
    (250, 132, 132, 132, 132),
    (300, 119, 119, 119, 119),
    (350, 108, 108, 108, 108),
    (380, 101, 101, 101, 101),
    (400, 96, 87, 81, 77),
    (420, 88, 74, 68, 64),
    (450, 73, 55, 49, 45);

CREATE TABLE rd09g2s (temp INTEGER NOT NULL, year10 REAL NOT NULL, year100 REAL NOT NULL, year200 REAL NOT NULL, year300 REAL NOT NULL);
INSERT INTO rd09g2s VALUES
    (20, 170, 170, 170, 170),
    (100, 160, 160, 160, 160),
    (150, 156, 156, 156, 156),
    (200, 150, 150, 150, 150),
    (250, 144, 144, 144, 144),
    (300, 134, 134, 134, 134),
    (350, 123, 123, 123, 123),
    (400, 108, 97, 90, 86),
    (420, 96, 82, 75, 71),
    (450, 78, 60, 53, 49);

CREATE TABLE rd12h18n10t (temp INTEGER NOT NULL, year10 REAL NOT NULL, year100 REAL NOT NULL, year200 REAL NOT NULL, year300 REAL NOT NULL);
INSERT INTO rd12h18n10t VALUES
    (20, 140, 140, 140, 140),
    (100, 133, 133, 133, 133),
    (150, 128, 128, 128, 128),
    (200, 124, 124, 124, 124),
    (250, 120, 120, 120, 120),
    (300, 115, 115, 115, 115),
    (350, 112, 112, 112, 112),
    (400, 108, 108, 108, 108),
    (450, 105, 105, 105, 105),
    (500, 102, 102, 102, 102),
    (550, 99, 87, 80, 76),
    (600, 85, 63, 56, 52);

INSERT INTO materials VALUES
    ('RD', '20', 20, 450, 'CS', 'rd20', 'rd20years', '$20', 'труба'),
    ('RD', '09Г2С', 20, 450, 'CS', 'rd09g2s', 'rd20years', '$09Г2С', 'лист'),
    ('RD', '12Х18Н10Т', 20, 600, 'AUS', 'rd12h18n10t', 'rd20years', '$12Х18Н10Т', 'труба');

---------------------------------------------------------------------------------------------------
-- PNAE G-7-002-86: ultimate strength Rm, yield strength Rp0.2 and long-term strength [MPa]
-- (service lives 10, 30, 100, 200 thousand h)
---------------------------------------------------------------------------------------------------
CREATE TABLE pnae08h18n10tyears (year REAL NOT NULL);
INSERT INTO pnae08h18n10tyears VALUES (10), (30), (100), (200);

CREATE TABLE pnae20 (temp INTEGER NOT NULL, ultimstr INTEGER NOT NULL, yeldstr INTEGER NOT NULL);
INSERT INTO pnae20 VALUES
    (20, 412, 245),
    (100, 402, 226),
    (150, 392, 216),
    (200, 382, 206),
    (250, 372, 196),
    (300, 353, 177),
    (350, 333, 167);

CREATE TABLE pnae09g2s (temp INTEGER NOT NULL, ultimstr INTEGER NOT NULL, yeldstr INTEGER NOT NULL);
INSERT INTO pnae09g2s VALUES
    (20, 471, 294),
    (100, 451, 275),
    (150, 441, 265),
    (200, 431, 255),
    (250, 412, 245),
    (300, 392, 226),
    (350, 372, 206);

CREATE TABLE pnae08h18n10t (temp INTEGER NOT NULL, ultimstr INTEGER NOT NULL, yeldstr INTEGER NOT NULL,
    year10 REAL NOT NULL, year30 REAL NOT NULL, year100 REAL NOT NULL, year200 REAL NOT NULL);
INSERT INTO pnae08h18n10t VALUES
    (20, 490, 196, -1, -1, -1, -1),
    (100, 451, 177, -1, -1, -1, -1),
    (200, 431, 167, -1, -1, -1, -1),
    (300, 412, 157, -1, -1, -1, -1),
    (350, 402, 152, -1, -1, -1, -1),
    (400, 392, 147, -1, -1, -1, -1),
    (450, 382, 142, 314, 294, 275, 265),
    (500, 372, 137, 275, 250, 226, 211),
    (550, 353, 132, 220, 196, 172, 160),
    (600, 324, 127, 162, 142, 122, 112);

INSERT INTO materials VALUES
    ('PNAE', '20', 20, 350, 'CS', 'pnae20', '0', '$20', 'труба'),
    ('PNAE', '09Г2С', 20, 350, 'CS', 'pnae09g2s', '0', '$09Г2С', 'лист'),
    ('PNAE', '08Х18Н10Т', 20, 600, 'AUS', 'pnae08h18n10t', 'pnae08h18n10tyears', '$08Х18Н10Т', 'труба');

---------------------------------------------------------------------------------------------------
-- GOST R 59115.8-2021 (material properties as in PNAE G-7-002-86). The material list for this
-- norm is taken from PNAE, so it holds the same materials.
---------------------------------------------------------------------------------------------------
CREATE TABLE pnae2021_20 AS SELECT * FROM pnae20;
CREATE TABLE pnae2021_09g2s AS SELECT * FROM pnae09g2s;
CREATE TABLE pnae2021_08h18n10t AS SELECT * FROM pnae08h18n10t;

INSERT INTO materials VALUES
    ('PNAE2021', '20', 20, 350, 'CS', 'pnae2021_20', '0', '$20', 'труба'),
    ('PNAE2021', '09Г2С', 20, 350, 'CS', 'pnae2021_09g2s', '0', '$09Г2С', 'лист'),
    ('PNAE2021', '08Х18Н10Т', 20, 600, 'AUS', 'pnae2021_08h18n10t', 'pnae08h18n10tyears', '$08Х18Н10Т', 'труба');

---------------------------------------------------------------------------------------------------
-- EN 13480-3: allowable stress f = min(ReH/1.5 or Rp0.2,t/1.5; Rm/2.4) [MPa], creep range SR/1.25,
-- with the strengths of EN 10216-2 (tubes) / EN 10028-2; service lives 10, 100, 200 thousand h
---------------------------------------------------------------------------------------------------
CREATE TABLE enp235ghyears (year REAL NOT NULL);
INSERT INTO enp235ghyears VALUES (10), (100), (200);

CREATE TABLE enp235gh (temp INTEGER NOT NULL, year10 REAL NOT NULL, year100 REAL NOT NULL, year200 REAL NOT NULL);
INSERT INTO enp235gh VALUES
    (20, 150, 150, 150),
    (100, 132, 132, 132),
    (150, 124.7, 124.7, 124.7),
    (200, 113.3, 113.3, 113.3),
    (250, 100, 100, 100),
    (300, 88, 88, 88),
    (350, 80, 80, 80),
    (400, 74.7, 74.7, 74.7);

CREATE TABLE enp265ghyears AS SELECT * FROM enp235ghyears;
CREATE TABLE enp265gh (temp INTEGER NOT NULL, year10 REAL NOT NULL, year100 REAL NOT NULL, year200 REAL NOT NULL);
INSERT INTO enp265gh VALUES
    (20, 170.8, 170.8, 170.8),
    (100, 150.7, 150.7, 150.7),
    (150, 142, 142, 142),
    (200, 128, 128, 128),
    (250, 114, 114, 114),
    (300, 102.7, 102.7, 102.7),
    (350, 94, 94, 94),
    (400, 89.3, 89.3, 89.3);

CREATE TABLE en16mo3years AS SELECT * FROM enp235ghyears;
CREATE TABLE en16mo3 (temp INTEGER NOT NULL, year10 REAL NOT NULL, year100 REAL NOT NULL, year200 REAL NOT NULL);
INSERT INTO en16mo3 VALUES
    (20, 186.7, 186.7, 186.7),
    (100, 162, 162, 162),
    (150, 158, 158, 158),
    (200, 149.3, 149.3, 149.3),
    (250, 136.7, 136.7, 136.7),
    (300, 115.3, 115.3, 115.3),
    (350, 106, 106, 106),
    (400, 104, 104, 104),
    (450, 100, 100, 100),
    (500, 97.3, 97.3, 92.8);

INSERT INTO materials VALUES
    ('EN', 'P235GH', 20, 400, 'CS', 'enp235gh', 'enp235ghyears', '$P235GH', 'труба'),
    ('EN', 'P265GH', 20, 400, 'CS', 'enp265gh', 'enp265ghyears', '$P265GH', 'труба'),
    ('EN', '16Mo3', 20, 500, 'CMV', 'en16mo3', 'en16mo3years', '$16Mo3', 'лист');

---------------------------------------------------------------------------------------------------
-- EN 13480-3 app. B (bends) and EN 10253-2 (fittings): the same allowable stresses
---------------------------------------------------------------------------------------------------
CREATE TABLE enbp235gh AS SELECT * FROM enp235gh;
CREATE TABLE enbp235ghyears AS SELECT * FROM enp235ghyears;
CREATE TABLE enbp265gh AS SELECT * FROM enp265gh;
CREATE TABLE enbp265ghyears AS SELECT * FROM enp235ghyears;
CREATE TABLE en10p235gh AS SELECT * FROM enp235gh;
CREATE TABLE en10p235ghyears AS SELECT * FROM enp235ghyears;
CREATE TABLE en10p265gh AS SELECT * FROM enp265gh;
CREATE TABLE en10p265ghyears AS SELECT * FROM enp235ghyears;

INSERT INTO materials VALUES
    ('ENB', 'P235GH', 20, 400, 'CS', 'enbp235gh', 'enbp235ghyears', '$P235GH', 'труба'),
    ('ENB', 'P265GH', 20, 400, 'CS', 'enbp265gh', 'enbp265ghyears', '$P265GH', 'труба'),
    ('EN10', 'P235GH', 20, 400, 'CS', 'en10p235gh', 'en10p235ghyears', '$P235GH', 'труба'),
    ('EN10', 'P265GH', 20, 400, 'CS', 'en10p265gh', 'en10p265ghyears', '$P265GH', 'труба');

COMMIT;
