-- Seed for the Statistika tests (issues 4, 7, 9, 11). School year 2024/2025, principal PIN 1111.
-- Teachers: Петровић Ана 2222 (class teacher of II-1, teaches Српски језик in II-1 and II-2),
-- Јовановић Марко 3333 (class teacher of II-2, Математика in II-1, II-2, III-1),
-- Николић Иван 4444 (class teacher of III-1, Српски језик in III-1), Илић Милан 5555 (no class).
-- Classes II-1 (3 pupils), II-2 (2), III-1 (2); subjects 1 Српски језик, 2 Математика, both
-- counted in the average (prosek 1), track 1/1, level IV.
-- Grades of the first term: current grades (zakljucna 0, periods 1 and 2) and concluded grades
-- (zakljucna 1, period 2); no quarter grades. Pupils, current grades -> concluded grades:
--   II-1  Аца Антић      Мат 5,4 -> 5   Срп 4   -> 4
--         Бојана Бабић   Мат 3,2,2 -> 2 Срп 5,5 -> 5
--         Вук Васић      Мат 1 -> 1     Срп 3,4 -> 4
--   II-2  Гордана Гајић  Мат 4,4 -> 4   Срп 3 -> 3
--         Дејан Дамњанов Мат 5 -> 5     Срп 5 -> 5
--   III-1 Ђорђе Ђурић    Мат 3,3 -> 3   Срп 4 -> 4
--         Ема Ерић       Мат 2,5 -> 4   Срп 2 -> 2
-- Absences (hours): Аца justified 3 in period 1, unjustified 1 in period 3; Бојана unjustified 2
-- in period 2.
SET NAMES utf8mb4;

INSERT INTO skolska_godina VALUES ('2024/2025','2024-09-01','2025-01-31','2025-02-01','2025-06-30','Гимназија','Директор Школе','1111');

INSERT INTO nastavnik VALUES ('J1','Ана','Петровић','2222'),('J2','Марко','Јовановић','3333'),
  ('J3','Иван','Николић','4444'),('J4','Милан','Илић','5555');
INSERT INTO predmet VALUES (1,'Српски језик'),(2,'Математика');
INSERT INTO nastavnik_predmet VALUES ('J1','1'),('J2','2'),('J3','1'),('J4','2');

INSERT INTO odeljenje VALUES (1,'II','1','J1',NULL,'IV','1',NULL,NULL),(2,'II','2','J2',NULL,'IV','1',NULL,NULL),
  (3,'III','1','J3',NULL,'IV','1',NULL,NULL);
INSERT INTO nastavnik_predmet_odeljenje VALUES ('1',1,'J1',0),('1',2,'J1',0),('1',3,'J3',0),
  ('2',1,'J2',0),('2',2,'J2',0),('2',3,'J2',0);
INSERT INTO razred_predmet VALUES (1,'II',1,1,'IV',0,1,1),(2,'II',1,1,'IV',0,1,2),(1,'III',1,1,'IV',0,1,1),(2,'III',1,1,'IV',0,1,2);
INSERT INTO odeljenje_predmet VALUES (1,1,0,1,NULL,1,0),(1,2,0,1,NULL,1,0),(2,1,0,1,NULL,1,0),(2,2,0,1,NULL,1,0),
  (3,1,0,1,NULL,1,0),(3,2,0,1,NULL,1,0);

INSERT INTO ucenik (jmbg_ucenik,id_odeljenja,prezime,redni_broj,ime,pol,sifra_stepena,sifra_obr_prof,sifra_pod_rada) VALUES
  ('U1',1,'Антић',1,'Аца','М','IV',1,1),('U2',1,'Бабић',2,'Бојана','Ж','IV',1,1),('U3',1,'Васић',3,'Вук','М','IV',1,1),
  ('U4',2,'Гајић',1,'Гордана','Ж','IV',1,1),('U5',2,'Дамњанов',2,'Дејан','М','IV',1,1),
  ('U6',3,'Ђурић',1,'Ђорђе','М','IV',1,1),('U7',3,'Ерић',2,'Ема','Ж','IV',1,1);
INSERT INTO dnevnik VALUES ('U1',0,0,0,1),('U1',0,0,0,2),('U2',0,0,0,1),('U2',0,0,0,2),('U3',0,0,0,1),('U3',0,0,0,2),
  ('U4',0,0,0,1),('U4',0,0,0,2),('U5',0,0,0,1),('U5',0,0,0,2),('U6',0,0,0,1),('U6',0,0,0,2),('U7',0,0,0,1),('U7',0,0,0,2);

-- (pupil, subject, value, concluded, period)
INSERT INTO ocena (jmbg_ucenik,id_predmeta,vrednost,zakljucna,rbr_kvalifikacionogp,id_oblasti,opisna,opomena,datum)
SELECT j,p,v,z,r,0,0,0,'2024-11-15' FROM (
  SELECT 'U1' j,2 p,5 v,0 z,1 r UNION ALL SELECT 'U1',2,4,0,2 UNION ALL SELECT 'U1',1,4,0,2 UNION ALL
  SELECT 'U2',2,3,0,1 UNION ALL SELECT 'U2',2,2,0,2 UNION ALL SELECT 'U2',2,2,0,2 UNION ALL SELECT 'U2',1,5,0,1 UNION ALL SELECT 'U2',1,5,0,2 UNION ALL
  SELECT 'U3',2,1,0,1 UNION ALL SELECT 'U3',1,3,0,1 UNION ALL SELECT 'U3',1,4,0,2 UNION ALL
  SELECT 'U4',2,4,0,1 UNION ALL SELECT 'U4',2,4,0,2 UNION ALL SELECT 'U4',1,3,0,2 UNION ALL
  SELECT 'U5',2,5,0,1 UNION ALL SELECT 'U5',1,5,0,2 UNION ALL
  SELECT 'U6',2,3,0,1 UNION ALL SELECT 'U6',2,3,0,2 UNION ALL SELECT 'U6',1,4,0,2 UNION ALL
  SELECT 'U7',2,2,0,1 UNION ALL SELECT 'U7',2,5,0,2 UNION ALL SELECT 'U7',1,2,0,2 UNION ALL
  SELECT 'U1',2,5,1,2 UNION ALL SELECT 'U1',1,4,1,2 UNION ALL SELECT 'U2',2,2,1,2 UNION ALL SELECT 'U2',1,5,1,2 UNION ALL
  SELECT 'U3',2,1,1,2 UNION ALL SELECT 'U3',1,4,1,2 UNION ALL SELECT 'U4',2,4,1,2 UNION ALL SELECT 'U4',1,3,1,2 UNION ALL
  SELECT 'U5',2,5,1,2 UNION ALL SELECT 'U5',1,5,1,2 UNION ALL SELECT 'U6',2,3,1,2 UNION ALL SELECT 'U6',1,4,1,2 UNION ALL
  SELECT 'U7',2,4,1,2 UNION ALL SELECT 'U7',1,2,1,2) g;

INSERT INTO ucenik_izostanci VALUES ('U1',1,'2024-10-01',1,'1,2,3',1,1,'2024-10-01',3,NULL,NULL),
  ('U1',3,'2025-03-03',2,'4',1,0,'2025-03-03',1,NULL,NULL),('U2',2,'2024-12-02',2,'1,2',1,0,'2024-12-02',2,NULL,NULL);
