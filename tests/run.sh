#!/usr/bin/env bash
# Builds everything and runs all tests under Mono (and Xvfb for the forms).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q
export APPDATA="${APPDATA:-$HOME/.config}" MONO_IOMAP=all
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow | tee /tmp/xunit.out
