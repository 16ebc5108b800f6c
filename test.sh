#!/bin/bash
# Builds the solution, starts the site (start.sh), runs the tests under Mono, stops what it started.
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
cd "$ROOT"
dotnet build CytaRen.sln -v q -nologo -clp:NoSummary
./start.sh
trap "$ROOT/stop.sh" EXIT
RUNNER=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
mono "$RUNNER" tests/CytaRen.Tests/bin/Debug/net48/CytaRen.Tests.dll -noshadow -parallel none "$@" | tee "$ROOT/.run/logs/tests.log"
rc=${PIPESTATUS[0]}
exit $rc
