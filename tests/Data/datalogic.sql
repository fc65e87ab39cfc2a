-- Seed for the DataLogic tests (DBSelect): year 2024/2025, principal PIN 1000.
-- Teachers: 111 Ана Анић (PIN 1111), class teacher of class 1 (I-1), teaches Математика (2) in
-- classes 1 and 2 and Музичко (3, descriptive) in class 1; 222 Бора Борић (PIN 2222), Физика (4)
-- in class 1 only. Class 2 (II-2) has no class teacher.
-- Students: 901 Марковић Марко (class 1, no. 1, subjects 1-4), 902 Јанковић Јана (class 1, no. 2,
-- subjects 1-2), 903 Перић Пера (class 2). Semesters: 1 and 3 quarters, 2 and 4 half-years.
-- Grades of 901: math 4 (sem 1), concluded 3 (sem 1), 5 (sem 2), concluded 4 (sem 2);
-- behaviour concluded 5 (sem 2); Музичко descriptive 21 (sem 2).
INSERT INTO skolska_godina VALUES ('2024/2025','2024-09-01','2025-01-31','2025-02-01','2025-06-20','Гимназија','петар петровић','1000');
INSERT INTO nastavnik VALUES ('111','Ана','Анић','1111'),('222','Бора','Борић','2222');
INSERT INTO predmet VALUES (1,'Владање'),(2,'Математика'),(3,'Музичко'),(4,'Физика');
INSERT INTO nastavnik_predmet VALUES ('111','2'),('111','3'),('222','4');
INSERT INTO odeljenje (id_odeljenja, razred, indeks, jmbg_nastavnik, sifra_stepena, oznaka_smera)
  VALUES (1,'I','1','111','IV','10'),(2,'II','2',NULL,'IV','10');
INSERT INTO nastavnik_predmet_odeljenje VALUES ('2',1,'111',0),('2',2,'111',0),('3',1,'111',0),('4',1,'222',0);
INSERT INTO razred_predmet VALUES (2,'I',10,1,'IV',0,1,1),(3,'I',10,1,'IV',0,0,2);
INSERT INTO ucenik (jmbg_ucenik, id_odeljenja, prezime, redni_broj, ime, pol, sifra_obr_prof, sifra_pod_rada)
  VALUES ('902',1,'Јанковић',2,'Јана','Ж',10,1),('901',1,'Марковић',1,'Марко','М',10,1),('903',2,'Перић',1,'Пера','М',10,1);
INSERT INTO dnevnik VALUES ('901',0,0,0,1),('901',0,0,0,2),('901',0,0,1,3),('901',0,0,0,4),('902',0,0,0,1),('902',0,0,0,2);
INSERT INTO ocena (jmbg_ucenik, id_predmeta, vrednost, id_oblasti, opisna, zakljucna, opomena, rbr_kvalifikacionogp, datum) VALUES
  ('901',2,4,1,0,0,0,1,'2024-09-20'),('901',2,3,1,0,1,1,1,'2024-11-10'),('901',2,5,2,0,0,0,2,'2024-12-01'),
  ('901',2,4,1,0,1,0,2,'2025-01-20'),('901',1,5,1,0,1,0,2,'2025-01-20'),('901',3,21,1,1,0,0,2,'2024-12-10');
