#!/usr/bin/env bash
# Stand-in for the label printer on a COM port: a pty named <port> (COM1) in the given folder,
# whose bytes are appended to <port>.bin, and the shim (shim.so) that Mono needs to open it.
# Mono opens the port name as a path relative to its working folder: start the programs with
# LD_PRELOAD=<folder>/shim.so from that folder.
set -e
KATALOG=$1; PORT=${2:-COM1}
gcc -shared -fPIC -o "$KATALOG/shim.so" "$(dirname "$0")/shim.c" -ldl
cd "$KATALOG"
[ -e "$PORT" ] || { socat -u pty,raw,echo=0,link=$PORT OPEN:$PORT.bin,creat,append >/dev/null 2>&1 & }
