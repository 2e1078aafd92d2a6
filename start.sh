#!/usr/bin/env bash
# Starts a program under Mono with what it needs, as root, from the folder praca/:
#   ./start.sh uploader [argument]      ./start.sh wydrukkkitz [argument]
# argument: test, rumunia, kenia, wegry or k2pay (handed on as the uploader hands it on).
# WERSJA_FTP=1.0.0.1 ./start.sh uploader: the update server offers another version than the build.
# Without DISPLAY, an Xvfb is started on :99.
set -e
cd "$(dirname "$0")"
bash scripts/instaluj.sh
dotnet build Produkcja.slnx -c Release -v q -nologo
PRACA=$PWD/praca bash scripts/uslugi.sh
. scripts/srodowisko.sh
if [ -z "$DISPLAY" ]; then
    pgrep -f "Xvfb :99" >/dev/null || { Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 & sleep 1; }
    export DISPLAY=:99
fi
cd praca
case "$1" in
    uploader) cp ../001_uploader/bin/Release/net48/uploader.exe . ; EXE=uploader.exe; export MONO_PATH=$PWD ;;
    wydrukkkitz) EXE=../003_LabelPrinting/bin/Release/net48/wydrukkkitz.exe ;;
    *) echo "./start.sh uploader|wydrukkkitz [argument]"; exit 2 ;;
esac
shift
LD_PRELOAD=$PWD/shim.so exec mono "$EXE" "$@"
