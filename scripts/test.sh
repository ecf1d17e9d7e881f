#!/usr/bin/env bash
# Builds the game and its tests, and runs the tests under the 32-bit Mono.
set -eo pipefail
cd "$(dirname "$0")/.."
bash scripts/install-mono32.sh
dotnet build tests/Game.Tests.csproj -nologo -v q
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48)
MONO_CFG_DIR=/opt/mono32/etc /opt/mono32/usr/bin/mono-sgen "$runner/xunit.console.x86.exe" \
    tests/bin/Debug/net48/Game.Tests.dll -noshadow -noappdomain "$@"
