#!/usr/bin/env bash
# Starts the stand-ins the add-in talks to, in the background, and waits until both answer:
# Azurite (blob storage, 127.0.0.1:10000) and the Zenranor service stand-in (127.0.0.1:5081).
# Either one already listening is left as it is.
set -euo pipefail
cd "$(dirname "$0")"
up() { curl -s -o /dev/null "$1"; }
if ! up http://127.0.0.1:10000/; then
  [ -x node_modules/.bin/azurite-blob ] || npm ci --no-audit --no-fund
  mkdir -p ../.azurite
  nohup node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --location ../.azurite --silent > ../.azurite/azurite.log 2>&1 &
fi
if ! up http://127.0.0.1:5081/token; then
  dotnet build ZenranorServer -v q -nologo
  nohup dotnet ZenranorServer/bin/Debug/net10.0/ZenranorServer.dll --urls http://127.0.0.1:5081 > ../.azurite/server.log 2>&1 &
fi
for i in $(seq 1 60); do
  if up http://127.0.0.1:10000/ && up http://127.0.0.1:5081/token; then exit 0; fi
  sleep 1
done
echo "the stand-in services did not start" >&2
exit 1
