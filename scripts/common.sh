#!/usr/bin/env bash
# Shared steps of the test and start commands: install what is missing, start MariaDB and Xvfb,
# load the schema.
set -euo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"

install_missing() {
  local need=()
  command -v mono >/dev/null || need+=(mono-complete)
  command -v Xvfb >/dev/null || need+=(xvfb)
  command -v mariadbd >/dev/null || command -v mysqld >/dev/null || need+=(mariadb-server)
  command -v xdotool >/dev/null || need+=(xdotool)
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
  fi
  # cmd.exe's stand-in; pwsh, the .NET tool.
  export PATH="$ROOT/stubs/path:$PATH:$HOME/.dotnet/tools"
  command -v pwsh >/dev/null || dotnet tool install --global PowerShell --version 7.6.10 >/dev/null
  # The Azure cmdlets the key vault scripts call come from the stand-in module.
  export PSModulePath="$ROOT/stubs/PowerShell/Modules${PSModulePath:+:$PSModulePath}"
}

# start_mariadb DATADIR SOCKET: a MariaDB of its own, in its own folder, on its own socket, no TCP.
start_mariadb() {
  local data="$1" socket="$2"
  if [ ! -d "$data/mysql" ]; then
    mkdir -p "$data"
    mariadb-install-db --user="$(whoami)" --datadir="$data" --auth-root-authentication-method=socket >/dev/null
  fi
  mariadbd --no-defaults --user="$(whoami)" --datadir="$data" --socket="$socket" --skip-networking \
    --pid-file="$data/mariadb.pid" --log-error="$data/error.log" >/dev/null 2>&1 &
  for _ in $(seq 60); do
    mariadb --socket="$socket" -e "SELECT 1" >/dev/null 2>&1 && return 0
    sleep 0.5
  done
  echo "MariaDB did not start; see $data/error.log" >&2; return 1
}

# load_schema SOCKET: the metadata databases and their objects, from src/Database/schema.sql, and
# the SQL Server Agent stand-in.
load_schema() {
  mariadb --socket="$1" < "$ROOT/src/Database/schema.sql"
  mariadb --socket="$1" < "$ROOT/stubs/msdb/msdb.sql"
}

# start_xvfb: a display for Windows Forms, unless one is set already.
start_xvfb() {
  if [ -z "${DISPLAY:-}" ]; then
    local n=99
    while [ -e "/tmp/.X$n-lock" ]; do n=$((n + 1)); done
    export DISPLAY=":$n"
    Xvfb "$DISPLAY" -screen 0 1280x1024x24 >/dev/null 2>&1 &
    sleep 1
  fi
}
