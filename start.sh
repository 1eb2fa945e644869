#!/bin/bash
# Starts TCPtz with the camera stand-in (stubs/camera.py) as its first serial port.
# The camera's log (each frame it received, in hex) goes to standard error.
set -e
cd "$(dirname "$0")"
[ -f stubs/ptyline.so ] || gcc -shared -fPIC -o stubs/ptyline.so stubs/ptyline.c -ldl
[ -f src/bin/Debug/net48/TCPtz.exe ] || dotnet build src
LINE=/tmp/tcptz-line
socat PTY,link=$LINE,raw,echo=0 EXEC:"python3 -u stubs/camera.py" &
CAMERA=$!
trap 'kill $CAMERA 2>/dev/null' EXIT
while [ ! -e $LINE ]; do sleep 0.1; done
RUN="mono src/bin/Debug/net48/TCPtz.exe"
[ -n "$DISPLAY" ] || RUN="xvfb-run -a $RUN"
# The program's end of the line is bound over /dev/ttyS0 in a private mount namespace, so the
# first port it finds is the camera and the machine's own /dev/ttyS0 is never opened.
unshare -m sh -c "mount --bind $LINE /dev/ttyS0 && LD_PRELOAD=$PWD/stubs/ptyline.so exec $RUN"
