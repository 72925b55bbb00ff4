#!/usr/bin/env bash
# Starts Comunica.exe (or the program given, e.g. CydaVio.exe) from bin/ on the current DISPLAY:
# builds first if needed, and starts the stand-in web service when none answers on port 8731.
set -e
cd "$(dirname "$0")"
programa=${1:-Comunica.exe}
[ -f "bin/$programa" ] || dotnet build Comunica.sln
if ! (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null; then
    mono bin/ServicoComunicaArquivo.exe >/dev/null 2>&1 &
    until (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null; do sleep 0.2; done
fi
cd bin && MONO_IOMAP=all LANG=pt_BR.UTF-8 exec mono "$programa"
