-- Baza RabSerw (serwer Xeon): modernizacje płyt z serwisu.
CREATE TABLE rab_serw (rab_serw_id serial PRIMARY KEY, barcode text);
CREATE TABLE or_modernizacje (id serial PRIMARY KEY, rab_serw_id int, on_sn text);
