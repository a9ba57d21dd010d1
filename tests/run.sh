#!/usr/bin/env bash
# Builds every part (Robotics.sln) and runs all tests under Mono; closes with "N passed, N failed".
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build Robotics.sln -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all
runner=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
out=$(mktemp)
set +e
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Robotics.Tests.dll -parallel none "$@" 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
set -e
line=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$out" | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, $((${failed:-0} + ${errors:-0})) failed, ${skipped:-0} skipped"
rm -f "$out"
exit "$rc"
