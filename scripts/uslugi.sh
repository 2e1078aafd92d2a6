#!/usr/bin/env bash
# Starts, as root and after the build, what both programs and the tests talk to: PostgreSQL with
# the schema (db/) and the sample rows (tests/data/), vsftpd serving the build (stubs/ftp), CUPS
# with its PDF printer, the intranet stand-in (stubs/intranet) and the label printer on a COM port
# (stubs/com). Each service already running is left as it is, but the databases are made anew.
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD
PRACA=${PRACA:-$ROOT/praca}
mkdir -p "$PRACA"

# PostgreSQL: roles with the password that the code names, four databases.
pg_ctlcluster 15 main start 2>/dev/null || true
until pg_isready -q -h 127.0.0.1; do sleep 0.5; done
psql_() { su postgres -c "psql -q -v ON_ERROR_STOP=1 $*"; }
for rola in label_user service_user; do
    psql_ "-c \"DO \\\$\\\$BEGIN CREATE ROLE $rola LOGIN PASSWORD '<password>'; EXCEPTION WHEN duplicate_object THEN NULL; END\\\$\\\$\""
done
for baza in produkcja serwis_nowy serwis_test RabSerw; do
    plik=$baza; [ "$baza" = serwis_nowy ] || [ "$baza" = serwis_test ] && plik=serwis
    psql_ "-c 'DROP DATABASE IF EXISTS \"$baza\" WITH (FORCE)' -c 'CREATE DATABASE \"$baza\"'"
    psql_ "-d $baza -f $ROOT/db/$plik.sql -f $ROOT/tests/data/$plik.sql" >/dev/null
    psql_ "-d $baza -c 'GRANT ALL ON ALL TABLES IN SCHEMA public TO label_user, service_user' -c 'GRANT ALL ON ALL SEQUENCES IN SCHEMA public TO label_user, service_user'"
done

# FTP: the served folder holds the build of wydrukkkitz.exe.
grep -q "ftp.updates.example" /etc/hosts || echo "127.0.0.1 ftp.updates.example" >> /etc/hosts
bash stubs/ftp/wypelnij.sh "$ROOT/003_LabelPrinting/bin/Release/net48" /srv/ftp-produkcja
mkdir -p /var/run/vsftpd/empty
pgrep -x vsftpd >/dev/null || { vsftpd "$ROOT/stubs/ftp/vsftpd.conf" -oanon_root=/srv/ftp-produkcja >/dev/null 2>&1 & }

# CUPS with its PDF printer, which writes into ~/PDF.
pgrep -x cupsd >/dev/null || cupsd
until lpstat -r >/dev/null 2>&1; do sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd

# Intranet stand-in: the firmware that the decisions database lists as current.
pgrep -f stubs/intranet/serwer.py >/dev/null || { python3 stubs/intranet/serwer.py stubs/intranet/firmware.json 8089 >/dev/null 2>&1 & }

# Label printer: COM1 (or PORT_COM) in the working folder; its bytes go to COM1.bin.
bash stubs/com/port.sh "$PRACA" "${PORT_COM:-COM1}"
until [ -e "$PRACA/${PORT_COM:-COM1}" ] && (exec 3<>/dev/tcp/127.0.0.1/8089) 2>/dev/null; do sleep 0.5; done
