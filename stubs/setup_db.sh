#!/usr/bin/env bash
# Stand-in for the host system's Oracle database: starts the local PostgreSQL server, creates the
# database and its user, and loads db/schema.sql with the sample data in stubs/sample_data.sql.
# Settings: PRICPAYADJ_DB, PRICPAYADJ_DB_USER, PRICPAYADJ_DB_PASSWORD (seven characters).
set -euo pipefail
here=$(cd "$(dirname "$0")/.." && pwd)
db=${PRICPAYADJ_DB:-pricpayadj}
user=${PRICPAYADJ_DB_USER:-smapp}
pass=${PRICPAYADJ_DB_PASSWORD:-Smapp01}
cluster=$(pg_lsclusters -h | awk 'NR==1 {print $1" "$2}')
pg_ctlcluster $cluster start 2>/dev/null || true
as_pg() { su postgres -c "$*"; }
as_pg "psql -q -v ON_ERROR_STOP=1 -c \"DROP DATABASE IF EXISTS $db\""
as_pg "psql -q -v ON_ERROR_STOP=1 -c \"DROP ROLE IF EXISTS $user\""
as_pg "psql -q -v ON_ERROR_STOP=1 -c \"CREATE ROLE $user LOGIN PASSWORD '$pass'\""
as_pg "psql -q -v ON_ERROR_STOP=1 -c \"CREATE DATABASE $db OWNER $user\""
export PGPASSWORD=$pass
psql -q -v ON_ERROR_STOP=1 -h localhost -U "$user" -d "$db" -f "$here/db/schema.sql"
psql -q -v ON_ERROR_STOP=1 -h localhost -U "$user" -d "$db" -f "$here/stubs/sample_data.sql"
