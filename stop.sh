#!/bin/bash
# Stops what start.sh started, by the pids it wrote.
RUN="$(cd "$(dirname "$0")" && pwd)/.run"
for p in nginx fastcgi smtp mariadb; do
  f="$RUN/$p.pid"
  if [ -f "$f" ]; then
    pid=$(cat "$f")
    if kill -0 "$pid" 2>/dev/null; then
      pkill -TERM -P "$pid" 2>/dev/null; kill "$pid" 2>/dev/null
      for i in $(seq 40); do kill -0 "$pid" 2>/dev/null || break; sleep 0.25; done
    fi
    rm -f "$f"
  fi
done
