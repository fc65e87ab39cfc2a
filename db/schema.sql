-- Schema of the school grade-book database (MariaDB 10.11) used by all four parts:
-- 001_DataLogic, 002_Migracija, 003_NastavnickiForms and 004_Statistika.
-- It holds every table and column that their SQL reads or writes, and nothing more.
-- Load it into an existing, empty database:  mariadb DBNAME < db/schema.sql
-- No foreign keys, triggers or data.
--
-- Column ORDER matters in ucenik, odeljenje, dnevnik, nastavnik_predmet_odeljenje,
-- ucenik_strani_jezik and odeljenje_predmet (Migracija inserts into them by position, without a
-- column list) and in ucenik_izostanci (DBSelect.GetStudentAbsenceClasses reads select * by index).
-- Columns named kol_N are positions that no SQL in the code names. Only their place and the kind
-- of value written there are known, N being the 0-based position.
-- Flags are INT, not TINYINT(1), because Connector/NET would hand TINYINT(1) back as a boolean.
-- With the MySql.Data in use, GetString throws on INT, DECIMAL and DATE columns while GetInt32 and
-- GetInt16 accept a VARCHAR holding digits, so a column read both ways is VARCHAR.

SET NAMES utf8mb4;

-- One row: the current school year, its two halves and the school header.
CREATE TABLE skolska_godina (
  skolska_god   VARCHAR(20)  NOT NULL,
  prvo_pocetak  DATE         NOT NULL,
  prvo_kraj     DATE         NOT NULL,
  drugo_poc     DATE         NOT NULL,
  drugo_kraj    DATE         NOT NULL,
  naziv_skole   VARCHAR(255) NOT NULL,
  direktor      VARCHAR(255) NOT NULL,
  direktor_pin  VARCHAR(50)  NOT NULL
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE nastavnik (
  jmbg_nastavnik VARCHAR(20)  NOT NULL,
  ime            VARCHAR(100) NOT NULL,
  prezime        VARCHAR(100) NOT NULL,
  pin            VARCHAR(50)  NOT NULL,
  PRIMARY KEY (jmbg_nastavnik),
  KEY (pin)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE predmet (
  id_predmeta INT          NOT NULL,
  naziv       VARCHAR(255) NOT NULL,
  PRIMARY KEY (id_predmeta)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- id_predmeta is text here: DBSelect.getAllTeacherSubjects reads it with GetString.
CREATE TABLE nastavnik_predmet (
  jmbg_nastavnik VARCHAR(20) NOT NULL,
  id_predmeta    VARCHAR(20) NOT NULL,
  KEY (jmbg_nastavnik)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 9 columns by position (Migracija MigrateForm.MigrateClasses):
-- (id, razred, indeks, class teacher or null, null, old col 5, 6, 7, 8).
-- Positions 5 to 8 are text because Migracija reads them from the old year with GetString.
CREATE TABLE odeljenje (
  id_odeljenja   INT          NOT NULL,       -- 0  explicit ids 1..n from Migracija
  razred         VARCHAR(10)  NOT NULL,       -- 1  grade I, II, III, IV
  indeks         VARCHAR(10)  NULL,           -- 2  class index within the grade
  jmbg_nastavnik VARCHAR(20)  NULL,           -- 3  class teacher, null for a new first grade
  kol_4          VARCHAR(255) NULL,           -- 4  always null from Migracija
  sifra_stepena  VARCHAR(10)  NOT NULL,       -- 5  school level III or IV (Helper.needMigrate)
  oznaka_smera   VARCHAR(20)  NOT NULL,       -- 6  track, joined to razred_predmet.sifra_obr_prof
  kol_7          VARCHAR(255) NULL,           -- 7  copied from the old year
  kol_8          VARCHAR(255) NULL,           -- 8  copied from the old year
  PRIMARY KEY (id_odeljenja),
  KEY (jmbg_nastavnik)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 4 columns by position (MigrateForm.SetTeacherSubjectClass): (id_predmeta, id_odeljenja, jmbg, 0).
-- id_predmeta is text: DBSelect reads it with GetString, Migracija with GetInt32 (works on digits).
CREATE TABLE nastavnik_predmet_odeljenje (
  id_predmeta    VARCHAR(20) NOT NULL,        -- 0
  id_odeljenja   INT         NOT NULL,        -- 1
  jmbg_nastavnik VARCHAR(20) NOT NULL,        -- 2
  kol_3          INT         NULL,            -- 3  always 0 from Migracija
  KEY (jmbg_nastavnik),
  KEY (id_odeljenja)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 25 columns by position (MigrateForm.MigrateStudents and MigrateStudentsWithoutClass):
-- (old 0, null, null, new class id or null, old 4 .. old 23, old 7 again).
-- Old positions 5, 15 and 16 are read with GetInt32, 13 with GetDateTime, the rest with GetString.
CREATE TABLE ucenik (
  jmbg_ucenik    VARCHAR(20)  NOT NULL,       -- 0
  kol_1          VARCHAR(255) NULL,           -- 1  always null from Migracija
  kol_2          VARCHAR(255) NULL,           -- 2  always null from Migracija
  id_odeljenja   INT          NULL,           -- 3  null for a student without a class
  prezime        VARCHAR(100) NULL,           -- 4
  redni_broj     INT          NOT NULL,       -- 5  integer
  ime            VARCHAR(100) NULL,           -- 6
  kol_7          VARCHAR(255) NULL,           -- 7  also copied into position 24
  pol            VARCHAR(10)  NULL,           -- 8  compared with napomena.pol
  kol_9          VARCHAR(255) NULL,           -- 9
  kol_10         VARCHAR(255) NULL,           -- 10 lower-cased by Migracija
  kol_11         VARCHAR(255) NULL,           -- 11
  kol_12         VARCHAR(255) NULL,           -- 12
  kol_13         DATE         NULL,           -- 13 a date, probably the birth date
  sifra_stepena  VARCHAR(10)  NULL,           -- 14 level, compared with razred_predmet.sifra_stepena
  sifra_obr_prof INT          NOT NULL,       -- 15 integer
  sifra_pod_rada INT          NOT NULL,       -- 16 integer
  kol_17         VARCHAR(255) NULL,           -- 17
  kol_18         VARCHAR(255) NULL,           -- 18
  kol_19         VARCHAR(255) NULL,           -- 19
  kol_20         VARCHAR(255) NULL,           -- 20
  kol_21         VARCHAR(255) NULL,           -- 21
  kol_22         VARCHAR(255) NULL,           -- 22
  kol_23         VARCHAR(255) NULL,           -- 23
  kol_24         VARCHAR(255) NULL,           -- 24 gets the value of position 7
  PRIMARY KEY (jmbg_ucenik),
  KEY (id_odeljenja)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Subjects per grade, track and level. Not written by the code.
CREATE TABLE razred_predmet (
  id_predmeta    INT         NOT NULL,
  razred         VARCHAR(10) NOT NULL,
  sifra_obr_prof INT         NOT NULL,
  sifra_pod_rada INT         NOT NULL,
  sifra_stepena  VARCHAR(10) NOT NULL,
  izborni        INT         NOT NULL,
  prosek         INT         NOT NULL,
  redosled       INT         NULL,
  KEY (id_predmeta)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 7 columns by position (MigrateForm.FillOdeljenjePredmet):
-- (id_odeljenja, id_predmeta, izborni, prosek, null, 1, 1 or 0).
CREATE TABLE odeljenje_predmet (
  id_odeljenja INT NOT NULL,                  -- 0
  id_predmeta  INT NOT NULL,                  -- 1
  izborni      INT NOT NULL,                  -- 2  from razred_predmet.izborni
  prosek       INT NOT NULL,                  -- 3  from razred_predmet.prosek
  kol_4        INT NULL,                      -- 4  always null from Migracija
  prikaz       INT NOT NULL,                  -- 5  always 1 from Migracija
  kol_6        INT NULL,                      -- 6  1 for subjects 17 and 22 and for first grades
  KEY (id_odeljenja)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 5 columns by position (MigrateForm.MigrateDiary): (jmbg, izborni, 0, opisna, id_predmeta).
-- No unique key: MigrateDiary can insert the same student and subject twice.
CREATE TABLE dnevnik (
  jmbg_ucenik VARCHAR(20) NOT NULL,           -- 0
  izborni     INT         NOT NULL,           -- 1  1 for elective subjects
  kol_2       INT         NULL,               -- 2  always 0 from Migracija
  opisna      INT         NOT NULL,           -- 3  1 for descriptively graded subjects
  id_predmeta INT         NOT NULL,           -- 4
  KEY (jmbg_ucenik),
  KEY (id_predmeta)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 3 columns by position (MigrateForm.MigrateDiary): (jmbg, id_predmeta, 1).
CREATE TABLE ucenik_strani_jezik (
  jmbg_ucenik VARCHAR(20) NOT NULL,           -- 0
  id_predmeta INT         NOT NULL,           -- 1
  kol_2       INT         NULL,               -- 2  always 1 from Migracija
  KEY (jmbg_ucenik)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE ocena (
  id_ocene             INT         NOT NULL AUTO_INCREMENT,
  jmbg_ucenik          VARCHAR(20) NOT NULL,
  id_predmeta          INT         NOT NULL,
  vrednost             INT         NOT NULL,
  id_oblasti           INT         NOT NULL,
  opisna               INT         NOT NULL,
  zakljucna            INT         NOT NULL,
  opomena              INT         NOT NULL,
  rbr_kvalifikacionogp INT         NOT NULL,
  datum                DATE        NOT NULL,
  PRIMARY KEY (id_ocene),
  KEY (jmbg_ucenik, id_predmeta)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Grade values and their descriptions. Not unique by vrednost. id_predmeta 0 means any subject.
CREATE TABLE vrednost_ocena (
  vrednost    INT          NOT NULL,
  opis_ocene  VARCHAR(255) NULL,
  opisna      INT          NOT NULL,
  id_predmeta INT          NOT NULL,
  KEY (vrednost)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Remark texts. DBInsert.InsertCustomRemark writes explicit ids (max + 1).
CREATE TABLE napomena (
  id_napomene   INT           NOT NULL,
  opis_napomene VARCHAR(1000) NOT NULL,
  pol           VARCHAR(10)   NULL,
  PRIMARY KEY (id_napomene)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE ucenik_napomena (
  id_napomene INT         NOT NULL,
  jmbg_ucenik VARCHAR(20) NOT NULL,
  datum       DATE        NOT NULL,
  KEY (jmbg_ucenik)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Positions 0 to 8 are read by index in DBSelect.GetStudentAbsenceClasses and match the column
-- list of DBInsert.InsertAbsence. opravdani and neopravdani are only set by
-- DBInsert.UpdateStudentAbsent.
CREATE TABLE ucenik_izostanci (
  jmbg_ucenik          VARCHAR(20)  NOT NULL, -- 0
  rbr_kvalifikacionogp INT          NOT NULL, -- 1
  datum_od             DATE         NOT NULL, -- 2
  tip_izostanka        INT          NOT NULL, -- 3  1 justified, 2 unjustified
  rbr_casova           VARCHAR(255) NOT NULL, -- 4  which lessons, as text
  sifra_tipa           INT          NOT NULL, -- 5
  sifra_pravdanja      INT          NOT NULL, -- 6
  datum_do             DATE         NOT NULL, -- 7
  broj_casova          INT          NOT NULL, -- 8
  opravdani            INT          NULL,     -- 9
  neopravdani          INT          NULL,     -- 10
  KEY (jmbg_ucenik)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
