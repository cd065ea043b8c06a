#!/usr/bin/env bash
# Builds the program and the device stand-in, starts the stand-in on a serial port name
# (PORT, default /dev/ttyUSB0; options such as --baud 38400 pass on to it) and the program beside it.
set -e
cd "$(dirname "$0")"
dotnet build src/Setting_Management.csproj
dotnet build stubs/device/Device.csproj
port=${PORT:-/dev/ttyUSB0}
export LD_PRELOAD=$PWD/stubs/device/bin/libmodemshim.so
mono stubs/device/bin/Debug/net48/DeviceStandIn.exe "$port" "$@" &
device=$!
trap 'kill $device; rm -f "$port"' EXIT
if [ -n "$DISPLAY" ]; then
    mono src/bin/Debug/net48/Setting_Management.exe
else
    xvfb-run -a -s "-screen 0 1280x800x24" mono src/bin/Debug/net48/Setting_Management.exe
fi
