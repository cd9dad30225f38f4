#!/usr/bin/env bash
# Starts the API with the front end on http://127.0.0.1:5000 in the Development environment, so
# that Swagger UI and the front end's files are served. Extra settings may be given as environment
# variables, e.g. UseInMemoryDatabase=false for MariaDB.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/services.sh
ASPNETCORE_ENVIRONMENT=Development exec dotnet run --project BankCalculator.API --urls http://127.0.0.1:5000
