#!/bin/bash
# Builds and starts the program (after setup.sh), with the feed API and Flow stand-in on this
# machine serving stubs/data/feeds (API key sample-key, feed id sample) and
# stubs/data/preferences.json (Flow URL localhost:8642/flow); with no display, under xvfb-run.
set -e
cd "$(dirname "$0")"
dotnet build src
dotnet build stubs/StandInServer
mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe http://localhost:8642/ sample-key stubs/data/feeds stubs/data/preferences.json &
trap "kill $!" EXIT
cd src/bin/Debug/net48
# points the feed address setting at the stand-in
sed -i 's#key="URL" value="[^/]*//[^/]*/#key="URL" value="http://localhost:8642/#' dummyReader.exe.config
if [ -n "$DISPLAY" ]; then mono dummyReader.exe; else xvfb-run -a mono dummyReader.exe; fi
