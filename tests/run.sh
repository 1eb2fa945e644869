#!/bin/bash
# Builds TCPtz and its tests and runs them under Xvfb, with a pseudo serial line bound over
# /dev/ttyS0 in a private mount namespace: the tests hold the camera's end of it, and the
# machine's own /dev/ttyS0 is never opened.
set -e
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/ptyline.so stubs/ptyline.c -ldl
[ -d stubs/node_modules ] || npm ci --prefix stubs --no-audit --no-fund
dotnet build tests -nologo -v q
socat PTY,link=/tmp/tcptz-test-line,raw,echo=0 PTY,link=/tmp/tcptz-test-camera,raw,echo=0 &
trap "kill $!" EXIT
while [ ! -e /tmp/tcptz-test-camera ]; do sleep 0.1; done
export TCPTZ_CAMERA=/tmp/tcptz-test-camera TCPTZ_SERVER=$PWD/stubs/server.js
RUNNER=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
unshare -m sh -c "mount --bind /tmp/tcptz-test-line /dev/ttyS0 && LD_PRELOAD=$PWD/stubs/ptyline.so \
    exec xvfb-run -a mono $RUNNER tests/bin/Debug/net48/TCPtz.Tests.dll -parallel none"
