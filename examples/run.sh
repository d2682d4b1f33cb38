#!/usr/bin/env bash
# Installs what is missing, starts MariaDB and the SQL Server stand-in on fresh databases with the few reference
# rows that the example reads (examples/reference-rows.sql), then builds and runs the example under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
schema=$(mktemp -d)
cp db/*.sql "$schema"
cat examples/reference-rows.sql >> "$schema/reference.sql"
source scripts/services.sh "$schema"

dotnet build examples/DataAccessLayer.Example -nologo -v q -clp:ErrorsOnly
mono examples/DataAccessLayer.Example/bin/Debug/net48/DataAccessLayer.Example.exe
rm -rf "$schema"
