#!/usr/bin/env bash
# Installs from Debian what a new machine lacks to build, run and test PDF TO VIDEO.
set -e
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v ffmpeg >/dev/null || need+=(ffmpeg)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v fc-match >/dev/null || need+=(fontconfig)
[ -d /usr/share/fonts/truetype/dejavu ] || need+=(fonts-dejavu-core)
command -v xdg-open >/dev/null || need+=(xdg-utils)
command -v gcc >/dev/null || need+=(gcc)
[ -n "$(find /usr/include -name mpg123.h 2>/dev/null)" ] || need+=(libmpg123-dev)
[ ${#need[@]} -eq 0 ] && exit 0
export DEBIAN_FRONTEND=noninteractive
SUDO=; [ "$(id -u)" -ne 0 ] && SUDO=sudo
$SUDO apt-get install -y --no-install-recommends "${need[@]}" || { $SUDO apt-get update && $SUDO apt-get install -y --no-install-recommends "${need[@]}"; }
