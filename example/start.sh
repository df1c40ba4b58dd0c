#!/usr/bin/env bash
# Builds, starts the Jalvorio server stand-in with the demo user (client demo, user demo, password
# demo) on 127.0.0.1:${PORT:-8080}, registers the add-in, opens the Outlook stand-in window on
# example/mails (UI language from the optional LCID argument) and stops the server when it closes.
set -e
cd "$(dirname "$0")/.."
dotnet build example -nologo -v q
dotnet build stubs/JalvorioServer -nologo -v q
out=example/bin/Debug/net48
mono stubs/JalvorioServer/bin/Debug/net48/JalvorioServer.exe "http://127.0.0.1:${PORT:-8080}/" demo:demo:demo &
trap "kill $!" EXIT
mono $out/Host.exe --register $out/BriroLio.dll
mono $out/Host.exe example/mails "$@"
