#!/usr/bin/env bash
# Starts the site: the SQL Server stand-in, fastcgi-mono-server4 and nginx on 127.0.0.1.
# usage: scripts/start.sh [SEED_SQL]   (the seed is loaded when .run/shop.db is new)
set -euo pipefail
cd "$(dirname "$0")/.."
root=$PWD
bash scripts/install.sh
dotnet build shop.slnx
mkdir -p .run
for name in nginx fastcgi db; do
  if [ -f .run/$name.pid ]; then kill "$(cat .run/$name.pid)" 2>/dev/null || true; rm -f .run/$name.pid; fi
done
sleep 1
nohup python3 stubs/sqlserver.py 14330 .run/shop.db 001_web/src/App_Data/schema.sql ${1:-} >.run/db.log 2>&1 &
echo $! >.run/db.pid
nohup fastcgi-mono-server4 --applications=/:"$root/001_web/src" --socket=tcp:127.0.0.1:9000 >.run/fastcgi.log 2>&1 &
echo $! >.run/fastcgi.pid
nohup nginx -p "$root/" -c host/nginx.conf -g 'daemon off;' >.run/nginx.log 2>&1 &
echo $! >.run/nginx.pid
echo "The site is at http://127.0.0.1:8080/"
