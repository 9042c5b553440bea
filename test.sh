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
MONO_IOMAP=all xvfb-run -a mono 023_PelsaDex/bin/Debug/xunit.console.exe tests/bin/Debug/Tests.dll -parallel none -noshadow "$@"
