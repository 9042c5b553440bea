#!/usr/bin/env bash
# Builds FrontEnd.sln for net48 and runs the xunit tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet restore FrontEnd.sln
dotnet build FrontEnd.sln --no-restore -c Debug
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -n 1)"
# The runner is started from the touch front end's folder: the tests that start its frmTMain as Program.Main does
# find its files there, as Application.StartupPath is the started program's folder.
cp "$(dirname "$runner")"/*.exe "$(dirname "$runner")"/*.dll "$(dirname "$runner")"/*.config 023_PelsaDex/bin/Debug/
# libgdiplus at times aborts in native code (a double free under GdipDeleteFont), in the runner or in a program
# that a test starts, and Mono's crash report may then hang: the runner is given a time, and after such a crash
# the tests are run once more.
log="$(mktemp)"
for run in 1 2; do
    rc=0
    MONO_IOMAP=all xvfb-run -a timeout -k 10 1500 mono 023_PelsaDex/bin/Debug/xunit.console.exe tests/bin/Debug/Tests.dll -parallel none -noshadow "$@" 2>&1 | tee "$log" || rc=$?
    if [ "$rc" = 0 ] || [ "$run" = 2 ] || ! grep -q "Native Crash Reporting" "$log"; then break; fi
    echo "A native crash was reported above (exit $rc); the tests are run once more."
done
rm -f "$log"
exit "$rc"
