#!/usr/bin/env bash
# Builds every part (Robotics.sln) and runs all tests under Mono; closes with "N passed, N failed".
# NorteVel's tests (its main window stays open for all of them) and the Optimizer's (answered with
# xdotool on the display) run in processes and displays of their own.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build Robotics.sln -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
out=$(mktemp)
rc=0
for filter in "-nonamespace Robotics.Tests.NorteVel -nonamespace Robotics.Tests.Optimizer" \
              "-namespace Robotics.Tests.Optimizer" "-namespace Robotics.Tests.NorteVel"; do
    set +e
    xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/Robotics.Tests.dll -parallel none -noshadow $filter "$@" 2>&1 | tee -a "$out"
    r=${PIPESTATUS[0]}
    set -e
    [ "$r" -eq 0 ] || rc=$r
done
sum() { grep -oE "$1: [0-9]+" "$out" | awk '{s += $2} END {print s + 0}'; }
total=$(sum Total); errors=$(sum Errors); failed=$(sum Failed); skipped=$(sum Skipped)
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
rm -f "$out"
exit "$rc"
