-- Baza produkcja: wyroby i ich podzespoły, szablony kompletów, zlecenia, decyzje, metki, akumulatory.
CREATE TABLE kk_wyroby (id serial PRIMARY KEY, sn text, tag text, test3 int DEFAULT 0, matnr text, kod_wyr int,
    nazwa_wyr text, zatw_nazwa text, typ_urz int, data_prod date, timestamp timestamp, id_pracownika text, linia int,
    tz_timestamp timestamp, tz_nazwisko text, id_zlec int, sn_w_sap text, uwagi text);
CREATE TABLE kk_podzespoly (id serial PRIMARY KEY, id_kk_wyr int, matnr text, kod int, nazwa text, sn text, wersja text,
    lp int, id_kpl_pod int, id_pracownika text, timestamp timestamp, linia int, id_st int);
CREATE TABLE podzespoly (id serial PRIMARY KEY, kod int, nazwa text, bl_dup int);
CREATE TABLE kpl_podzespoly (id serial PRIMARY KEY, id_kpl_wyr int, id_podz int, lp int, maska text, wersja text,
    id_st int, druk_kk int, format text);
CREATE TABLE stanowiska (id serial PRIMARY KEY, wydzial text);
CREATE TABLE zlecenia (id serial PRIMARY KEY, nr_zlecenia text, matnr text, kod_wyr int, nazwa_wyr text, id_kpl int);
CREATE TABLE kk_duplikaty (id serial PRIMARY KEY, id_kk_wyroby int, data date, id_pracownika text, timestamp timestamp);
CREATE TABLE sn_wydruki_metek (sn text, co text, ile int, timestamp timestamp DEFAULT now());
CREATE TABLE panstwa (id serial PRIMARY KEY, nazwa text, prefiks int, znak_rozdzielajacy text, cyferki int);
CREATE TABLE decyzje (id serial PRIMARY KEY, id_grupy_dec int, id_panstwa int, nr text, nr_zpt text, data date, prefiks text);
CREATE TABLE kody_decyzje (kod_wyr int, id_grupy_dec int);
CREATE TABLE konfig_aku (indeks text PRIMARY KEY, ladowarka boolean, wystartowal boolean DEFAULT false, start_sn int, nazwa text);
CREATE TABLE sn_start_prefiks (kod_wyrobu int, ostatni_prefiks int);
CREATE TABLE palety (id serial PRIMARY KEY, zamknieta int);
CREATE TABLE palety_sn (id serial PRIMARY KEY, id_dok int, sn text, sn_zespolu text, sn_ladowarki text, nr_zlecenia_sap text,
    indeks_zespolu text, data_produkcji date, nr_uzytkownika text);
