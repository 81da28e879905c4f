#!/usr/bin/env bash
# Installs what this project needs on a Debian machine (run as root).
set -euo pipefail
pkgs="mono-complete xvfb xauth postgresql python3-aiosmtpd tzdata"
missing=""
for p in $pkgs; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
