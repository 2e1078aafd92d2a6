#!/usr/bin/env bash
# Installs the Debian packages that the build, the services and the tests need (as root).
set -e
PAKIETY="mono-devel libgdiplus xvfb xauth fonts-liberation postgresql vsftpd cups printer-driver-cups-pdf
 poppler-utils socat gcc libc6-dev binutils imagemagick xdotool"
if ! dpkg -s $PAKIETY >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $PAKIETY >/dev/null
fi
