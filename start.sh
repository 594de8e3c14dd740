#!/bin/bash
# Starts the web application at http://localhost[:PORT]/ScreenInStyle/ under Mono:
# fastcgi-mono-server4 behind nginx, in the foreground; both stop when this script ends.
# Settings: PORT (public port, 80), LISTEN (address nginx listens on, 127.0.0.1),
# FASTCGI_PORT (9000).
set -euo pipefail
cd "$(dirname "$0")"
root="$PWD/ScreenInStyleServer"
PORT="${PORT:-80}"
LISTEN="${LISTEN:-127.0.0.1}"
FASTCGI_PORT="${FASTCGI_PORT:-9000}"

[ -f "$root/bin/ScreenInStyleServer.dll" ] || dotnet build "$root" -nologo -v q
[ -d "$root/node_modules/bootstrap" ] || npm install --prefix "$root" --no-audit --no-fund --silent
[ -f "$root/App_Data/ScreenInStyle.db" ] || python3 -c '
import sqlite3, sys
db = sqlite3.connect(sys.argv[1]); db.executescript(open(sys.argv[2]).read()); db.commit()
' "$root/App_Data/ScreenInStyle.db" "$root/App_Data/Schema.sql"

run="$(mktemp -d)"
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/error.log;
events { worker_connections 256; }
http {
  access_log off;
  client_max_body_size 64m;
  client_body_temp_path $run;
  fastcgi_temp_path $run;
  server {
    listen $LISTEN:$PORT;
    location /ScreenInStyle/ {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
    }
  }
}
CONF

pids=()
stop() { kill "${pids[@]}" 2>/dev/null || true; wait 2>/dev/null || true; rm -rf "$run"; }
trap stop EXIT
trap 'exit 0' INT TERM
MONO_IOMAP=all fastcgi-mono-server4 /applications=/ScreenInStyle:"$root" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
pids+=($!)
nginx -c "$run/nginx.conf" -g 'daemon off;' &
pids+=($!)
echo "ScreenInStyle: http://localhost:$PORT/ScreenInStyle/"
wait -n
