#!/bin/bash
# Builds and starts the program (after setup.sh); with no display, under xvfb-run.
set -e
cd "$(dirname "$0")"
dotnet build src
cd src/bin/Debug/net48
if [ -n "$DISPLAY" ]; then mono dummyReader.exe; else xvfb-run -a mono dummyReader.exe; fi
