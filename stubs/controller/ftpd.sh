#!/bin/bash
# Stand-in for the building controller's FTP service: Debian's python3-pyftpdlib serving a folder of
# made controller files on 127.0.0.1 (the system setting's address points here).
#   ftpd.sh start FOLDER [USER PASSWORD [PORT]]   start in the background, wait until it answers
#   ftpd.sh stop [PORT]                           stop the server started on that port
set -e
PORT_DEFAULT=21
case "$1" in
  start)
    folder=$2; user=${3:-rcs}; password=${4:-rcs}; port=${5:-$PORT_DEFAULT}
    pidfile=/tmp/controller-ftpd-$port.pid
    [ -f "$pidfile" ] && kill "$(cat "$pidfile")" 2>/dev/null || true
    /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$port" -w -d "$folder" -u "$user" -P "$password" \
      >/tmp/controller-ftpd-$port.log 2>&1 &
    echo $! > "$pidfile"
    for _ in $(seq 50); do
      (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && exit 0
      sleep 0.1
    done
    echo "controller FTP stand-in did not start" >&2; exit 1 ;;
  stop)
    port=${2:-$PORT_DEFAULT}
    pidfile=/tmp/controller-ftpd-$port.pid
    [ -f "$pidfile" ] && kill "$(cat "$pidfile")" 2>/dev/null || true
    rm -f "$pidfile" ;;
  *)
    echo "usage: $0 start FOLDER [USER PASSWORD [PORT]] | stop [PORT]" >&2; exit 2 ;;
esac
