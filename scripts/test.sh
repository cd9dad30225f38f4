#!/usr/bin/env bash
# Installs and starts MariaDB and the mail server's stand-in, then builds and runs every test.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/services.sh
dotnet test BankCalculator.sln
