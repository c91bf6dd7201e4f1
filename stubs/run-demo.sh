#!/usr/bin/env bash
# Starts the trading server stand-in with its sample feed, points the demo address at it and
# starts CysaVio on a demo account under the current display.
#   bash stubs/run-demo.sh [username] [password]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
dotnet build "$here/.." -v q -nologo
server="$here/TradingServer/bin/Debug/net48"
mono "$server/TradingServer.exe" "$server/SampleFeed.txt" http://127.0.0.1:8085/ 500 &
server_pid=$!
trap 'kill $server_pid' EXIT

# A copy of the program whose demo address is the stand-in's; the build's own settings stay as they are.
run=$(mktemp -d)
cp -r "$here/../src/bin/Debug/net48/." "$run"
sed -i 's#key="DemoAddress" value="[^"]*"#key="DemoAddress" value="http://127.0.0.1:8085/"#' "$run/CysaVio.exe.config"
cd "$run"
mono CysaVio.exe "${1:-trader}" "${2:-secret}" demo
