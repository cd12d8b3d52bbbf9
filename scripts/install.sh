#!/usr/bin/env bash
# Installs the Debian packages that the program and its tests need, when missing.
set -e
need=""
for p in mono-devel libgdiplus xvfb xauth postgresql; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi
