#!/bin/bash
# Installs what the build, the tests and the server need (Debian packages).
set -euo pipefail
need=()
for p in mono-complete mono-fastcgi-server4 nginx-light; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
