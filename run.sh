#!/usr/bin/env bash
# Builds and runs the school website on 127.0.0.1 (see README.md):
#   bash run.sh start   build; start the SQL Server stand-in, the FastCGI host and nginx; print the address
#   bash run.sh stop    stop what start started
#   bash run.sh test    build, start on a new database, run the tests, stop
set -e
cd "$(dirname "$0")"
RUN="$PWD/.run"
URL=http://127.0.0.1:18080/

build() {
    dotnet build stubs/SqlServer -c Release -nologo -v q
    dotnet build Site -nologo -v q
}

start() {
    mkdir -p "$RUN"
    dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 14330 "$RUN/school.db" Site/App_Data/Schema.sql > "$RUN/sqlserver.log" 2>&1 &
    echo $! > "$RUN/sqlserver.pid"
    fastcgi-mono-server4 /applications=/:"$PWD/Site" /socket=tcp:127.0.0.1:19000 > "$RUN/fastcgi.log" 2>&1 &
    echo $! > "$RUN/fastcgi.pid"
    nginx -p "$PWD/" -c nginx.conf
    for i in $(seq 120); do
        curl -sf -o /dev/null "${URL}About.aspx" && break
        sleep 1
    done
    echo "The site is at $URL (administrator: admin / admin@123 at ${URL}login.aspx)"
}

stop() {
    nginx -p "$PWD/" -c nginx.conf -s stop 2>/dev/null || true
    for name in fastcgi sqlserver; do
        [ -f "$RUN/$name.pid" ] && kill "$(cat "$RUN/$name.pid")" 2>/dev/null || true
        rm -f "$RUN/$name.pid"
    done
}

case "$1" in
    start) build; start ;;
    stop) stop ;;
    test)
        build
        stop
        rm -f "$RUN/school.db"
        trap stop EXIT
        start
        dotnet test tests -nologo
        ;;
    *) echo "usage: bash run.sh start|stop|test"; exit 2 ;;
esac
