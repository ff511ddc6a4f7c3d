#!/usr/bin/env bash
# Builds everything and runs all tests; the HTTP tests run against the app, started here and
# stopped after, once with BlockUI and Autofac and once with jGrowl and Ninject.
set -euo pipefail
cd "$(dirname "$0")"
export PORT=${PORT:-8080}
export APP_URL=http://127.0.0.1:$PORT/
dotnet build tests -v q -nologo
serve() {
  GROWL_ADDON=$1 GROWL_CONTAINER=$2 bash start.sh & app=$!
  for i in $(seq 120); do curl -sf -o /dev/null "$APP_URL" && break; sleep 1; done
}
serve BlockUi Autofac
trap 'rc=$?; kill $app; wait $app || :; exit $rc' EXIT
dotnet test tests --no-build
kill $app; wait $app || :
serve JGrowl Ninject
dotnet test tests --no-build --filter FullyQualifiedName~HttpTests
