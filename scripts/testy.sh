#!/usr/bin/env bash
# Builds both programs and the tests, starts the local services and runs every test under Xvfb.
set -e
cd "$(dirname "$0")/.."
bash scripts/instaluj.sh
dotnet build Produkcja.slnx -c Release -v q -nologo
BIN=$PWD/tests/bin/Release/net48
PRACA=$BIN bash scripts/uslugi.sh
. scripts/srodowisko.sh
cd "$BIN"
set -o pipefail
LD_PRELOAD=$BIN/shim.so timeout 900 xvfb-run -a mono xunit.console.exe Tests.dll -noappdomain -parallel none "$@" | tee wynik.txt
# xunit's summary as the plain closing line "N passed, N failed".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' wynik.txt |
    while read razem bledy nieudane pominiete; do echo "$((razem - bledy - nieudane - pominiete)) passed, $((bledy + nieudane)) failed"; done
