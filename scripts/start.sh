#!/usr/bin/env bash
# Sets up the database if missing, builds and starts the program (under xvfb-run -a where there is no display).
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build -v q src/Program.csproj
LANG=en_US.UTF-8 MONO_IOMAP=all exec mono src/bin/Debug/net48/TVAMS.exe
