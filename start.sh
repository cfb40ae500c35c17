#!/bin/sh
# Starts Data Worker the way its users run it: MariaDB with the schema (db.sh), a run folder
# (./run, or $RUN_FOLDER) holding the transfer tool as Config/TWS, MONO_IOMAP=all so that the
# program's Windows paths resolve, and a display (xvfb-run where there is none).
set -e
root=$(cd "$(dirname "$0")" && pwd)
"$root/db.sh"
dotnet build "$root/src/Data_Worker.csproj" -v q -nologo >/dev/null
run=${RUN_FOLDER:-$root/run}
mkdir -p "$run/Config" && cp "$root/stubs/TWS" "$run/Config/TWS"
cd "$run"
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
    mono "$root/src/bin/Debug/net48/Data_Worker.exe"
else
    xvfb-run -a mono "$root/src/bin/Debug/net48/Data_Worker.exe"
fi
