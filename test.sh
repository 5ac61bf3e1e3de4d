#!/usr/bin/env bash
# Builds every part and runs the whole NUnit 2.6.4 suite under Mono; ends with "N passed, N failed".
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build All.sln -nologo -v q
runner=$(ls ~/.nuget/packages/nunit.runners/2.6.4/tools/nunit-console.exe)
status=0
xvfb-run -a mono "$runner" out/Tests/Tests.dll -nologo -noshadow -result=out/TestResult.xml || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as E
r = E.parse("out/TestResult.xml").getroot()
total, failed, errors = (int(r.get(k)) for k in ("total", "failures", "errors"))
print(f"{total - failed - errors} passed, {failed + errors} failed")
PY
exit $status
