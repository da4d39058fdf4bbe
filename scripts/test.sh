#!/usr/bin/env bash
# Test command: installs what is missing, starts a throwaway MariaDB and Xvfb, loads the schema,
# builds and runs the xunit tests under Mono.
source "$(dirname "${BASH_SOURCE[0]}")/common.sh"
install_missing
WORK="$(mktemp -d /tmp/elt-test.XXXXXX)"
export ELT_MARIADB_SOCKET="$WORK/mariadb.sock"
trap 'kill $(cat "$WORK/db/mariadb.pid" 2>/dev/null) ${XVFB_PID:-} 2>/dev/null || true' EXIT
start_mariadb "$WORK/db" "$ELT_MARIADB_SOCKET"
load_schema "$ELT_MARIADB_SOCKET"
[ -z "${DISPLAY:-}" ] && { start_xvfb; XVFB_PID=$!; }
cd "$ROOT"
dotnet test tests/Developer.Tests.csproj "$@"
