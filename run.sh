#!/bin/bash
# Starts Zeiterfassung as on the handheld: from the device root /, with Windows paths mapped, on a 240x320 screen.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
exe="$here/src/bin/Debug/TimeManager.exe"
dotnet build -nologo -v q "$here/TimeManager.sln" >/dev/null
cd /
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
	exec mono "$exe"
else
	exec xvfb-run -a -s "-screen 0 240x320x24" mono "$exe"
fi
