#!/usr/bin/env bash
# Starts the device stand-in and AppClient against it.
# Usage: ./start.sh [--preset N]   (presets 1-4 lock editing behind the "no permission" overlay)
set -e
cd "$(dirname "$0")"
preset=5
if [ "$1" = "--preset" ]; then preset="$2"; fi
[ -f src/bin/AppClient.exe ] || xbuild /v:minimal AppClient.sln
mono stubs/DeviceStub/bin/DeviceStub.exe --port 5005 --preset "$preset" &
stub=$!
trap 'kill $stub 2>/dev/null' EXIT
sleep 1
cd src/bin
if [ -z "$DISPLAY" ]; then run="xvfb-run -a"; fi
MONO_IOMAP=all $run mono AppClient.exe
