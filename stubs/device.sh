#!/bin/bash
# Stand-in for the device's own services: starts Debian's MariaDB on localhost as the device's
# MySQL server, lets root log in with no password over TCP, and loads the device database's
# schema (fibroscan.sql beside this file). Given a folder, it also writes the device's registry
# values into Mono's registry under $MONO_REGISTRY_PATH, with the log files in that folder.
# It can be run again safely.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)

if ! mysqladmin ping >/dev/null 2>&1; then
  service mariadb start >/dev/null
fi
mysql -uroot -e "ALTER USER root@localhost IDENTIFIED VIA unix_socket OR mysql_native_password USING PASSWORD('')"
mysql -uroot < "$here/fibroscan.sql"

if [ $# -gt 0 ]; then
  mkdir -p "$1"
  logs=$(cd "$1" && pwd)
  telvevan=${MONO_REGISTRY_PATH:?set MONO_REGISTRY_PATH to the Mono registry folder}/LocalMachine/software/telvevan
  mkdir -p "$telvevan/path" "$telvevan/fibroscan"
  cat > "$telvevan/path/values.xml" <<XML
<values>
<value name="LogFileFibroscan" type="string">$logs/fibroscan.log</value>
<value name="StarterLogFileFibroscan" type="string">$logs/starter.log</value>
</values>
XML
  if [ ! -f "$telvevan/fibroscan/values.xml" ]; then
    printf '<values>\n<value name="DeviceSerialNumber" type="string"></value>\n</values>\n' \
      > "$telvevan/fibroscan/values.xml"
  fi
fi
