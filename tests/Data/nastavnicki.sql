-- Seed of the teacher's program (Nastavnicki), loaded after db/schema.sql. Shared by its tests:
-- keep the ids below stable and add rather than change.
--   principal PIN 1111 (Петар Петровић); school "ОШ Вук Караџић";
--   the first half-year spans 2000..2100, so DBSelect.GetTermFromDate gives term 1.
--   teachers: 2222 Милена Јовановић, class teacher of class 1 (I-1), teaches subject 2;
--             3333 Драган Илић, subject teacher of subjects 3 and 4 in class 1, no class of his own.
--   classes: 1 = I-1 (class teacher 2222), 2 = II-1 (no class teacher, no students).
--   students of I-1 in order: 1 Антић Ана (1111111111111), 2 Божић Борис (2222222222222),
--             3 Вуковић Весна (3333333333333); inserted out of order on purpose.
--   subjects: 1 Владање (behaviour), 2 Српски језик, 3 Математика (both graded with numbers, in
--             the average), 4 Ликовна култура (descriptive, dnevnik.opisna = 1, values 101..103).
--   grades (ocena): Ана has grades in 2 and 3 for periods 1 and 2, the period-1 notice (5) and the
--             concluded grade (5) in 2, a concluded 4 in 3, a descriptive 101 in 4 and behaviour
--             5 in period 2; Борис has one grade (3) in 3. Весна has none.
--   remarks: napomena 1..3 (for everyone, pol 'У'); Ана has remark 1.
--   absences: Ана, period 2: 3 justified hours, 1 unjustified.
SET NAMES utf8mb4;

INSERT INTO skolska_godina VALUES ('2025/2026', '2000-09-01', '2100-01-31', '2100-02-01', '2100-06-30',
  'ОШ Вук Караџић', 'ПЕТАР ПЕТРОВИЋ', '1111');

INSERT INTO nastavnik VALUES
  ('0101970710001', 'МИЛЕНА', 'ЈОВАНОВИЋ', '2222'),
  ('0202975710002', 'ДРАГАН', 'ИЛИЋ', '3333');

INSERT INTO predmet VALUES (1, 'Владање'), (2, 'Српски језик'), (3, 'Математика'), (4, 'Ликовна култура');

INSERT INTO odeljenje (id_odeljenja, razred, indeks, jmbg_nastavnik, sifra_stepena, oznaka_smera) VALUES
  (1, 'I', '1', '0101970710001', 'III', '1'),
  (2, 'II', '1', NULL, 'III', '1');

INSERT INTO nastavnik_predmet VALUES ('0101970710001', '2'), ('0202975710002', '3'), ('0202975710002', '4');
INSERT INTO nastavnik_predmet_odeljenje VALUES
  ('2', 1, '0101970710001', 0), ('3', 1, '0202975710002', 0), ('4', 1, '0202975710002', 0);

INSERT INTO ucenik (jmbg_ucenik, id_odeljenja, prezime, redni_broj, ime, pol, sifra_stepena, sifra_obr_prof, sifra_pod_rada) VALUES
  ('2222222222222', 1, 'БОЖИЋ', 2, 'БОРИС', 'М', 'III', 1, 1),
  ('3333333333333', 1, 'ВУКОВИЋ', 3, 'ВЕСНА', 'Ж', 'III', 1, 1),
  ('1111111111111', 1, 'АНТИЋ', 1, 'АНА', 'Ж', 'III', 1, 1);

-- (id_predmeta, razred, sifra_obr_prof, sifra_pod_rada, sifra_stepena, izborni, prosek, redosled)
INSERT INTO razred_predmet VALUES
  (2, 'I', 1, 1, 'III', 0, 1, 1), (3, 'I', 1, 1, 'III', 0, 1, 2), (4, 'I', 1, 1, 'III', 0, 0, 3);
INSERT INTO odeljenje_predmet VALUES (1, 2, 0, 1, NULL, 1, NULL), (1, 3, 0, 1, NULL, 1, NULL), (1, 4, 0, 0, NULL, 1, NULL);

-- (jmbg, izborni, kol_2, opisna, id_predmeta)
INSERT INTO dnevnik VALUES
  ('1111111111111', 0, 0, 0, 2), ('1111111111111', 0, 0, 0, 3), ('1111111111111', 0, 0, 1, 4),
  ('2222222222222', 0, 0, 0, 2), ('2222222222222', 0, 0, 0, 3), ('2222222222222', 0, 0, 1, 4),
  ('3333333333333', 0, 0, 0, 2), ('3333333333333', 0, 0, 0, 3), ('3333333333333', 0, 0, 1, 4);

INSERT INTO vrednost_ocena VALUES
  (101, 'Ликовно се изражава маштовито и уредно', 1, 4),
  (102, 'Уредно користи прибор за рад', 1, 4),
  (103, 'Потребна му је подршка при раду', 1, 4);

-- id_oblasti: 1 written test (red), 2 check (blue), 3 other (black).
INSERT INTO ocena (jmbg_ucenik, id_predmeta, vrednost, id_oblasti, opisna, zakljucna, opomena, rbr_kvalifikacionogp, datum) VALUES
  ('1111111111111', 2, 5, 1, 0, 0, 0, 1, '2025-10-10'),
  ('1111111111111', 2, 4, 3, 0, 0, 0, 1, '2025-10-20'),
  ('1111111111111', 2, 5, 3, 0, 1, 1, 1, '2025-11-01'),
  ('1111111111111', 2, 4, 2, 0, 0, 0, 2, '2025-12-01'),
  ('1111111111111', 2, 5, 3, 0, 1, 0, 2, '2025-12-20'),
  ('1111111111111', 3, 3, 1, 0, 0, 0, 1, '2025-10-15'),
  ('1111111111111', 3, 4, 3, 0, 0, 0, 2, '2025-12-05'),
  ('1111111111111', 3, 4, 3, 0, 1, 0, 2, '2025-12-20'),
  ('1111111111111', 4, 101, 3, 1, 0, 0, 1, '2025-10-12'),
  ('1111111111111', 1, 5, 3, 0, 1, 0, 2, '2025-12-20'),
  ('2222222222222', 3, 3, 3, 0, 0, 0, 1, '2025-10-16');

INSERT INTO napomena VALUES
  (1, 'Похваљен за успех на такмичењу', 'У'),
  (2, 'Опоменут због кашњења', 'У'),
  (3, 'Редовно доноси прибор', 'У');
INSERT INTO ucenik_napomena VALUES (1, '1111111111111', '2025-11-05');

-- (jmbg, period, from, type 1 justified / 2 unjustified, lessons, sifra_tipa, sifra_pravdanja, to, hours, null, null)
INSERT INTO ucenik_izostanci VALUES
  ('1111111111111', 2, '2025-11-10', 1, '1,2,3', 1, 1, '2025-11-10', 3, NULL, NULL),
  ('1111111111111', 2, '2025-11-12', 2, '4', 2, 0, '2025-11-12', 1, NULL, NULL);
