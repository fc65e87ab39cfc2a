-- Seed for StatistikaGenerationTests (jobs S5, S6, S7): principal PIN 1111; generation I has
-- classes I-1 (Анић Ана) and I-2 (Борић Бора), generation II class II-1 (Верић Вера), III and IV
-- none. Concluded grades of the first term (period 2) in Математика and Физика give the pupil
-- averages I-1: 5.00, 3.50; I-2: 2.00 and one pupil without grades (average 0, "Неоцењен");
-- II-1: 4.50, 3.00. So I-1 4.25, I-2 2.00, generation I 3.50 over 4 pupils, generation II 3.75.
INSERT INTO skolska_godina VALUES ('2025/2026','2025-09-01','2026-01-30','2026-02-16','2026-06-20','Школа','Директор','1111');
INSERT INTO nastavnik (jmbg_nastavnik, ime, prezime, pin) VALUES
 ('101','Ана','Анић','2001'), ('102','Бора','Борић','2002'), ('103','Вера','Верић','2003');
INSERT INTO odeljenje (id_odeljenja, razred, indeks, jmbg_nastavnik, sifra_stepena, oznaka_smera) VALUES
 (1,'I','1','101','IV','1'), (2,'I','2','102','IV','1'), (3,'II','1','103','IV','1');
INSERT INTO predmet VALUES (2,'Математика'), (3,'Физика');
INSERT INTO razred_predmet VALUES (2,'I',1,1,'IV',0,1,1), (3,'I',1,1,'IV',0,1,2), (2,'II',1,1,'IV',0,1,1), (3,'II',1,1,'IV',0,1,2);
INSERT INTO ucenik (jmbg_ucenik, id_odeljenja, prezime, redni_broj, ime, sifra_stepena, sifra_obr_prof, sifra_pod_rada) VALUES
 ('1001',1,'Аћимовић',1,'Ања','IV',1,1), ('1002',1,'Бабић',2,'Бојан','IV',1,1),
 ('1003',2,'Васић',1,'Вук','IV',1,1), ('1004',2,'Гајић',2,'Гага','IV',1,1),
 ('1005',3,'Дамњановић',1,'Дуња','IV',1,1), ('1006',3,'Ђорђевић',2,'Ђура','IV',1,1);
INSERT INTO dnevnik (jmbg_ucenik, izborni, kol_2, opisna, id_predmeta) VALUES
 ('1001',0,0,0,2), ('1001',0,0,0,3), ('1002',0,0,0,2), ('1002',0,0,0,3), ('1003',0,0,0,2), ('1003',0,0,0,3),
 ('1004',0,0,0,2), ('1004',0,0,0,3), ('1005',0,0,0,2), ('1005',0,0,0,3), ('1006',0,0,0,2), ('1006',0,0,0,3);
INSERT INTO ocena (jmbg_ucenik, id_predmeta, vrednost, id_oblasti, opisna, zakljucna, opomena, rbr_kvalifikacionogp, datum) VALUES
 ('1001',2,5,0,0,1,0,2,'2026-01-28'), ('1001',3,5,0,0,1,0,2,'2026-01-28'),
 ('1002',2,4,0,0,1,0,2,'2026-01-28'), ('1002',3,3,0,0,1,0,2,'2026-01-28'),
 ('1003',2,2,0,0,1,0,2,'2026-01-28'), ('1003',3,2,0,0,1,0,2,'2026-01-28'),
 ('1005',2,5,0,0,1,0,2,'2026-01-28'), ('1005',3,4,0,0,1,0,2,'2026-01-28'),
 ('1006',2,3,0,0,1,0,2,'2026-01-28'), ('1006',3,3,0,0,1,0,2,'2026-01-28');
