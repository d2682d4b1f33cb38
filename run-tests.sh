#!/usr/bin/env bash
# Installs what is missing, builds the library, its tests and the SQL Server stand-in, starts MariaDB and the
# stand-in on fresh databases, and runs all the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-devel)
[ -f /usr/lib/mono/4.5/System.Data.Linq.dll ] || need+=(libmono-system-data-linq4.0-cil)
command -v mariadbd >/dev/null || [ -x /usr/sbin/mariadbd ] || need+=(mariadb-server)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

dotnet build stubs/SqlServerStandIn -nologo -v q -clp:ErrorsOnly
dotnet build tests/DataAccessLayer.Tests -nologo -v q -clp:ErrorsOnly

# MariaDB for the MySQL servers, with the schema of db/mysql
service mariadb start >/dev/null
mysql < db/mysql/schema.sql

# SQL Server stand-in on 127.0.0.1:1433, with fresh databases made from db/*.sql
data=$(mktemp -d)
dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll --schema db --data "$data" > "$data/standin.log" 2>&1 &
standin=$!
trap 'kill $standin 2>/dev/null; rm -rf "$data"' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done

cd tests/DataAccessLayer.Tests/bin/Debug/net48
mono DataAccessLayer.Tests.exe
