-- Przykładowe wiersze bazy produkcja.
INSERT INTO panstwa (id, nazwa, prefiks, znak_rozdzielajacy, cyferki) VALUES (1, 'Polska', 3, '-', 8);
INSERT INTO decyzje (id_grupy_dec, id_panstwa, nr, nr_zpt, data, prefiks) VALUES (1, 1, 'PT/123/2020', NULL, '2020-01-01', 'ABC');
INSERT INTO kody_decyzje (kod_wyr, id_grupy_dec) VALUES (12345, 1), (54321, 1), (54322, 1), (41745, 1), (41395, 1);
-- 12345: kasa online (metka KK), 54321 i 54322: kasy z kartą papierową.
INSERT INTO kk_wyroby (id, sn, tag, test3, matnr, kod_wyr, nazwa_wyr, zatw_nazwa) VALUES
  (1, 'ABCDEF123451', 'TELNELIX0001', 0, 'K1IDX0000001', 12345, 'Kasa Testowa ONLINE', 'TELNELIX K10 ONLINE'),
  (2, 'ABCDEF123453', NULL, 0, 'K1IDX0000001', 12345, 'Kasa Testowa ONLINE', 'TELNELIX K10 ONLINE'),
  (3, 'ABCDEF123454', NULL, 1, 'K1IDX0000001', 12345, 'Kasa Testowa ONLINE', 'TELNELIX K10 ONLINE'),
  (4, 'ABCDEF543211', NULL, 0, 'K1IDX0000002', 54321, 'Kasa Testowa', 'TELNELIX K5'),
  (5, 'ABCDEF543212', NULL, 0, 'K1IDX0000002', 54321, 'Kasa Testowa', 'TELNELIX K5'),
  (6, 'ABCDEF543220', NULL, 0, 'K1IDX0000003', 54322, 'Kasa Testowa Plus', 'TELNELIX K5 PLUS'),
  (7, 'ABCDEF417451', NULL, 0, 'K1IDX0000004', 41745, 'Kasa Duza HU', 'TELNELIX K10 HU'),
  (8, 'ABCDEF413951', NULL, 0, 'K1IDX0000005', 41395, 'Kasa K2Pay', 'TELNELIX K2PAY');
SELECT setval('kk_wyroby_id_seq', 100);
INSERT INTO podzespoly (id, kod, nazwa, bl_dup) VALUES (1, 100001, 'Moduł fiskalny', 1), (2, 100143, 'MAC', 1),
  (3, 100004, 'Firmware', 0), (4, 100011, 'Certyfikat', 0), (5, 40001, 'Płyta główna', 1),
  (6, 200001, 'Płyta', 1), (7, 200002, 'Zasilacz', 1);
INSERT INTO stanowiska (id, wydzial) VALUES (1, 'Montaż');
INSERT INTO kpl_podzespoly (id, id_kpl_wyr, id_podz, lp, maska, wersja, id_st, druk_kk) VALUES
  (1, 1, 6, 1, 'PL______', 'A', 1, 0), (2, 1, 7, 2, 'ZS__:__', 'B', 1, 0), (3, 2, 5, 1, 'PLYTA_______', 'A', 1, 0),
  (4, 3, 6, 1, 'PL______', 'A', NULL, 0);
SELECT setval('kpl_podzespoly_id_seq', 100);
INSERT INTO zlecenia (id, nr_zlecenia, matnr, kod_wyr, nazwa_wyr, id_kpl) VALUES (1, 'ZL/123456/2026', 'GAL000000001', 77001, 'Komplet Galnovan', 1),
  (2, 'ZL/654321/2026', 'GAL000000002', 77002, 'Komplet bez stanowiska', 3);
SELECT setval('zlecenia_id_seq', 100);
INSERT INTO kk_podzespoly (id_kk_wyr, kod, nazwa, sn, wersja, lp, id_kpl_pod) VALUES
  (1, 100001, 'Moduł fiskalny', 'ABC12345678', '1', 1, NULL), (1, 100143, 'MAC', '00:11:22:33:44:55', '1', 2, NULL),
  (1, 100004, 'Firmware', '1.02', '1', 3, NULL), (1, 100011, 'Certyfikat', 'CERT1', '1', 4, NULL),
  (1, 40001, 'Płyta główna', 'PLYTA0000001', 'A', 5, 3),
  (2, 100001, 'Moduł fiskalny', 'ABC12345679', '1', 1, NULL), (2, 100143, 'MAC', '00:11:22:33:44:56', '1', 2, NULL),
  (2, 100004, 'Firmware', '0.99', '1', 3, NULL), (2, 100011, 'Certyfikat', 'CERT2', '1', 4, NULL),
  (4, 100001, 'Moduł fiskalny', 'ABC00000001', '1', 1, NULL), (4, 40001, 'Płyta główna', 'PLYTA0000004', 'A', 2, 3),
  (5, 100001, 'Moduł fiskalny', '', '1', 1, NULL), (5, 100143, 'MAC', 'AA', '1', 2, NULL), (5, 100004, 'Firmware', 'AA', '1', 3, NULL),
  (5, 40001, 'Płyta główna', 'PLYTA00000X', 'A', 4, 3), (5, 40001, 'Płyta główna', 'PLYTA0000004', 'A', 5, 3),
  (6, 100001, 'Moduł fiskalny', 'ABC00000006', '1', 1, NULL),
  (7, 100001, 'Moduł fiskalny', 'ABC00000007', '1', 1, NULL), (7, 100143, 'MAC', '00:11:22:33:44:57', '1', 2, NULL),
  (7, 100004, 'Firmware', '1.02', '1', 3, NULL), (7, 100011, 'Certyfikat', 'CERT7', '1', 4, NULL),
  (8, 100001, 'Moduł fiskalny', 'ABC00000008', '1', 1, NULL), (8, 100143, 'MAC', '00:11:22:33:44:58', '1', 2, NULL),
  (8, 100004, 'Firmware', '1.02', '1', 3, NULL), (8, 100011, 'Certyfikat', 'CERT8', '1', 4, NULL);
INSERT INTO konfig_aku (indeks, ladowarka, wystartowal, start_sn, nazwa) VALUES
  ('AKU0000000001', true, false, 100, 'Zestaw AKU z ładowarką'), ('AKU0000000002', false, false, 200, '');
INSERT INTO palety (id, zamknieta) VALUES (1, 1), (2, 0);
INSERT INTO palety_sn (id_dok, sn) VALUES (1, 'AKU-SN-0001'), (1, 'AKU-SN-0002'), (2, 'AKU-SN-0009');
