-- Przykładowe wiersze baz serwis_nowy i serwis_test.
INSERT INTO wyroby (kod_wyr, index, nazwa, nazwa_fiskalna, napiecie, prad, waga) VALUES
  (12345, 'K1IDX0000001', 'Kasa Testowa ONLINE', 'TELNELIX K10 ONLINE', '12', '1.0', 1.25),
  (54321, 'K1IDX0000002', 'Kasa Testowa', 'TELNELIX K5', '9', '2.0', 0.8),
  (54322, 'K1IDX0000003', 'Kasa Testowa Plus', 'TELNELIX K5 PLUS', '9', '2.0', 0.9),
  (41745, 'K1IDX0000004', 'Kasa Duza HU', 'TELNELIX K10 HU', '12', '1.0', 1.5),
  (41395, 'K1IDX0000005', 'Kasa K2Pay', 'TELNELIX K2PAY', '12', '1.0', 1.0),
  (88001, 'AKU0000000001', 'Zestaw akumulatora', NULL, NULL, NULL, NULL),
  (88002, 'AKU0000000002', 'Akumulator', NULL, NULL, NULL, NULL),
  (88003, 'AKU0000000003', 'Akumulator bez konfiguracji', NULL, NULL, NULL, NULL);
INSERT INTO kasy (sn, mf) VALUES ('ABCDEF543211', 'ABC00000001'), ('ABCDEF543212', 'ABC00000005'), ('ABCDEF543220', 'ABC00000006');
INSERT INTO klienci (sn, podatnik, nip, przyczyna1, przyczyna2) VALUES
  ('ABCDEF543211', 'Sklep Przykładowy, ul. Testowa 2, 00-002 Miasto', '1234567890', NULL, NULL),
  ('ABCDEF543212', 'Pierwszy Właściciel, ul. Stara 1, 00-003 Miasto', '1111111111', 'Tak', NULL),
  ('ABCDEF543212', 'Drugi Właściciel, ul. Nowa 5, 00-004 Miasto', '2222222222', NULL, NULL),
  ('ABCDEF543220', 'Sklep Drugi, ul. Boczna 3, 00-005 Miasto', '3333333333', NULL, NULL);
INSERT INTO zatwierdzenia (kod_wyr, zatwierdzenie, nazwa, data_zatw) VALUES
  (54321, 'ZT/1/2020', 'TELNELIX K5', '2020-01-01'),
  (54322, 'ZT/2/2019', 'TELNELIX K5 PLUS', '2019-01-01'), (54322, 'ZT/3/2021', 'TELNELIX K5 PLUS', '2021-01-01');
