#!/usr/bin/env bash
# Builds the program with the stand-ins and starts it under Mono (under xvfb-run when there is no X display).
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$root/src/solmetix.csproj"
export PATH="$root/stubs/cmd:$PATH" MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono "$root/src/bin/Debug/net48/solmetix.exe"; fi
exec xvfb-run -a mono "$root/src/bin/Debug/net48/solmetix.exe"
