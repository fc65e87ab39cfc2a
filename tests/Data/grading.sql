-- Seed of the term report test (NastavnickiGradingTests.N5), loaded after nastavnicki.sql.
--   vrednost_ocena: the numeric grades 1..5, which the report joins its grades with.
--   Ана: remarks 2..8 beside remark 1, so she has eight, as many as FormBehaviorGrading's fields.
--   Ана: eight more Математика grades in the first term, nine in all, one more than the report's slots.
SET NAMES utf8mb4;

INSERT INTO vrednost_ocena VALUES
  (1, 'недовољан', 0, 0), (2, 'довољан', 0, 0), (3, 'добар', 0, 0), (4, 'врло добар', 0, 0), (5, 'одличан', 0, 0);

INSERT INTO napomena VALUES
  (4, 'Редовно похађа секцију', 'У'), (5, 'Помаже другима', 'У'), (6, 'Учествовао на смотри', 'У'),
  (7, 'Уредан', 'У'), (8, 'Осма напомена', 'У');
INSERT INTO ucenik_napomena VALUES
  (2, '1111111111111', '2025-11-06'), (3, '1111111111111', '2025-11-07'), (4, '1111111111111', '2025-11-08'),
  (5, '1111111111111', '2025-11-09'), (6, '1111111111111', '2025-11-10'), (7, '1111111111111', '2025-11-11'),
  (8, '1111111111111', '2025-11-12');

INSERT INTO ocena (jmbg_ucenik, id_predmeta, vrednost, id_oblasti, opisna, zakljucna, opomena, rbr_kvalifikacionogp, datum) VALUES
  ('1111111111111', 3, 4, 1, 0, 0, 0, 1, '2025-10-16'), ('1111111111111', 3, 4, 1, 0, 0, 0, 1, '2025-10-17'),
  ('1111111111111', 3, 4, 1, 0, 0, 0, 1, '2025-10-20'), ('1111111111111', 3, 4, 1, 0, 0, 0, 1, '2025-10-21'),
  ('1111111111111', 3, 4, 1, 0, 0, 0, 1, '2025-10-22'), ('1111111111111', 3, 4, 1, 0, 0, 0, 1, '2025-10-23'),
  ('1111111111111', 3, 5, 1, 0, 0, 0, 1, '2025-10-24'), ('1111111111111', 3, 2, 1, 0, 0, 0, 1, '2025-10-27');
