-- Bazy serwis_nowy i serwis_test: wyroby (modele), kasy, ich właściciele i zatwierdzenia modeli.
CREATE TABLE wyroby (kod_wyr int PRIMARY KEY, index text, nazwa text, nazwa_fiskalna text, napiecie text, prad text, waga numeric);
CREATE TABLE kasy (sn text PRIMARY KEY, mf text);
CREATE TABLE klienci (id serial PRIMARY KEY, sn text, podatnik text, nip text, przyczyna1 text, przyczyna2 text);
CREATE TABLE zatwierdzenia (pid serial PRIMARY KEY, kod_wyr int, zatwierdzenie text, nazwa text, data_zatw date);
