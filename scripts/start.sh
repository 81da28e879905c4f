#!/usr/bin/env bash
# Builds the program and starts it with the stand-ins of services.sh (PostgreSQL, SMTP, the SQL
# Server and account stand-ins), on the current DISPLAY or, without one, under xvfb-run. The
# services stop when the program ends.
set -uo pipefail
. "$(dirname "$0")/services.sh"
cd "$ROOT"
dotnet build PunchIn.sln -c Debug -nologo -v q >"$RUN.build.log" 2>&1 || { grep -E " error " "$RUN.build.log" | sort -u; exit 1; }
services_start
trap services_stop EXIT
if [ -n "${DISPLAY:-}" ]; then
    mono src/PunchIn/bin/Debug/PunchIn.exe
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono src/PunchIn/bin/Debug/PunchIn.exe
fi
