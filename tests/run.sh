#!/usr/bin/env bash
# Runs the tests: builds the pty shim (stubs/ptyshim.c) and preloads it into the test host, since
# the program's SerialPort opens the adapter stand-in's pty. Arguments go to dotnet test.
set -euo pipefail
cd "$(dirname "$0")/.."
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" xvfb-run -a dotnet test tests/Usb_can.Tests "$@"
