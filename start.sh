#!/usr/bin/env bash
# Starts the app as a handheld would run it: builds the Android head (velnovio.Mobile.Droid), the device program and
# the server stand-in, starts the server on 127.0.0.1 (a free port) and the device with the app.
# The device reads commands from this terminal (help lists them); the server stops with it.
# Usage: ./start.sh [data folder of the device]   (default: a new folder each start)
set -euo pipefail
cd "$(dirname "$0")"

echo "Building..."
for project in velnovio.Mobile.Droid/velnovio.Mobile.Droid.csproj stubs/Android/Device/AndroidDevice.csproj stubs/VelnovioApi/VelnovioApi.csproj; do
    dotnet build "$project" -nologo -v q -clp:ErrorsOnly >/dev/null || { dotnet build "$project" -nologo -v q -clp:ErrorsOnly; exit 1; }
done

log=$(mktemp)
dotnet stubs/VelnovioApi/bin/Debug/net10.0/VelnovioApi.dll --urls http://127.0.0.1:0 >"$log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -f "$log"' EXIT
url=""
for _ in $(seq 1 100); do
    url=$(sed -n 's/^API URL for the login page: //p' "$log")
    [ -n "$url" ] && break
    kill -0 $server 2>/dev/null || { cat "$log"; exit 1; }
    sleep 0.1
done
[ -n "$url" ] || { echo "The server stand-in did not start:"; cat "$log"; exit 1; }

echo
echo "Server stand-in: $url"
echo "On the login page type: database DEMO, URL $url, then Next; user admin, password admin123, then Login."
echo "  e.g.  type e1 DEMO | type e2 $url | tap Next | type e1 admin | type e2 admin123 | tap Login"
echo "Commands: type, enter, tap, answer, scan, photo, hold, back, menu, home, open, show, help, quit."
echo
data=${1:-$(mktemp -d -t velnovio-device.XXXXXX)}
dotnet stubs/Android/Device/bin/Debug/net10.0/AndroidDevice.dll velnovio.Mobile.Droid/bin/Debug/net10.0/velnovio.Mobile.Droid.dll "$data"
