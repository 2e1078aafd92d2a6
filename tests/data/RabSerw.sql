-- Przykładowe wiersze bazy RabSerw.
INSERT INTO rab_serw (rab_serw_id, barcode) VALUES (1, 'PLYTA0000001');
INSERT INTO or_modernizacje (id, rab_serw_id, on_sn) VALUES (1, 1, NULL);
