#!/usr/bin/env bash
# Builds everything and runs all tests; the HTTP tests run against the app, started here and
# stopped after.
set -euo pipefail
cd "$(dirname "$0")"
export PORT=${PORT:-8080}
export APP_URL=http://127.0.0.1:$PORT/
dotnet build tests -v q -nologo
bash start.sh & app=$!
trap 'rc=$?; kill $app; wait $app || :; exit $rc' EXIT
for i in $(seq 120); do curl -sf -o /dev/null "$APP_URL" && break; sleep 1; done
dotnet test tests --no-build
