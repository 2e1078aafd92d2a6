#!/usr/bin/env bash
# Lays out the update server's folder from the build of wydrukkkitz.exe:
#   produkcja/wydrukkkitz.exe, produkcja/lista (the files beside it) and each file lista names,
#   produkcja/wydrukkkitz_v<version>.exe and wydrukkkitz/wydrukkkitz_v<version>.exe (the installer).
# The version is the build's file version, or WERSJA_FTP when set (another version: the uploader
# then offers the update).
set -e
BUILD=$1; CEL=$2
WERSJA=${WERSJA_FTP:-$(strings -el "$BUILD/wydrukkkitz.exe" | grep -A1 -x FileVersion | tail -1)}
rm -rf "$CEL"; mkdir -p "$CEL/produkcja" "$CEL/wydrukkkitz"
cd "$BUILD"
cp wydrukkkitz.exe *.dll *.config "$CEL/produkcja/"
ls *.dll *.config > "$CEL/produkcja/lista"
cp wydrukkkitz.exe "$CEL/produkcja/wydrukkkitz_v$WERSJA.exe"
cp wydrukkkitz.exe "$CEL/wydrukkkitz/wydrukkkitz_v$WERSJA.exe"
chmod -R a+rX "$CEL"
