#!/usr/bin/env bash
# Starts PostgreSQL and makes the role tvams and the database tvams (schema and seed) when missing.
set -e
cd "$(dirname "$0")/.."
service postgresql start >/dev/null
as_postgres() { if [ "$(id -un)" = postgres ]; then "$@"; else su postgres -c "$(printf '%q ' "$@")"; fi; }
if [ -z "$(as_postgres psql -tAc "SELECT 1 FROM pg_roles WHERE rolname = 'tvams'")" ]; then
    as_postgres psql -qc "CREATE ROLE tvams LOGIN PASSWORD 'tvams' CREATEDB"
fi
if [ -z "$(as_postgres psql -tAc "SELECT 1 FROM pg_database WHERE datname = 'tvams'")" ]; then
    as_postgres createdb -O tvams tvams
    PGPASSWORD=tvams psql -q -v ON_ERROR_STOP=1 -h localhost -U tvams tvams -f db/schema.sql -f db/seed.sql
fi
