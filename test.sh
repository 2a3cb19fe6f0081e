#!/usr/bin/env bash
# Restores and builds the library, the stand-ins and the tests, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/RequirementDialogNet.Tests.csproj -nologo -v q
dotnet build example/RequirementDialogExample.csproj -nologo -v q
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')"
log="$(mktemp)"
status=0
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/RequirementDialogNet.Tests.dll -parallel none 2>&1 | tee "$log" || status=$?
# One closing line in the plain form: "N passed, N failed".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' "$log" |
    awk '{ print "tests: " ($1 - $2 - $3) " passed, " ($2 + $3) " failed" }'
rm -f "$log"
exit "$status"
