#!/usr/bin/env bash
# Builds the solution and runs all tests under Xvfb, with a temporary home folder for the
# settings file, the registry and the logs.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build JalbeRia.slnx
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
home=$(mktemp -d)
HOME="$home" PATH="$PWD/stubs/Explorer:$PATH" MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/JalbeRia.Tests/bin/Debug/net48/JalbeRia.Tests.dll -parallel none -noappdomain
