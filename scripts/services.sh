# Sourced by run-tests.sh and examples/run.sh. Installs what is missing (apt-get, as root), builds the SQL Server
# stand-in, starts MariaDB with db/mysql/schema.sql and the stand-in on fresh databases made from the T-SQL
# scripts of the folder given as $1 (default db/). The stand-in is stopped when the calling script exits.
need=()
command -v mono >/dev/null || need+=(mono-devel)
[ -f /usr/lib/mono/4.5/System.Data.Linq.dll ] || need+=(libmono-system-data-linq4.0-cil)
[ -x /usr/sbin/mariadbd ] || need+=(mariadb-server)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

dotnet build stubs/SqlServerStandIn -nologo -v q -clp:ErrorsOnly

# MariaDB for the MySQL servers, with the schema of db/mysql
service mariadb start >/dev/null
mysql < db/mysql/schema.sql

# SQL Server stand-in on 127.0.0.1:1433
standin_data=$(mktemp -d)
dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll --schema "${1:-db}" --data "$standin_data" > "$standin_data/standin.log" 2>&1 &
standin=$!
trap 'kill $standin 2>/dev/null; rm -rf "$standin_data"' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
