#!/usr/bin/env bash
# Installs what the site needs from Debian's packages: Mono, its FastCGI server and nginx.
set -euo pipefail
packages="mono-complete mono-fastcgi-server4 nginx"
if ! dpkg -s $packages >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
