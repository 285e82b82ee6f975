#!/bin/bash
# Installs what PQ00 needs, starts PostgreSQL and (re)loads the mes database. Run as root; safe to run twice.
set -e
cd "$(dirname "$0")"

export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-runtime libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil \
    mono-devel xvfb xauth postgresql fonts-wqy-microhei

version=$(ls /usr/lib/postgresql | sort -V | tail -n 1)
[ -d "/etc/postgresql/$version/main" ] || pg_createcluster "$version" main
pg_ctlcluster "$version" main status > /dev/null || pg_ctlcluster "$version" main start
for i in $(seq 30); do
    pg_isready -q -h localhost && break
    sleep 1
done
pg_isready -h localhost

as_postgres() {
    (cd / && runuser -u postgres -- psql -v ON_ERROR_STOP=1 -q -tA "$@")
}
as_postgres -c "select 1 from pg_roles where rolname = 'mes'" | grep -q 1 ||
    as_postgres -c "create role mes login password 'mes'"
as_postgres -c "select 1 from pg_database where datname = 'mes'" | grep -q 1 ||
    as_postgres -c "create database mes owner mes"

export PGPASSWORD=mes
psql -h localhost -U mes -d mes -v ON_ERROR_STOP=1 -q -f db/schema.sql
psql -h localhost -U mes -d mes -v ON_ERROR_STOP=1 -q -f db/sample.sql
