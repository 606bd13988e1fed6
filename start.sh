#!/usr/bin/env bash
# Builds the program, lays out its run folder from data/ and starts it.
#   ./start.sh [MODE]           MODE 1 공문, 2 복무, 3 일정 (default), 4 행사, 5 조회
#   RUN=run2 USERID=t02 USER_NAME=김철수 USER_BAN=4 ./start.sh 3    a second client (another user, same server folder)
# The run folder (default run/) keeps its settings between starts; every client shares server/.
set -e
root=$(cd "$(dirname "$0")" && pwd)
mode=${1:-3}
run="$root/${RUN:-run}"
dotnet build "$root/src/month_gongmun.csproj" -nologo -v q -clp:ErrorsOnly
mkdir -p "$run/imag" "$run/cloud" "$root/server"
cp -n "$root"/data/imag/* "$run/imag/"
cp "$root/data/sm_md.sql" "$run/cloud/"
if [ ! -f "$run/smm.ini" ]; then
    sed "s|^server=.*|server=$root/server/|" "$root/data/smm.ini" > "$run/smm.ini"
fi
if [ ! -f "$run/usd.ini" ]; then
    sed -e "s|^id=.*|id=${USERID:-t01}|" -e "s|^name=.*|name=${USER_NAME:-홍길동}|" -e "s|^aban=.*|aban=${USER_BAN:-3}|" "$root/data/usd.ini" > "$run/usd.ini"
fi
if [ ! -f "$run/suhang.mdb" ]; then
    python3 -c "import sqlite3,sys; c=sqlite3.connect(sys.argv[1]); c.executescript(open(sys.argv[2],encoding='utf-8').read()); c.commit()" "$run/suhang.mdb" "$root/data/suhang.sql"
fi
cd "$run"
MONO_IOMAP=all exec mono "$root/src/bin/Debug/net48/month_gongmun.exe" "$mode"
