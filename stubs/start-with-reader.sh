#!/bin/bash
# Starts the program against the reader stand-in (a stand-in, not part of the program):
# a socat pty pair as the serial cable (/tmp/ttyREADER for the stand-in, /tmp/ttyRDR for the
# program), the stand-in also on 127.0.0.1:5100, and the program under the pty shim. Without a
# DISPLAY it starts Xvfb :99 with a window manager. Options go to the stand-in. Lines typed here
# ("tag <formatID> <hex data>") are sent to the program as tag reads; Ctrl-C ends everything.
set -e
cd "$(dirname "$0")/.."
dotnet build src/RalriDor.csproj -v q -nologo
dotnet build stubs/ReaderStandIn/ReaderStandIn.csproj -v q -nologo
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
trap 'kill $(jobs -p) 2>/dev/null' EXIT
if [ -z "${DISPLAY:-}" ]; then
    export DISPLAY=:99
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    sleep 1
    openbox >/dev/null 2>&1 &
fi
socat pty,raw,echo=0,link=/tmp/ttyREADER pty,raw,echo=0,link=/tmp/ttyRDR &
sleep 1
LD_PRELOAD="$PWD/stubs/ptyshim.so" mono src/bin/Debug/net48/RalriDor.exe &
mono stubs/ReaderStandIn/bin/Debug/net48/ReaderStandIn.exe --serial /tmp/ttyREADER --tcp 5100 "$@"
