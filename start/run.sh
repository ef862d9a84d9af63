#!/bin/bash
# The start's one command: builds the servers' stand-in and the client, starts the servers on 127.0.0.1 in the background, then the client reading typed commands on standard input.
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/Servers -nologo -v q
dotnet build start -nologo -v q
export BRATAZA_SERVER="${BRATAZA_SERVER:-http://127.0.0.1:8080}"
mono stubs/Servers/bin/Debug/net48/Servers.exe > "${TMPDIR:-/tmp}/brataza-servers.log" 2>&1 &
SERVERS=$!
trap 'kill $SERVERS 2>/dev/null' EXIT
# Waits until the servers listen (the client's version check runs at once).
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null && break; sleep 0.2; done
sleep 1
mono start/bin/Debug/net48/Start.exe
