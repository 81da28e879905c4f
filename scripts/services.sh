#!/usr/bin/env bash
# Starts and stops the services the program and the tests run against: PostgreSQL, an SMTP
# server, and the stand-ins of stubs/. Sourced by test.sh and start.sh.
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
RUN=${PUNCHIN_RUN:-/tmp/punchin-run}
PG_BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
export PUNCHIN_PG_PORT=${PUNCHIN_PG_PORT:-55432}
export PUNCHIN_SQL_PORT=${PUNCHIN_SQL_PORT:-51433}
export PUNCHIN_SMTP_PORT=${PUNCHIN_SMTP_PORT:-25}
export PUNCHIN_ACCOUNT_PORT=${PUNCHIN_ACCOUNT_PORT:-58080}
export PUNCHIN_ACCOUNT_URL=http://127.0.0.1:$PUNCHIN_ACCOUNT_PORT/
export PUNCHIN_DRIVER_SETUP=${PUNCHIN_DRIVER_SETUP:-$ROOT/stubs/DPFP/Installer/bin/Debug/Installer.exe}
export PUNCHIN_RUN=$RUN
export MONO_IOMAP=all
export MONO_EVENTLOG_TYPE=local:$RUN/eventlog
export PUNCHIN_SAMPLES=$RUN/samples
export PUNCHIN_DOWNLOAD_URL=http://127.0.0.1:$PUNCHIN_ACCOUNT_PORT/downloads/
export MONO_REGISTRY_PATH=$RUN/registry

# Waits until something listens on 127.0.0.1:$1 (at most 60 s).
wait_port() {
    for i in $(seq 1 600); do
        (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0
        sleep 0.1
    done
    echo "nothing listens on port $1" >&2
    return 1
}

services_start() {
    services_stop
    rm -rf "$RUN"
    mkdir -p "$RUN/eventlog" "$RUN/samples"
    chmod 777 "$RUN"
    # PostgreSQL refuses to run as root: the cluster belongs to the postgres user.
    local as=""
    [ "$(id -u)" = 0 ] && as="runuser -u postgres --"
    $as "$PG_BIN/initdb" -D "$RUN/pg" -A trust -U postgres >/dev/null
    $as "$PG_BIN/pg_ctl" -D "$RUN/pg" -o "-p $PUNCHIN_PG_PORT -k $RUN -c listen_addresses=127.0.0.1" -l "$RUN/pg.log" -w start >/dev/null
    "$PG_BIN/createdb" -h 127.0.0.1 -p $PUNCHIN_PG_PORT -U postgres punchin
    if [ -f "$ROOT/src/PunchIn/Database/schema.sql" ]; then
        "$PG_BIN/psql" -q -h 127.0.0.1 -p $PUNCHIN_PG_PORT -U postgres -d punchin -v ON_ERROR_STOP=1 \
            -f "$ROOT/src/PunchIn/Database/schema.sql" >"$RUN/schema.log" 2>&1 || cat "$RUN/schema.log" >&2
    fi
    mono "$ROOT/stubs/SqlServer/bin/Debug/SqlServer.exe" $PUNCHIN_SQL_PORT "Host=127.0.0.1;Port=$PUNCHIN_PG_PORT;Username=postgres" >"$RUN/sqlserver.log" 2>&1 &
    echo $! > "$RUN/sqlserver.pid"
    wait_port $PUNCHIN_SQL_PORT
    /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:$PUNCHIN_SMTP_PORT -c aiosmtpd.handlers.Mailbox "$RUN/mail" >"$RUN/smtp.log" 2>&1 &
    echo $! > "$RUN/smtp.pid"
    wait_port $PUNCHIN_SMTP_PORT
    mono "$ROOT/stubs/AccountServer/bin/Debug/AccountServer.exe" $PUNCHIN_ACCOUNT_PORT "$ROOT/stubs/AccountServer/accounts.txt" "$PUNCHIN_DRIVER_SETUP" >"$RUN/accountserver.log" 2>&1 &
    echo $! > "$RUN/accountserver.pid"
    wait_port $PUNCHIN_ACCOUNT_PORT
}

services_stop() {
    for f in "$RUN"/*.pid; do
        [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null || true
    done
    if [ -d "$RUN/pg" ]; then
        local as=""
        [ "$(id -u)" = 0 ] && as="runuser -u postgres --"
        $as "$PG_BIN/pg_ctl" -D "$RUN/pg" -m fast -w stop >/dev/null 2>&1 || true
    fi
}
