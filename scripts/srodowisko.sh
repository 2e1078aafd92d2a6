# Settings of both programs for this machine: the local services that scripts/uslugi.sh starts.
export MONO_IOMAP=all
export BAZA_SERWER=127.0.0.1 BAZA_XEON=127.0.0.1
export INTRANET_ADRES=http://127.0.0.1:8089/decyzje
