#!/usr/bin/env bash
# Makes PostgreSQL ready for the library and its tests: installs Debian's postgresql if it is
# missing, starts the cluster, and creates the role vmgold and the database vmgold afresh from
# schema.sql. Safe to run twice.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
if ! dpkg -s postgresql >/dev/null 2>&1; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
read -r version cluster _ < <(pg_lsclusters -h | head -n 1)
pg_ctlcluster "$version" "$cluster" status >/dev/null || pg_ctlcluster "$version" "$cluster" start
cd /tmp
su postgres -c "PGOPTIONS='-c client_min_messages=warning' psql -v ON_ERROR_STOP=1 -q" <<'SQL'
DROP DATABASE IF EXISTS vmgold WITH (FORCE);
DROP ROLE IF EXISTS vmgold;
CREATE ROLE vmgold LOGIN PASSWORD 'vmgold';
CREATE DATABASE vmgold OWNER vmgold;
SQL
PGPASSWORD=vmgold psql -h localhost -U vmgold -d vmgold -v ON_ERROR_STOP=1 -q -f "$here/schema.sql"
