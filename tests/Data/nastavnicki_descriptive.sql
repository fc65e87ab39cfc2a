-- Loaded after nastavnicki.sql for the descriptive grading (job N8): PIN 5858 Зоран Марић, a
-- subject teacher of the single descriptive subject 4 (Ликовна култура) in the single class 1.
SET NAMES utf8mb4;
INSERT INTO nastavnik VALUES ('0303980710003', 'ЗОРАН', 'МАРИЋ', '5858');
INSERT INTO nastavnik_predmet VALUES ('0303980710003', '4');
INSERT INTO nastavnik_predmet_odeljenje VALUES ('4', 1, '0303980710003', 0);
