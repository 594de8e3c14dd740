#!/bin/bash
# Builds every project of the solution and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build ScreenInStyle.sln -nologo -v q
dotnet test ScreenInStyle.sln --no-build -nologo
