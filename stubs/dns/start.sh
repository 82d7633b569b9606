#!/usr/bin/env bash
# Starts the local name server (Debian's bind9) for example.test on 127.0.0.1:10053.
# It can be run twice: a server already running from this folder is left as it is.
# The demos and tests find it through SKDNS_SERVER=127.0.0.1:10053.
set -e
cd "$(dirname "$0")"
if [ -f named.pid ] && kill -0 "$(cat named.pid)" 2>/dev/null; then
    exit 0
fi
named -c "$PWD/named.conf" -u root
for i in $(seq 50); do
    [ -f named.pid ] && exit 0
    sleep 0.1
done
echo "named did not start" >&2
exit 1
