#!/usr/bin/env bash
# Installs, where missing, the Debian packages the project needs to build, run and test.
set -e
packages="mono-complete xvfb xauth python3-pyftpdlib libsqliteodbc unixodbc postgresql nginx mono-fastcgi-server4 openssl fop poppler-utils gcc python3 faketime"
missing=""
for p in $packages; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi
