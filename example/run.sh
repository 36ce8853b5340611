#!/usr/bin/env bash
# Builds the example, starts the store stand-in on 127.0.0.1:8085, runs the example for the
# installer name given, and stops the stand-in again.
set -euo pipefail
cd "$(dirname "$0")/.."

dotnet build example -v q -nologo
python3 stubs/store/server.py 8085 2>/dev/null &
server=$!
trap 'kill $server' EXIT
for _ in $(seq 50); do
  (echo > /dev/tcp/127.0.0.1/8085) 2>/dev/null && break
  sleep 0.1
done

mono example/bin/Debug/net48/Example.exe "${1:-Puzzle_com.example.puzzle_partner_42 (2).exe}" http://127.0.0.1:8085/
