-- M2: a pupil without a class and without a surname; MigrateStudentsWithoutClass throws on it.
INSERT INTO ucenik (jmbg_ucenik, redni_broj, sifra_obr_prof, sifra_pod_rada) VALUES ('u7',1,10,1);
