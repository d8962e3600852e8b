#!/bin/bash
# Serves the site at http://127.0.0.1:8080/ (nginx + fastcgi-mono-server4); Ctrl-C stops both.
cd "$(dirname "$0")"
[ -f src/App_Data/centre.db ] || sqlite3 src/App_Data/centre.db < src/App_Data/schema.sql
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9001 &
nginx -p "$PWD" -c nginx.conf -g 'daemon off;' &
wait
