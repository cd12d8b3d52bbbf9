#!/usr/bin/env bash
# Builds the program and runs its tests (they make their own database, tvams_test).
# Windows Forms needs a display: run it under xvfb-run -a where there is none.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
export LANG=en_US.UTF-8 MONO_IOMAP=all
dotnet test tests/Program.Tests.csproj
