#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs all tests under Mono and Xvfb.
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$root/tests/solmetix.Tests/solmetix.Tests.csproj"
cd "$root/tests/solmetix.Tests/bin/Debug/net48"
status=0
PATH="$root/stubs/cmd:$PATH" MONO_IOMAP=all xvfb-run -a mono xunit.console.exe solmetix.Tests.dll -xml results.xml || status=$?
sed -n 's/.*<assembly .* passed="\([0-9]*\)" failed="\([0-9]*\)" skipped="\([0-9]*\)".*/\1 passed, \2 failed, \3 skipped/p' results.xml
exit $status
