#!/usr/bin/env bash
# Builds everything (the engine stand-in and the program) and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
out=bin/Debug/net48
tests=tests/App.Tests/bin/Debug/net48
dotnet build App.csproj -nologo -v q
gcc -shared -fPIC -O1 -Wall -o "$out/libFenbeLioc-64.dll.so" stubs/engine/engine.c
# Shipped data 002_App/data/N goes where Program.GetDataFolder(StringTable.GetText(N)) reads it:
# the per-user data folder (under Mono ${XDG_DATA_HOME:-~/.local/share}), subfolder "#N|*".
data="${XDG_DATA_HOME:-$HOME/.local/share}"
for dir in 002_App/data/*/; do n=$(basename "$dir"); mkdir -p "$data/#$n|*"; cp -r "$dir." "$data/#$n|*/"; done
dotnet build tests/App.Tests/App.Tests.csproj -nologo -v q
cp "$out/libFenbeLioc-64.dll.so" "$tests/"
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# Each test class runs in a mono process of its own, so a window one class leaves behind can't
# block the next; a class that hangs is stopped after ten minutes and counts as failed.
status=0
: > "$tests/results.log"
for class in $(sed -n 's/^\s*public class \([A-Za-z]*Tests\)\b.*/\1/p' tests/App.Tests/*.cs); do
  set +e
  timeout 600 xvfb-run -a mono "$runner" "$tests/App.Tests.dll" -noappdomain -parallel none -class "App.Tests.$class" | tee -a "$tests/results.log"
  code=${PIPESTATUS[0]}
  set -e
  if [ "$code" -ne 0 ]; then status=1; fi
  if [ "$code" -eq 124 ]; then echo "   $class  Total: 1, Errors: 1, Failed: 0 (stopped: did not finish)" >> "$tests/results.log"; fi
done
# The plain closing line: N passed, N failed.
awk '/Total:/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t += $(i+1); if ($i == "Failed:") f += $(i+1); if ($i == "Errors:") e += $(i+1) } }
     END { print (t - f - e) " passed, " (f + e) " failed" }' "$tests/results.log"
exit "$status"
