#!/bin/bash
# Builds the wizard and starts it under mono in the package folder DIR: ./start.sh DIR
set -e
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/src/Installer.csproj" -nologo -v q >/dev/null
bin="$root/src/bin/Debug/net48"
mkdir -p "$HOME/AppData/Local/Temp" "$HOME/Desktop"
cd "$1"
exe="$bin/Installer.exe"
if [ -f Installer.exe ]; then
    exe="$PWD/Installer.exe"
fi
export MONO_IOMAP=all MONO_PATH="$bin" PATH="$root/stubs/bin:$PATH"
exec mono "$exe"
