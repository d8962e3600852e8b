#!/bin/bash
# Starts the site on a fresh database made from schema.sql, runs the tests in tests/, stops the site.
cd "$(dirname "$0")"
rm -f src/App_Data/centre.db
./start.sh > /tmp/centre-site.log 2>&1 &
trap 'kill $!' EXIT
curl -s -o /dev/null --retry 30 --retry-connrefused --retry-delay 1 http://127.0.0.1:8080/Default.aspx
node --test tests/
