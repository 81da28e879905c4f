#!/usr/bin/env bash
# Builds the solution and runs every test under Mono and Xvfb against the services of
# services.sh. The last line printed is "N passed, N failed".
set -uo pipefail
. "$(dirname "$0")/services.sh"
cd "$ROOT"
dotnet build stubs/AccountServer/AccountServer.csproj -c Debug -nologo -v q >"$RUN.accountserver.log" 2>&1 || { grep -E " error " "$RUN.accountserver.log" | sort -u; echo "0 passed, 1 failed"; exit 1; }
dotnet build stubs/SqlServer/SqlServer.csproj -c Debug -nologo -v q >"$RUN.sqlserver.log" 2>&1 || { grep -E " error " "$RUN.sqlserver.log" | sort -u; echo "0 passed, 1 failed"; exit 1; }
dotnet build tests/Tests.csproj -c Debug -nologo -v q >"$RUN.build.log" 2>&1 || { cat "$RUN.build.log" | grep -E "error|Error" | sort -u | head -50; echo "0 passed, 1 failed"; exit 1; }
services_start
trap services_stop EXIT
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
xvfb-run -a -s "-screen 0 1280x1024x24" mono --debug "$RUNNER" tests/bin/Debug/Tests.dll -noshadow -xml "$RUN/results.xml" "$@"
rc=$?
python3 - "$RUN/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find('assembly')
    passed, failed = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0))
except Exception:
    passed, failed = 0, 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
