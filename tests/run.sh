#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono in a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build WebIO_TM.Tests.csproj -c Release -nologo -v q
cd bin/Release/net48
MONO_IOMAP=all xvfb-run -a mono xunit.console.exe WebIO_TM.Tests.dll -noappdomain -parallel none "$@"
