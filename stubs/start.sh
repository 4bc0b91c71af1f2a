#!/usr/bin/env bash
# Starts the program against the stand-ins, with no hardware: a socat pty pair in the output
# folder (COM1 for the program, SIM1 for the controller stand-in), the controller stand-in
# answering the given unit addresses (default 1 2), then priroza.exe with the serial-line shim on
# $DISPLAY (fonts: stubs/fonts). Builds first. Usage: stubs/start.sh [unit address...]
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
out=$root/src/bin/Debug/net48
ctl=$root/stubs/controller/bin/Debug/net48/controller.exe
[ $# -gt 0 ] || set -- 1 2
dotnet build "$root/priroza.sln" -v q -nologo

cd "$out"
pids=""
trap 'kill $pids 2>/dev/null; wait 2>/dev/null; rm -f COM1 SIM1' EXIT
trap 'exit 130' INT TERM
export MONO_IOMAP=all LD_PRELOAD=$out/libserialshim.so FONTCONFIG_FILE=$root/stubs/fonts/fonts.conf
rm -f COM1 SIM1
socat pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=SIM1 & pids="$pids $!"
for i in $(seq 50); do [ -e COM1 ] && [ -e SIM1 ] && break; sleep 0.1; done
mono "$ctl" SIM1 "$@" & pids="$pids $!"
mono priroza.exe
