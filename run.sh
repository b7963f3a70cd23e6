#!/usr/bin/env bash
# ./run.sh       starts MariaDB, loads the schema, builds and serves the site on http://127.0.0.1:8080/
# ./run.sh test  the same in the background, runs the tests, then stops what it started
set -eu
cd "$(dirname "$0")"
pids=()
stop() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; }
trap stop EXIT

if ! mysqladmin -uroot ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  mysqld_safe >/dev/null 2>&1 &
  db_started=1
  for i in $(seq 60); do mysqladmin -uroot ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -uroot -e "ALTER USER root@localhost IDENTIFIED VIA mysql_native_password USING PASSWORD('') OR unix_socket;"
mysql -uroot < db/vsmdb.sql
dotnet build src/CYMEMEX.csproj -nologo -v q

fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
pids+=($!)
nginx -p "$PWD" -c nginx.conf &
pids+=($!)

if [ "${1:-}" != test ]; then
  echo "Serving http://127.0.0.1:8080/ (Ctrl-C stops)"
  wait
  exit
fi
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/home.aspx && break; sleep 1; done
status=0
dotnet test tests -nologo || status=$?
[ -n "${db_started:-}" ] && mysqladmin -uroot shutdown
exit $status
