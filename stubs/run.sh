#!/usr/bin/env bash
# Starts the adapter stand-in (plugged in) and the program together, as a user runs them:
# the program with the pty shim preloaded, the same MONO_REGISTRY_PATH, in a working folder of
# its own that stays from start to start (stubs/work/, where it keeps its settings files), with stubs/
# on PATH (stubs/xdg-open). Options go to the stand-in (stubs/adapter.sh);
# lines typed here go to its standard input, e.g. "CAN0 123 01 02 03".
set -euo pipefail
stubs=$(cd "$(dirname "$0")" && pwd)
export MONO_REGISTRY_PATH=${MONO_REGISTRY_PATH:-$(mktemp -d)}
work="$stubs/work"
mkdir -p "$work"
: > "$work/adapter.log"
mkdir -p "$stubs/bin"
gcc -shared -fPIC -O2 -o "$stubs/bin/ptyshim.so" "$stubs/ptyshim.c" -ldl
dotnet build -nologo -v q "$stubs/../src/Usb_can.csproj" >&2
exec 3<&0
bash "$stubs/adapter.sh" "$@" <&3 > >(tee "$work/adapter.log") &
adapter=$!
until grep -q "^plugged" "$work/adapter.log" 2>/dev/null; do kill -0 "$adapter" || exit 1; sleep 0.2; done
(cd "$work" && PATH="$stubs:$PATH" LD_PRELOAD="$stubs/bin/ptyshim.so" mono "$stubs/../src/bin/Debug/net48/Usb_can.exe") || true
kill "$adapter" 2>/dev/null || true
wait "$adapter" || true
