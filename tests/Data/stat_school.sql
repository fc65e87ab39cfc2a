-- Seed for StatistikaSchoolTests (jobs S8, S9, S12: Statistika IV, V and VIII).
-- Principal PIN 1111. Two classes: I-1 (class teacher Петровић Ана) and II-1 (Јовановић Марко),
-- two pupils each, concluded grades of the first term (RBR 2) only:
--   I-1:  Аца   Српски 5, Математика 4           -> 4.50;  Бора Српски 3, Математика 2 -> 2.50
--   II-1: Вера  Српски 5, Математика 5, Физика 5 -> 5.00;  Гага Српски 3, Математика 4, Физика 5 -> 4.00
-- Class averages: I-1 3.50, II-1 4.50. Subject averages: I-1 Српски 4.00, Математика 3.00;
-- II-1 Српски 4.00, Математика 4.50, Физика 5.00 (Физика only in II).
-- Teachers: Петровић Математика I-1, II-1 -> 3.75; Јовановић Српски I-1, II-1 -> 4.00;
-- Илић Физика II-1 -> 5.00.
INSERT INTO skolska_godina VALUES ('2024/2025','2024-09-01','2025-01-31','2025-02-01','2025-06-30','Школа','Директор','1111');
INSERT INTO nastavnik VALUES ('101','Ана','Петровић','2001'),('102','Марко','Јовановић','2002'),('103','Зоран','Илић','2003');
INSERT INTO predmet VALUES (1,'Српски језик'),(2,'Математика'),(3,'Физика');
INSERT INTO odeljenje (id_odeljenja,razred,indeks,jmbg_nastavnik,sifra_stepena,oznaka_smera) VALUES
 (1,'I','1','101','IV','1'),(2,'II','1','102','IV','1');
INSERT INTO nastavnik_predmet_odeljenje VALUES ('2',1,'101',0),('2',2,'101',0),('1',1,'102',0),('1',2,'102',0),('3',2,'103',0);
INSERT INTO ucenik (jmbg_ucenik,id_odeljenja,prezime,redni_broj,ime,sifra_obr_prof,sifra_pod_rada) VALUES
 ('u1',1,'Аћимовић',1,'Аца',1,1),('u2',1,'Бабић',2,'Бора',1,1),('u3',2,'Васић',1,'Вера',1,1),('u4',2,'Гајић',2,'Гага',1,1);
INSERT INTO razred_predmet (id_predmeta,razred,sifra_obr_prof,sifra_pod_rada,sifra_stepena,izborni,prosek,redosled) VALUES
 (1,'I',1,1,'IV',0,1,1),(2,'I',1,1,'IV',0,1,2),(1,'II',1,1,'IV',0,1,1),(2,'II',1,1,'IV',0,1,2),(3,'II',1,1,'IV',0,1,3);
INSERT INTO odeljenje_predmet (id_odeljenja,id_predmeta,izborni,prosek,prikaz) VALUES (1,1,0,1,1),(1,2,0,1,1),(2,1,0,1,1),(2,2,0,1,1),(2,3,0,1,1);
INSERT INTO dnevnik (jmbg_ucenik,izborni,kol_2,opisna,id_predmeta) VALUES
 ('u1',0,0,0,1),('u1',0,0,0,2),('u2',0,0,0,1),('u2',0,0,0,2),
 ('u3',0,0,0,1),('u3',0,0,0,2),('u3',0,0,0,3),('u4',0,0,0,1),('u4',0,0,0,2),('u4',0,0,0,3);
INSERT INTO ocena (jmbg_ucenik,id_predmeta,vrednost,id_oblasti,opisna,zakljucna,opomena,rbr_kvalifikacionogp,datum) VALUES
 ('u1',1,5,0,0,1,0,2,'2025-01-20'),('u1',2,4,0,0,1,0,2,'2025-01-20'),
 ('u2',1,3,0,0,1,0,2,'2025-01-20'),('u2',2,2,0,0,1,0,2,'2025-01-20'),
 ('u3',1,5,0,0,1,0,2,'2025-01-20'),('u3',2,5,0,0,1,0,2,'2025-01-20'),('u3',3,5,0,0,1,0,2,'2025-01-20'),
 ('u4',1,3,0,0,1,0,2,'2025-01-20'),('u4',2,4,0,0,1,0,2,'2025-01-20'),('u4',3,5,0,0,1,0,2,'2025-01-20');
