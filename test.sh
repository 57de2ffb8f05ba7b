#!/usr/bin/env bash
# Builds everything, (re)starts the site with start.sh, and runs the tests in tests/ under Mono.
set -e
cd "$(dirname "$0")"
./start.sh
dotnet build tests/TaldaFen.Tests -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
mono "$runner" tests/TaldaFen.Tests/bin/TaldaFen.Tests.dll -noappdomain -xml .run/tests.xml "$@"
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse('.run/tests.xml').getroot().find('assembly')
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
