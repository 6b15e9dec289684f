#!/usr/bin/env bash
# Builds the program and the servers' stand-in, starts the stand-in on 127.0.0.1:18080 and then the program
# under Mono, reaching the servers through it as its proxy. Run it under a display (`xvfb-run -a ./start.sh`
# where there is none). The stand-in's log, with the SMS codes it "sends", goes to stub-server.log.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/WelroVel.csproj > /dev/null
dotnet build stubs/Server/Server.csproj > /dev/null
mono stubs/Server/bin/Debug/net48/StubServer.exe 18080 stubs/Server/data > stub-server.log 2>&1 &
server=$!
trap 'kill $server' EXIT
export http_proxy=http://127.0.0.1:18080 MONO_IOMAP=all
mono src/bin/Debug/net48/WelroVel.exe
