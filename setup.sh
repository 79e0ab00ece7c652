#!/usr/bin/env bash
# Installs, where missing, the Debian packages the project needs to build, run and test.
set -e
packages="mono-complete xvfb xauth gcc python3 openssl fop poppler-utils faketime"
missing=""
for p in $packages; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi
