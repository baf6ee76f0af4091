#!/usr/bin/env bash
# Builds everything, lays the sample database anew and runs all the tests under Xvfb.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
bash "$here/stubs/setup_db.sh"
dotnet build "$here/tests/PricPayAdj.Tests/PricPayAdj.Tests.csproj" -c Release -v quiet -nologo
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)
cd "$here/tests/PricPayAdj.Tests/bin/Release/net48"
status=0
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" PricPayAdj.Tests.dll -noshadow -parallel none | tee /tmp/pricpayadj-tests.log || status=$?
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/pricpayadj-tests.log | tail -1 | tr -dc '0-9 ')
if [ -z "$summary" ]; then echo "no test summary"; exit 1; fi
read -r total errors failed skipped <<< "$summary"
echo "$((total - errors - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit $status
