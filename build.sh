#!/usr/bin/env bash
# Builds everything (the engine stand-in and the program) and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
out=bin/Debug/net48
tests=tests/App.Tests/bin/Debug/net48
dotnet build App.csproj -nologo -v q
gcc -shared -fPIC -O1 -Wall -o "$out/libFenbeLioc-64.dll.so" stubs/engine/engine.c
if [ -d 002_App/data ]; then cp -r 002_App/data/. "$out/"; fi
dotnet build tests/App.Tests/App.Tests.csproj -nologo -v q
cp "$out/libFenbeLioc-64.dll.so" "$tests/"
if [ -d 002_App/data ]; then cp -r 002_App/data/. "$tests/"; fi
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
xvfb-run -a mono "$runner" "$tests/App.Tests.dll" -noappdomain -parallel none | tee /tmp/app-tests.log
status=${PIPESTATUS[0]}
set -e
# The plain closing line: N passed, N failed.
awk '/Total:/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Errors:") e = $(i+1) } }
     END { if (t != "") print (t - f - e) " passed, " (f + e) " failed" }' /tmp/app-tests.log
exit "$status"
