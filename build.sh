#!/usr/bin/env bash
# Builds everything (the engine stand-in and the program) and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
out=bin/Debug/net48
tests=tests/App.Tests/bin/Debug/net48
dotnet build App.csproj -nologo -v q
gcc -shared -fPIC -O1 -Wall -o "$out/libFenbeLioc-64.dll.so" stubs/engine/engine.c
# Shipped data data/N goes where Program.GetDataFolder(StringTable.GetText(N)) reads it:
# the per-user data folder (under Mono ${XDG_DATA_HOME:-~/.local/share}), subfolder "#N|*".
install_data() {
  for dir in data/*/; do n=$(basename "$dir"); mkdir -p "$1/#$n|*"; cp -r "$dir." "$1/#$n|*/"; done
}
install_data "${XDG_DATA_HOME:-$HOME/.local/share}"
dotnet build tests/App.Tests/App.Tests.csproj -nologo -v q
cp "$out/libFenbeLioc-64.dll.so" "$tests/"
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# Each test class runs in a mono process of its own, so a window one class leaves behind can't
# block the next; a class that hangs is stopped after ten minutes and counts as failed.
# The tests run in a fresh home of their own (registry, data folders, temp files), with the data
# installed there, so what earlier runs left behind can't change their results.
export HOME="$PWD/$tests/home" XDG_DATA_HOME="$PWD/$tests/home/.local/share" TMPDIR="$PWD/$tests/home/tmp"
rm -rf "$HOME"; mkdir -p "$TMPDIR"
install_data "$XDG_DATA_HOME"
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
awk '/Total:/ { gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t += $(i+1); if ($i == "Failed:") f += $(i+1); if ($i == "Errors:") e += $(i+1); if ($i == "Skipped:") s += $(i+1) } }
     END { print (t - f - e - s) " passed, " (f + e) " failed" (s ? ", " s " skipped" : "") }' "$tests/results.log"
exit "$status"
