#!/usr/bin/env bash
# Builds every part (Robotics.sln) and runs all tests under Mono; closes with "N passed, N failed".
# NorteVel's tests (its main window stays open for all tests of a process) and the Optimizer's
# (answered with xdotool on the display) run in processes and displays of their own.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build Robotics.sln -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
out=$(mktemp)
rc=0
# Each NorteVel test class gets a window, run folder and databases of its own.
filters=("-nonamespace Robotics.Tests.NorteVel -nonamespace Robotics.Tests.Optimizer" "-namespace Robotics.Tests.Optimizer")
for class in $(grep -h "^    public class" tests/NorteVel/*Tests.cs | awk '{print $3}'); do
    filters+=("-class Robotics.Tests.NorteVel.$class")
done
one=$(mktemp)
for filter in "${filters[@]}"; do
    # Mono now and then crashes natively (in mono_domain_free while it unloads the test domain after
    # every test has finished, or in libgdiplus while a test runs): a crashed runner with no failed
    # test goes again once, and one that printed no summary fails the run.
    # It also at times hangs on exit after the summary (its main thread waiting in shutdown): a
    # runner still there 30 s after its summary is stopped, and its summary stands. A runner that
    # hangs before (its crash report can) is stopped after 10 minutes and counts as crashed.
    for try in 1 2; do
        set +e
        : > "$one"; rm -f "$one.stopped"
        ( while sleep 5; do
              grep -q "=== TEST EXECUTION SUMMARY ===" "$one" || continue
              sleep 30; pkill -f -- "xunit.console.exe .*$filter" && touch "$one.stopped"; break
          done ) &
        watcher=$!
        timeout -k 10 600 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/Robotics.Tests.dll -parallel none -noshadow $filter "$@" 2>&1 | tee "$one"
        r=${PIPESTATUS[0]}
        kill $watcher 2>/dev/null; wait $watcher 2>/dev/null
        [ -e "$one.stopped" ] && ! grep -q "\[FAIL\]" "$one" && r=0
        set -e
        { grep -q "Native Crash Reporting" "$one" || [ "$r" -eq 124 ]; } && ! grep -q "\[FAIL\]" "$one" && [ "$try" -eq 1 ] || break
    done
    grep -q "=== TEST EXECUTION SUMMARY ===" "$one" || { echo "no summary from the runner ($filter)" >> "$one"; r=1; }
    cat "$one" >> "$out"
    [ "$r" -eq 0 ] || rc=$r
done
sum() { { grep -oE "$1: [0-9]+" "$out" || true; } | awk '{s += $2} END {print s + 0}'; }
total=$(sum Total); errors=$(sum Errors); failed=$(sum Failed); skipped=$(sum Skipped)
grep "^no summary from the runner" "$out" || true
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
rm -f "$out" "$one" "$one.stopped"
exit "$rc"
