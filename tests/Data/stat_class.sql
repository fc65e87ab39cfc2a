-- Seed of StatistikaClassTests (issue 7, jobs S1 and S4): principal PIN 1111, class II-1 of
-- class teacher PIN 2222 with seven pupils whose concluded first-term grades and absences are
-- chosen, class II-2 of class teacher PIN 3333 with one pupil.
-- Concluded term I grades (subjects 10, 11) and averages: 5,5 = 5.00; 4,5 = 4.50; 4,3 = 3.50;
-- 2,3 = 2.50; 1,2 = 1.50; 1,1 = 1.00; pupil 6 none = 0 (ungraded). Class average 18 / 6 = 3.00.
-- Absences (hours) justified I / unjustified I / justified II / unjustified II:
-- pupil 1: 3 / 1 / 4 / 2, pupil 2: 0 / 2 / 0 / 0, the rest none.
INSERT INTO skolska_godina VALUES ('2024/2025', '2024-09-01', '2025-01-31', '2025-02-01', '2025-06-30', 'Школа', 'Директор', '1111');
INSERT INTO nastavnik (jmbg_nastavnik, ime, prezime, pin) VALUES
 ('901', 'Ана', 'Петровић', '2222'), ('902', 'Марко', 'Јовић', '3333');
INSERT INTO predmet VALUES (10, 'Српски језик'), (11, 'Математика');
INSERT INTO odeljenje (id_odeljenja, razred, indeks, jmbg_nastavnik, sifra_stepena, oznaka_smera) VALUES
 (1, 'II', '1', '901', 'IV', '1'), (2, 'II', '2', '902', 'IV', '1');
INSERT INTO razred_predmet VALUES (10, 'II', 1, 1, 'IV', 0, 1, 1), (11, 'II', 1, 1, 'IV', 0, 1, 2);
INSERT INTO ucenik (jmbg_ucenik, id_odeljenja, prezime, redni_broj, ime, sifra_obr_prof, sifra_pod_rada) VALUES
 ('1001', 1, 'Аксић', 1, 'Ива', 1, 1), ('1002', 1, 'Бабић', 2, 'Јана', 1, 1),
 ('1003', 1, 'Васић', 3, 'Лука', 1, 1), ('1004', 1, 'Гајић', 4, 'Нина', 1, 1),
 ('1005', 1, 'Дејић', 5, 'Петар', 1, 1), ('1006', 1, 'Ђурић', 6, 'Сава', 1, 1),
 ('1007', 1, 'Ерић', 7, 'Тара', 1, 1), ('2001', 2, 'Жарић', 1, 'Уна', 1, 1);
INSERT INTO dnevnik (jmbg_ucenik, izborni, kol_2, opisna, id_predmeta)
 SELECT jmbg_ucenik, 0, 0, 0, id_predmeta FROM ucenik, predmet;
INSERT INTO ocena (jmbg_ucenik, id_predmeta, vrednost, id_oblasti, opisna, zakljucna, opomena, rbr_kvalifikacionogp, datum) VALUES
 ('1001', 10, 5, 0, 0, 1, 0, 2, '2025-01-20'), ('1001', 11, 5, 0, 0, 1, 0, 2, '2025-01-20'),
 ('1002', 10, 4, 0, 0, 1, 0, 2, '2025-01-20'), ('1002', 11, 5, 0, 0, 1, 0, 2, '2025-01-20'),
 ('1003', 10, 4, 0, 0, 1, 0, 2, '2025-01-20'), ('1003', 11, 3, 0, 0, 1, 0, 2, '2025-01-20'),
 ('1004', 10, 2, 0, 0, 1, 0, 2, '2025-01-20'), ('1004', 11, 3, 0, 0, 1, 0, 2, '2025-01-20'),
 ('1005', 10, 1, 0, 0, 1, 0, 2, '2025-01-20'), ('1005', 11, 2, 0, 0, 1, 0, 2, '2025-01-20'),
 ('1007', 10, 1, 0, 0, 1, 0, 2, '2025-01-20'), ('1007', 11, 1, 0, 0, 1, 0, 2, '2025-01-20'),
 ('2001', 10, 5, 0, 0, 1, 0, 2, '2025-01-20'), ('2001', 11, 5, 0, 0, 1, 0, 2, '2025-01-20');
INSERT INTO ucenik_izostanci (jmbg_ucenik, rbr_kvalifikacionogp, datum_od, tip_izostanka, rbr_casova, sifra_tipa, sifra_pravdanja, datum_do, broj_casova) VALUES
 ('1001', 1, '2024-10-01', 1, '1,2', 1, 1, '2024-10-01', 2), ('1001', 2, '2024-12-02', 1, '3', 1, 1, '2024-12-02', 1),
 ('1001', 2, '2024-12-03', 2, '1', 1, 0, '2024-12-03', 1), ('1001', 3, '2025-03-03', 1, '1-4', 1, 1, '2025-03-03', 4),
 ('1001', 4, '2025-05-05', 2, '5,6', 1, 0, '2025-05-05', 2), ('1002', 1, '2024-11-11', 2, '1,2', 1, 0, '2024-11-11', 2);
