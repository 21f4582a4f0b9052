#!/usr/bin/env bash
# Starts a local MariaDB for the tests and the example, in its own data folder, on loopback only,
# with lower_case_table_names=1, and loads the schema (db/schema/*.sql, in Oracle mode). Run again,
# it keeps the running server and its rows and loads only what is missing.
set -e
here=$(cd "$(dirname "$0")" && pwd)
data=${PELVETRO_DB_DIR:-/tmp/pelvetro-mariadb}
sock=$data/mysqld.sock
sql() { mariadb --no-defaults --socket="$sock" -uroot "$@"; }
if ! mariadb-admin --no-defaults --socket="$sock" -uroot ping >/dev/null 2>&1; then
  if [ ! -d "$data/mysql" ]; then
    mkdir -p "$data"
    mariadb-install-db --no-defaults --datadir="$data" --user="$(whoami)" --auth-root-authentication-method=normal >/dev/null
  fi
  setsid mariadbd --no-defaults --datadir="$data" --socket="$sock" --pid-file="$data/mysqld.pid" \
    --log-error="$data/error.log" --user="$(whoami)" --bind-address=127.0.0.1 --port=3307 \
    --lower-case-table-names=1 --character-set-server=utf8mb4 </dev/null >/dev/null 2>&1 &
  for i in $(seq 60); do
    mariadb-admin --no-defaults --socket="$sock" -uroot ping >/dev/null 2>&1 && break
    sleep 0.5
  done
fi
sql -e "create database if not exists pelvetro character set utf8mb4;
  create user if not exists pelvetro@'127.0.0.1' identified by 'pelvetro';
  grant all on pelvetro.* to pelvetro@'127.0.0.1';"
for f in "$here"/schema/*.sql; do
  sql pelvetro < "$f"
done
