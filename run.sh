#!/usr/bin/env bash
# The README's commands. ./run.sh test: builds and runs the tests on a fresh SQL Server stand-in under
# Xvfb. ./run.sh start: builds, starts the stand-in unless port 1433 answers, runs the program on $DISPLAY.
set -euo pipefail
cd "$(dirname "$0")"
export SGFPM_SENSOR_IMAGE="${SGFPM_SENSOR_IMAGE:-/tmp/finger.raw}"
standin=(dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll db/schema.sql stubs/SqlServer/sample-data.sql)

install_missing() {
    local missing=()
    command -v mono >/dev/null || missing+=(mono-complete)
    command -v xvfb-run >/dev/null || missing+=(xvfb xauth)
    if [ ${#missing[@]} -gt 0 ]; then
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
    fi
}

port_answers() { (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; }

wait_for_port() {
    for _ in $(seq 60); do port_answers && return 0; sleep 0.5; done
    echo "The SQL Server stand-in did not start; see /tmp/sqlserver-standin.log" >&2
    return 1
}

install_missing
dotnet build --nologo -v q

case "${1:-}" in
test)
    # The tests put their own fingers on a sensor file of their own.
    export SGFPM_SENSOR_IMAGE=/tmp/pelrania-test-sensor.raw
    # A fresh database for every run: stop a stand-in left by 'start'.
    pkill -f 'SqlServer/bin/Debug/net10.0/SqlServer.dll' || true
    while port_answers; do sleep 0.2; done
    "${standin[@]}" > /tmp/sqlserver-standin.log 2>&1 &
    server=$!
    trap 'kill $server' EXIT
    wait_for_port
    xvfb-run -a -s "-screen 0 1600x1000x24" dotnet test --no-build
    ;;
start)
    if ! port_answers; then
        # Left running: Logout restarts the program, which needs the same database.
        nohup "${standin[@]}" > /tmp/sqlserver-standin.log 2>&1 &
        wait_for_port
    fi
    mono src/PELRANIA/bin/Debug/net48/PELRANIA.exe
    ;;
*)
    echo "usage: $0 test|start" >&2
    exit 2
    ;;
esac
