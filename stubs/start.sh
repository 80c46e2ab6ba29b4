#!/usr/bin/env bash
# Starts the program: Azurite and the Zenranor service stand-in, then OutlookHost loading the
# add-in, with the mails of a folder of .eml files (the sample mails by default).
set -euo pipefail
cd "$(dirname "$0")/.."
mails=$(realpath "${1:-stubs/Outlook/mails}")
dotnet build src/DrareZa.csproj -v q -nologo
dotnet build stubs/Outlook/OutlookHost/OutlookHost.csproj -v q -nologo
bash stubs/services.sh
exec mono stubs/Outlook/OutlookHost/bin/Debug/net48/OutlookHost.exe src/bin/Debug/net48/DrareZa.dll "$mails"
