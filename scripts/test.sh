#!/usr/bin/env bash
# Installs, builds and runs all tests.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/install.sh
dotnet build shop.slnx
dotnet test shop.slnx --no-build
