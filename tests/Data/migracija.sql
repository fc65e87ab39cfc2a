-- Last year's school for Migracija (M1, M2): classes I-1 and II-1 (no class teacher), III-1 (level IV),
-- III-2 (level III, final) and IV-1 (final), one pupil in each (u3's surname
-- has an apostrophe) and one without a class, whose birth date is a zero date.
INSERT INTO skolska_godina VALUES ('2023/2024','2023-09-01','2023-12-29','2024-01-15','2024-06-20','Гимназија','Петар Петровић','1000');
INSERT INTO nastavnik VALUES ('n1','Ана','Анић','11'),('n3','Вера','Верић','33'),('n4','Горан','Горић','44'),('n5','Драган','Драгић','55');
INSERT INTO odeljenje VALUES
 (1,'I','1',NULL,NULL,'IV','S1','a','b'),
 (2,'II','1',NULL,NULL,'IV','S1','a','b'),
 (3,'III','1','n3',NULL,'IV','S1','a','b'),
 (4,'IV','1','n4',NULL,'IV','S1','a','b'),
 (5,'III','2','n5',NULL,'III','S2','a','b');
INSERT INTO ucenik VALUES
 ('u1',NULL,NULL,1,'Јовић',1,'Јован','x','М','x','ABC','x','x','2009-05-06','IV',10,1,'x','x','x','x','x','x','x',NULL),
 ('u2',NULL,NULL,2,'Марић',1,'Марија','x','Ж','x','x','x','x',NULL,'IV',10,1,'x','x','x','x','x','x','x',NULL),
 ('u3',NULL,NULL,3,'Д''Амико',1,'Иван','x','М','x','x','x','x','2007-01-02','IV',10,1,'x','x','x','x','x','x','x',NULL),
 ('u4',NULL,NULL,4,'Лазић',1,'Лаза','x','М','x','x','x','x','2006-01-02','IV',10,1,'x','x','x','x','x','x','x',NULL),
 ('u5',NULL,NULL,5,'Нинић',1,'Нина','x','Ж','x','x','x','x','2007-03-04','III',20,1,'x','x','x','x','x','x','x',NULL),
 ('u6',NULL,NULL,NULL,'Сикић',1,'Сава','x','М','x','x','x','x','0000-00-00','IV',10,1,'x','x','x','x','x','x','x',NULL);
INSERT INTO razred_predmet VALUES
 (1,'II',10,1,'IV',0,1,1),(5,'II',10,1,'IV',1,1,2),(1,'III',10,1,'IV',0,1,1),(2,'III',10,1,'IV',0,1,2),(1,'IV',10,1,'IV',0,1,1);
INSERT INTO nastavnik_predmet_odeljenje VALUES ('1',1,'n1',0),('2',3,'n3',0),('1',4,'n4',0);
INSERT INTO dnevnik VALUES ('u1',0,0,0,1),('u1',1,0,0,5),('u2',0,0,0,1);
INSERT INTO ucenik_strani_jezik VALUES ('u2',7,1);
INSERT INTO ocena (jmbg_ucenik,id_predmeta,vrednost,id_oblasti,opisna,zakljucna,opomena,rbr_kvalifikacionogp,datum) VALUES ('u1',1,5,0,0,0,0,1,'2024-03-01');
INSERT INTO ucenik_izostanci VALUES ('u1',1,'2024-03-01',1,'1,2',1,1,'2024-03-01',2,NULL,NULL);
INSERT INTO ucenik_napomena VALUES (1,'u1','2024-03-01');
