#!/usr/bin/env bash
# Starts the stand-ins the service needs on this machine, in the background, and waits until each
# answers: the SQL Server stand-in (port 1433), the FTP server of python3-pyftpdlib (port 21) and
# the platform's web-service stand-in (port 8090). Their data and logs go to the folder given as
# the first argument (default: run/ beside stubs/). Servers already answering are left as they are.
set -eu
here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
run=$(mkdir -p "${1:-$here/../run}" && cd "${1:-$here/../run}" && pwd)
mkdir -p "$run/ftp/upload" "$run/ftp/reply"

answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

start() {  # port name command...
    local port=$1 name=$2; shift 2
    answers "$port" && return 0
    nohup "$@" >"$run/$name.log" 2>&1 &
    echo $! >"$run/$name.pid"
    for _ in $(seq 100); do answers "$port" && return 0; sleep 0.1; done
    echo "$name did not start; see $run/$name.log" >&2; exit 1
}

# The password is LoginPassword_BA of src/App.config after BaseConfig.AddSec, as SqlClient sends it.
start 1433 sqlserver python3 "$here/sqlserver.py" --db "$run/ba.db" --database BA --user evteto --password NAAAAAATHKYK
# Debian's python3, which has python3-pyftpdlib.
start 21 ftp /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -w -d "$run/ftp" -u evteto -P evteto
start 8090 platform python3 "$here/platform_service.py" --upload "$run/ftp/upload" --reply "$run/ftp/reply"
echo "stand-ins up; data in $run"
