#!/usr/bin/env bash
# Creates the database (dropping an older one) from db/schema.sql and db/seed.sql on the PostgreSQL server of this
# machine, with the role that App.config's connection string names. Run as root or as the postgres user.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
db=${DALVONOR_DB:-dalvonor_treasury}
admin() { if [ "$(id -un)" = postgres ]; then psql -v ON_ERROR_STOP=1 -q "$@"; else runuser -u postgres -- psql -v ON_ERROR_STOP=1 -q "$@"; fi; }
admin -c "DO \$\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'dalvonor') THEN CREATE ROLE dalvonor LOGIN PASSWORD 'dalvonor'; END IF; END \$\$;"
admin -c "DROP DATABASE IF EXISTS $db WITH (FORCE);"
admin -c "CREATE DATABASE $db OWNER dalvonor ENCODING 'UTF8' TEMPLATE template0;"
export PGPASSWORD=dalvonor
for f in schema.sql seed.sql; do
    psql -v ON_ERROR_STOP=1 -q -h localhost -U dalvonor -d "$db" -f "$here/$f"
done
# The external database of FinTempTransactions (App.config's ConnectionStringToAccess): a SQLite file with the Sanad table.
sanad=${DALVONOR_SANAD:-/tmp/${db}_sanad.db}
if command -v sqlite3 >/dev/null; then
    rm -f "$sanad"
    sqlite3 "$sanad" < "$here/sanad.sql"
    echo "external database $sanad ready"
fi
echo "database $db ready"
