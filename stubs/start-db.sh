#!/usr/bin/env bash
# Part of the replacement for the HealthCare database on SQL Server: starts PostgreSQL (installing it
# where it is missing), creates the database healthcare afresh and loads setup.sql, then the schema.
# The tests reach it through HEALTHCARE_CONNECTION, by default on localhost as user postgres.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v pg_ctlcluster >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
if ! pg_lsclusters -h | grep -q online; then
    # No server runs, so socket lock files are leftovers of one that was not shut down: whose PID
    # they name may now be another process, and PostgreSQL would then refuse to start.
    rm -f /var/run/postgresql/.s.PGSQL.*
    service postgresql start
fi
psql_as_postgres() { runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 "$@"; }
psql_as_postgres -c "ALTER USER postgres PASSWORD 'postgres'"
psql_as_postgres -c "DROP DATABASE IF EXISTS healthcare WITH (FORCE)" -c "CREATE DATABASE healthcare"
cat stubs/setup.sql db/HealthCare.sql | psql_as_postgres -d healthcare
