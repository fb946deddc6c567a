#!/usr/bin/env bash
# Builds all programs, stand-ins and tests, then runs the tests under Mono in a virtual display.
set -e
cd "$(dirname "$0")"
dotnet build
PATH="$PWD/stubs/bin:$PATH" xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -noappdomain
