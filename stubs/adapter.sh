#!/usr/bin/env bash
# Starts the adapter stand-in (stubs/Adapter), built first: it makes its socat pty pair, writes the
# registry keys of a plugged-in adapter under MONO_REGISTRY_PATH and prints "plugged <port>".
# Options: --model 0..5 --serial A0001 --bus 500,500,500,500 --port PATH --frames FILE
# Standard input: frames to receive and commands (see the top of Adapter/Program.cs).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q Adapter/Adapter.csproj >&2
exec mono Adapter/bin/Debug/net48/Adapter.exe "$@"
