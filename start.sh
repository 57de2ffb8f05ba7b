#!/usr/bin/env bash
# Starts TaldaFen on this machine: PostgreSQL, the SQL Server stand-in (stubs/SqlServer), the Mono FastCGI server
# hosting src/, and nginx in front of it. `./start.sh stop` stops what it started.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
. ./settings.env
RUN=$ROOT/.run
mkdir -p "$RUN"
export MONO_IOMAP=all

stop() {
  [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -p "$RUN" -s stop 2>/dev/null || true
  for p in fastcgi sqlserver; do
    if [ -f "$RUN/$p.pid" ]; then kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true; rm -f "$RUN/$p.pid"; fi
  done
  pkill -f "fastcgi-mono-server4.exe /applications=/:$ROOT/src" 2>/dev/null || true
}

wait_port() { # port, name, log
  for i in $(seq 1 240); do
    (echo > "/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
    sleep 0.5
  done
  echo "$2 did not open port $1; see $3" >&2; tail -30 "$3" >&2; exit 1
}

if [ "$1" = stop ]; then stop; echo stopped; exit 0; fi
stop

# build the site and the stand-in
dotnet build src/TaldaFen.csproj -nologo -v q
dotnet build stubs/SqlServer -c Release -nologo -v q
bash tools/fonts.sh

# PostgreSQL, with the stand-in's role and database
pg_ctlcluster 15 main start 2>/dev/null || true
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='taldafen'\"" | grep -q 1 ||
  su postgres -c "psql -qc \"CREATE ROLE taldafen LOGIN SUPERUSER PASSWORD 'taldafen'\""
# FRESH_DB=1 starts from an empty database, which the stand-in fills from db/TaldaFen.sql
[ -z "$FRESH_DB" ] || su postgres -c "dropdb --if-exists taldafen"
su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='taldafen'\"" | grep -q 1 ||
  su postgres -c "createdb -O taldafen taldafen"

# the SQL Server stand-in
nohup dotnet run --no-build --project stubs/SqlServer -c Release -- --port "$TDS_PORT" --pg "$PG_CONNECTION" \
  --schema db/TaldaFen.sql > "$RUN/sqlserver.log" 2>&1 &
echo $! > "$RUN/sqlserver.pid"
wait_port "$TDS_PORT" "SQL Server stand-in" "$RUN/sqlserver.log"

# the site under Mono's FastCGI server
mkdir -p src/App_Data/logs
nohup fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:"$FASTCGI_PORT" \
  /loglevels=Standard /printlog=true > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
wait_port "$FASTCGI_PORT" "FastCGI server" "$RUN/fastcgi.log"

# nginx in front
cat > "$RUN/nginx.conf" <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
  client_body_temp_path $RUN/tmp; fastcgi_temp_path $RUN/tmp; proxy_temp_path $RUN/tmp;
  uwsgi_temp_path $RUN/tmp; scgi_temp_path $RUN/tmp;
  access_log $RUN/nginx-access.log;
  client_max_body_size 50m;
  server {
    listen 127.0.0.1:$SITE_PORT;
    root $ROOT/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_read_timeout 300;
      fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
    }
  }
}
CONF
mkdir -p "$RUN/tmp"
nginx -c "$RUN/nginx.conf" -p "$RUN"
wait_port "$SITE_PORT" nginx "$RUN/nginx-error.log"

# the first request compiles Global.asax and runs Application_Start
for i in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$SITE_PORT/" || true)
  case "$code" in 2*|3*) break ;; esac
  sleep 1
done
echo "TaldaFen is at http://127.0.0.1:$SITE_PORT/ (GET / answered $code)"
