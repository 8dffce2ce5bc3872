#!/usr/bin/env bash
# Stand-in for the flowmeter, a device that is not rebuilt: a virtual serial line made by socat.
# The program's end is the link COM1 in the working folder (the port the window opens), the
# meter's end is the link "meter" beside it.
#   meter.sh start        make the line (socat runs in the background)
#   meter.sh print FILE   the meter prints FILE, each line ending in CR LF as the meter sends it
#   meter.sh stop         remove the line
set -eu
case "${1:-}" in
  start)
    socat pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=meter >/dev/null 2>&1 &
    echo $! > meter.pid
    for _ in $(seq 50); do [ -e COM1 ] && [ -e meter ] && exit 0; sleep 0.1; done
    echo "meter.sh: socat made no line" >&2; exit 1;;
  print)
    sed 's/\r*$/\r/' "$2" > meter;;
  stop)
    [ -f meter.pid ] && kill "$(cat meter.pid)" 2>/dev/null || true
    rm -f meter.pid;;
  *)
    echo "usage: meter.sh start | print FILE | stop" >&2; exit 2;;
esac
