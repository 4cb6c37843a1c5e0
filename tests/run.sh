#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs the tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/IcdAp.Tests/IcdAp.Tests.csproj -nologo -v q
out=tests/IcdAp.Tests/bin/Debug/net48
rc=0
# The tests keep their registry (Mono keeps it under HOME) and their temporary files (TMPDIR: the
# test folders and the bookmark editor's IcdApBM) apart from the user's and from other runs.
home=$(mktemp -d)
HOME=$home TMPDIR=$home MONO_IOMAP=all xvfb-run -a mono "$PWD/$out/runner/xunit.console.exe" "$PWD/$out/IcdAp.Tests.dll" -xml "$PWD/$out/results.xml" "$@" || rc=$?
python3 - "$out/results.xml" <<'PY'
import sys, xml.etree.ElementTree as E
a = E.parse(sys.argv[1]).getroot().find("assembly")
print(f"tests: {a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
rm -rf "$home"
exit $rc
