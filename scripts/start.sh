#!/usr/bin/env bash
# Start command: installs what is missing, starts MariaDB if it is not running, loads the schema if
# it is not there, builds, puts the stand-ins on PATH and runs the program under Mono on $DISPLAY.
source "$(dirname "${BASH_SOURCE[0]}")/common.sh"
install_missing
export ELT_MARIADB_SOCKET="${ELT_MARIADB_SOCKET:-/run/mysqld/mysqld.sock}"
if ! mariadb --socket="$ELT_MARIADB_SOCKET" -e "SELECT 1" >/dev/null 2>&1; then
  service mariadb start >/dev/null 2>&1 || { mkdir -p /run/mysqld; chown mysql: /run/mysqld 2>/dev/null || true; (mysqld_safe >/dev/null 2>&1 &); }
  for _ in $(seq 60); do mariadb --socket="$ELT_MARIADB_SOCKET" -e "SELECT 1" >/dev/null 2>&1 && break; sleep 0.5; done
fi
mariadb --socket="$ELT_MARIADB_SOCKET" -e "SELECT 1 FROM elt.project LIMIT 1" >/dev/null 2>&1 || load_schema "$ELT_MARIADB_SOCKET"
# The Key Vault stand-in keeps vaults as folders; give a new store one vault to work with.
export ELT_KEYVAULT_DIR="${ELT_KEYVAULT_DIR:-$HOME/.elt-keyvault}"
[ -n "$(find "$ELT_KEYVAULT_DIR" -mindepth 1 -maxdepth 1 -type d 2>/dev/null)" ] || mkdir -p "$ELT_KEYVAULT_DIR/local-vault"
start_xvfb
cd "$ROOT"
dotnet build src/Developer.csproj -v q -nologo
cd src/bin/Debug/net48
exec mono Developer.exe "$@"
