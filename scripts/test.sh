#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb; the last line is 'N passed, N failed'.
set -u
cd "$(dirname "$0")/.."
bash scripts/install.sh || exit 1
dotnet build tests/PDF_editor.Tests/PDF_editor.Tests.csproj -nologo -v q -clp:ErrorsOnly || exit 1
out=tests/PDF_editor.Tests/bin/Debug
# The runner goes beside the tests, so that Application.StartupPath is that folder, as it is the
# exe's folder for the program: tmp/demo.png and ffmpeg/ffmpeg.exe are looked for there.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$out"/
mkdir -p "$out/ffmpeg" && ln -sf "$(command -v ffmpeg)" "$out/ffmpeg/ffmpeg.exe"
# Settings, registration data and working copies go to a fresh ApplicationData folder.
export XDG_CONFIG_HOME=$(mktemp -d)
results=$XDG_CONFIG_HOME/results.xml
run=(mono "$out/xunit.console.exe" "$out/PDF_editor.Tests.dll" -noshadow -parallel none -xml "$results")
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a -s "-screen 0 1600x1000x24" "${run[@]}")
MONO_IOMAP=all "${run[@]}"
passed=$(grep -o 'result="Pass"' "$results" | wc -l)
failed=$(grep -o 'result="Fail"' "$results" | wc -l)
rm -rf "$XDG_CONFIG_HOME"
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
