#!/usr/bin/env bash
# Starts the program: builds it, starts the SQL Server stand-in on 127.0.0.1:1433 with its own
# database file (unless a server already answers there), then runs the program under Mono.
set -e
cd "$(dirname "$0")"
dotnet build -nologo -v q ProcesoFacturasJalvavia.slnx
responde() { (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; }
if ! responde; then
  dotnet stubs/SqlServer/bin/SqlServer.dll 1433 jalvavia.db &
  for i in $(seq 100); do responde && break; sleep 0.2; done
fi
exec mono AlphaProcesoFacturasJalvavia/bin/Debug/net48/AlphaProcesoFacturasJalvavia.exe
