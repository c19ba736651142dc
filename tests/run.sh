#!/usr/bin/env bash
# Builds the program and the tests, runs every test under mono and Xvfb with a fresh HOME, and
# ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/ZalleDor.Tests/ZalleDor.Tests.csproj -nologo -v q || exit 1
runner=$(ls "$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: //')"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
HOME=$(mktemp -d) MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x800x24" \
  mono "$runner" tests/ZalleDor.Tests/bin/Debug/net48/ZalleDor.Tests.dll -noshadow -parallel none | tee "$out"
line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$out" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line"); errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line"); skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
[ -n "$line" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$((failed + errors))" -eq 0 ]
