#!/usr/bin/env bash
# Builds and starts the game under the 32-bit Mono. Keys come on standard input, one line per frame.
set -eo pipefail
cd "$(dirname "$0")/.."
bash scripts/install-mono32.sh >&2
dotnet build Game.csproj -nologo -v q >&2
MONO_CFG_DIR=/opt/mono32/etc exec /opt/mono32/usr/bin/mono-sgen bin/Debug/net48/Game.exe "$@"
