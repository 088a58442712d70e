#!/usr/bin/env bash
# Starts the game server stand-in on 127.0.0.1, then the program; type the host's commands at it.
set -e
cd "$(dirname "$0")"
dotnet build Game.sln -v q -nologo >/dev/null
tail -f /dev/null | dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll >/dev/null &
server=$!
trap 'kill $server 2>/dev/null' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/18888) 2>/dev/null; do sleep 0.2; done
dotnet Player/bin/Debug/net10.0/Player.dll
