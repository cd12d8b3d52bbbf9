#!/usr/bin/env bash
# Installs what is missing, sets up the database if missing, builds and starts the program.
# Where there is no display, run it under xvfb-run -a.
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh >/dev/null
bash scripts/setup.sh
dotnet build -v q src/Program.csproj
LANG=en_US.UTF-8 MONO_IOMAP=all exec mono src/bin/Debug/net48/TVAMS.exe
