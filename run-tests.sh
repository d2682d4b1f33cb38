#!/usr/bin/env bash
# Installs what is missing, builds the library and its tests, and runs them under Mono.
set -euo pipefail
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-devel)
[ -f /usr/lib/mono/4.5/System.Data.Linq.dll ] || need+=(libmono-system-data-linq4.0-cil)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

dotnet build tests/DataAccessLayer.Tests -nologo -v q
mono tests/DataAccessLayer.Tests/bin/Debug/net48/DataAccessLayer.Tests.exe
