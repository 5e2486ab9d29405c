#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb; the last line is 'N passed, N failed'.
set -u
cd "$(dirname "$0")/.."
bash scripts/install.sh || exit 1
dotnet build tests/PDF_editor.Tests/PDF_editor.Tests.csproj -nologo -v q || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=tests/PDF_editor.Tests/bin/Debug
results=$(mktemp --suffix .xml)
run=(mono "$runner" "$out/PDF_editor.Tests.dll" -noshadow -parallel none -xml "$results")
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a -s "-screen 0 1600x1000x24" "${run[@]}")
MONO_IOMAP=all "${run[@]}"
passed=$(grep -o 'result="Pass"' "$results" | wc -l)
failed=$(grep -o 'result="Fail"' "$results" | wc -l)
rm -f "$results"
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
