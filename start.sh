#!/usr/bin/env bash
# Starts PricPayAdj as the host system does: start.sh CONTRACT USERID.
# Writes, from the settings below, the files Class_ConnectDB reads (under Mono on Linux
# "C:\smapp\smapp.ini" and "<ServerDir>\plugins.dat" are file names relative to the working folder),
# then runs the program from its build folder.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
bin="$here/src/bin/Release/net48"
[ -f "$bin/PricPayAdj.exe" ] || dotnet build "$here/src/PricPayAdj.csproj" -c Release -v quiet >/dev/null
cd "$bin"
printf '[SMAPP]\r\nServerDir = C:\\smapp\\server\r\n' > 'C:\smapp\smapp.ini'
printf '[PLUG-IN]\r\nUserName=%s\r\nDBString=%s:%s/%s\r\nPassword=%s\r\n' \
  "${PRICPAYADJ_DB_USER:-smapp}" "${PRICPAYADJ_DB_HOST:-localhost}" "${PRICPAYADJ_DB_PORT:-5432}" \
  "${PRICPAYADJ_DB:-pricpayadj}" "${PRICPAYADJ_DB_PASSWORD:-Smapp01}" > 'C:\smapp\server\plugins.dat'
export FONTCONFIG_FILE="$here/stubs/fonts.conf"
exec mono PricPayAdj.exe "$@"
