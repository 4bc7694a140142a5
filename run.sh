#!/usr/bin/env bash
# Starts the site at http://127.0.0.1:8080/MyBooking.aspx; mail that the site sends is printed here.
cd "$(dirname "$0")"
[ -f src/App_Data/carrental.db ] || sqlite3 src/App_Data/carrental.db < src/App_Data/schema.sql
python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:2525 & smtp=$!
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 & fcgi=$!
trap 'kill $smtp $fcgi $web 2>/dev/null' EXIT
trap exit INT TERM
nginx -p . -c nginx.conf & web=$!
wait $web
