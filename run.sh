#!/usr/bin/env bash
# Starts the program (after ./build.sh): ./run.sh [project-file]. Under xvfb-run when there is no display.
cd "$(dirname "$0")/bin/Debug/net48"
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono App.exe "$@"; fi
exec xvfb-run -a mono App.exe "$@"
