#!/bin/bash
# Builds the program, the reader stand-in and the tests, then runs the tests under Mono in Xvfb,
# with a window manager (the dialogs act on being activated) and the pty shim (the serial tests
# open a socat pty). HOME is a fresh folder, so ReaderIP.xml and the user settings are the tests'.
set -e
cd "$(dirname "$0")/.."
dotnet build tests/RalriDor.Tests.csproj -v q -nologo
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export HOME="$(mktemp -d)" SHIM="$PWD/stubs/ptyshim.so" RUNNER="$runner"
xvfb-run -a -s "-screen 0 1280x1024x24" sh -c \
    'openbox >/dev/null 2>&1 & LD_PRELOAD="$SHIM" mono "$RUNNER" tests/bin/Debug/net48/RalriDor.Tests.dll "$@"' sh "$@"
