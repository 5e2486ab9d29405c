#!/usr/bin/env bash
# Builds and starts PDF TO VIDEO under Mono (under Xvfb where no DISPLAY is set).
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh
dotnet build src/PDF_editor.csproj -nologo -v q
cd src/bin/Debug
run=(mono PDF_editor.exe)
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a -s "-screen 0 1600x1000x24" "${run[@]}")
MONO_IOMAP=all exec "${run[@]}"
