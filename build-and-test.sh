#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (forms under Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build salesperson.sln -c Release -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3" -name xunit.console.exe -path '*net472*' | head -n 1)
export MONO_IOMAP=all
out=$(mktemp)
set +e
xvfb-run -a mono "$runner" tests/bin/Release/net48/tests.dll -noappdomain -parallel none 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
set -e
total=$(grep -oE 'Total: [0-9]+' "$out" | tail -n 1 | grep -oE '[0-9]+' || echo 0)
failed=$(grep -oE 'Failed: [0-9]+' "$out" | tail -n 1 | grep -oE '[0-9]+' || echo 0)
errors=$(grep -oE 'Errors: [0-9]+' "$out" | tail -n 1 | grep -oE '[0-9]+' || echo 0)
rm -f "$out"
echo "tests: $((total - failed)) passed, $((failed + errors)) failed"
[ "$rc" -eq 0 ] && [ "$total" -gt 0 ]
