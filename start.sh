#!/usr/bin/env bash
# Starts XepHang2 against the stand-ins: the ticket printer (CUPS-PDF) and the queue server on 127.0.0.1:${PORT:-5077}.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build XepHang2.slnx
stubs/printer.sh
mono stubs/QueueServer/bin/Debug/net48/QueueServer.exe "${PORT:-5077}" &
server=$!
trap 'kill $server' EXIT
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono XepHang2.exe; else xvfb-run -a mono XepHang2.exe; fi
