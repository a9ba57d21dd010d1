#!/usr/bin/env bash
# Builds Robotics.sln, lays down NorteVel's run folder, starts the controller stand-in
# (stubs/Controller) and then NorteVel under Mono (in xvfb when no $DISPLAY is set).
# Usage: bash 006_NorteVel/run.sh [run folder]      (default: $HOME/norteVel-run, no spaces)
# Settings already in the run folder are kept; the program files are refreshed on each start.
# Controller events can be typed into the FIFO <run folder>/controller.in, e.g.
#   echo "M1585 I1 5" > ~/norteVel-run/controller.in
set -eo pipefail
here=$(cd "$(dirname "$0")" && pwd)
repo=$(dirname "$here")
run=${1:-$HOME/norteVel-run}
case "$run" in *" "*) echo "run folder must not contain spaces: $run" >&2; exit 1;; esac
mkdir -p "$run"
run=$(cd "$run" && pwd)

dotnet build "$repo/Robotics.sln" -nologo -v q -clp:ErrorsOnly

# Program files, then the shipped settings (ROOT.INI, CALDETOR/System/Caldetor.INI) unless present.
cp -r "$here/bin/Debug/net48/." "$run/"
(cd "$here/run" && find . -type f) | while read -r f; do
    [ -e "$run/$f" ] || { mkdir -p "$run/$(dirname "$f")"; cp "$here/run/$f" "$run/$f"; }
done
mkdir -p "$run/CALDETOR/Optimizer" "$run/CALDETOR/Log/MMI/PRODUCTION" "$run/CALDETOR/JobFile" \
         "$run/SINGLE/Component/Master"

# The updater the environment screen's update check starts, beside NorteVel.exe; both ask the
# FTP server FTP_SERVER (default 127.0.0.1:2121) through the appSetting FtpServer.
cp "$repo/004_ZenriMex/bin/Debug/net48/ZenriMex.exe" "$repo/004_ZenriMex/bin/Debug/net48/ZenriMex.exe.config" "$run/"
sed -i "s|<appSettings>|<appSettings><add key=\"FtpServer\" value=\"${FTP_SERVER:-127.0.0.1:2121}\" />|" \
    "$run/NorteVel.exe.config" "$run/ZenriMex.exe.config"

# Package and part databases (Jet .mdb read through SQLite) from the shipped schema:
# db/<Name>.sql gives <Name>.mdb, in Component\Master (client ID 1) and in Component (other IDs).
for sql in "$here"/db/*.sql; do
    [ -e "$sql" ] || { echo "note: no schema in $here/db, no .mdb made" >&2; break; }
    name=$(basename "$sql" .sql)
    for dir in "$run/SINGLE/Component/Master" "$run/SINGLE/Component"; do
        [ -e "$dir/$name.mdb" ] || sqlite3 "$dir/$name.mdb" < "$sql"
    done
done

# The optimizer NorteVel starts: <CALDETOR>\Optimizer\Optimizer.exe with Optimizer.lcf beside it.
opt="$repo/005_Optimizer/bin/Debug/net48"
if [ -e "$opt/Optimizer.exe" ]; then
    cp -r "$opt/." "$run/CALDETOR/Optimizer/"
    [ -e "$opt/Optimizer.lcf" ] || echo "note: no Optimizer.lcf in $opt" >&2
else
    echo "note: $opt/Optimizer.exe not built, the optimizer can't be started" >&2
fi

# The controller stand-in on 127.0.0.1:10002 (unless something already listens there); it
# reads events from the FIFO controller.in and logs every frame to controller.log.
ctl=""
if ss -ltn 2>/dev/null | grep -q ':10002 '; then
    echo "note: port 10002 already listens, using that controller" >&2
else
    [ -p "$run/controller.in" ] || { rm -f "$run/controller.in"; mkfifo "$run/controller.in"; }
    exec 3<>"$run/controller.in"
    mono "$repo/stubs/Controller/bin/Debug/net48/Controller.exe" 10002 <&3 >"$run/controller.log" 2>&1 &
    ctl=$!
    trap '[ -n "$ctl" ] && kill "$ctl" 2>/dev/null' EXIT
    sleep 1
fi

cd "$run"
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
    mono NorteVel.exe
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono NorteVel.exe
fi
