#!/usr/bin/env bash
# Installs what is missing, builds the library, its tests and the SQL Server stand-in, starts MariaDB and the
# stand-in on fresh databases, and runs all the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
source scripts/services.sh db

dotnet build tests/DataAccessLayer.Tests -nologo -v q -clp:ErrorsOnly
cd tests/DataAccessLayer.Tests/bin/Debug/net48
mono DataAccessLayer.Tests.exe
