#!/usr/bin/env bash
# Builds the program, starts the store database stand-in and runs POP.exe under Mono.
# Usage: ./run.sh [/c | /a]     (/c: connection setup only, /a: database administration only)
# POP_PORT (default 14330) and POP_DATA (default ~/.pop/data) choose the stand-in's port and data folder.
# On the first start the program asks for its connection settings: server 127.0.0.1,<port>,
# database Store, user sa, password sa. Log on as cashier 1, password 1.
set -eu
cd "$(dirname "$0")"
port="${POP_PORT:-14330}"
data="${POP_DATA:-$HOME/.pop/data}"
mkdir -p "$data"
# Mono takes the regional settings from LANG; the C locale has no currency sign ("¤"): use US English there.
case "${LANG:-C}" in C|C.*|POSIX) export LANG=en_US.UTF-8 ;; esac

# The printer stand-in (README): CUPS with the cups-pdf printer PDF as the default printer.
if command -v lpadmin >/dev/null && ! lpstat -p PDF >/dev/null 2>&1; then
    [ "$(LC_ALL=C lpstat -r 2>/dev/null)" = "scheduler is running" ] || cupsd 2>/dev/null || true
    lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null && lpadmin -d PDF 2>/dev/null || true
fi

dotnet build POP.sln -v q -nologo -clp:ErrorsOnly

server=""
if ! (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$port" "$data" &
    server=$!
    trap 'kill "$server" 2>/dev/null' EXIT
    for _ in $(seq 1 100); do
        (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
        sleep 0.1
    done
fi
echo "Store database stand-in on 127.0.0.1,$port (data in $data)"

if [ -n "${DISPLAY:-}" ]; then
    MONO_IOMAP=all mono src/bin/Debug/net48/POP.exe "$@"
else
    MONO_IOMAP=all xvfb-run -a mono src/bin/Debug/net48/POP.exe "$@"
fi
