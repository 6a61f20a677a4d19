#!/usr/bin/env bash
# Regenerates the blank placeholder content in ../Content from assets.tsv.
# Usage: make_content.sh [path/to/assets.tsv]   (default: ../shared/assets.tsv beside the repo root)
# Needs: python3, sox (Debian sox libsox-fmt-all), fonts-dejavu-core, and
#        dotnet tool install --global dotnet-mgcb --version 3.8.3 (libfreeimage-dev on Arm).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
root="$(git -C "$here" rev-parse --show-toplevel)"
tsv="$(realpath "${1:-$root/../shared/assets.tsv}")"
content="$here/../Content"
work="$(mktemp -d)"
trap 'rm -rf "$work"' EXIT
rm -rf "$content"
python3 "$here/gen.py" "$tsv" "$(realpath -m "$content")" "$work"
(cd "$work" && PATH="$PATH:$HOME/.dotnet/tools" mgcb /@:content.mgcb)
rm -f "$content/.mgstats"
