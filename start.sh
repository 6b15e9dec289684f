#!/usr/bin/env bash
# Builds and starts the program under Mono (run it under a display; `xvfb-run -a ./start.sh` where there is none).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/WelroVel.csproj > /dev/null
export MONO_IOMAP=all
exec mono src/bin/Debug/net48/WelroVel.exe
