#!/usr/bin/env bash
# Starts the stand-in team-work server (teamwork_server.py beside this file) in the background
# on localhost:443 (TLS) and localhost:80, and returns once it answers; run again while it is up,
# it leaves it as it is. The first run makes a self-signed certificate for localhost, and every
# run trusts it for Mono.
set -e
cd "$(dirname "$0")"
# Each certificate gets a subject of its own: cert-sync files certificates by subject, and one
# that replaced an earlier certificate of the same subject would end up removed with it.
if [ ! -f localhost.crt ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=localhost/O=stand-in $(openssl rand -hex 8)" \
    -addext subjectAltName=DNS:localhost -keyout localhost.key -out localhost.crt 2>/dev/null
fi
cert-sync --user localhost.crt >/dev/null
answers() { (exec 3<>/dev/tcp/localhost/443) 2>/dev/null; }
answers && exit 0
nohup python3 teamwork_server.py > teamwork_server.log 2>&1 &
for i in $(seq 50); do
  answers && exit 0
  sleep 0.2
done
echo "The stand-in server did not start; see stubs/teamwork_server.log" >&2
exit 1
