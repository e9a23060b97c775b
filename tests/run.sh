#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb, one process per test class (each class gets a program
# of its own: one main form, one settings folder). Ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q || exit 1
export APPDATA="${APPDATA:-$HOME/.config}" MONO_IOMAP=all
bin=tests/bin/Debug/net48
# the runner beside the tests, so that the program's start folder is the one that holds udrec.exe and wget.exe
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.* $bin/
classes=$(awk '/^namespace /{ns=$2} /public (sealed )?class [A-Za-z]+Tests/{for(i=1;i<=NF;i++) if($i=="class") print ns"."$(i+1)}' tests/*.cs tests/Grabber/*.cs)
passed=0 failed=0
: > /tmp/xunit.out
# no test domain: Mono may abort the runner while it unloads one with the program's threads still in it
for class in $classes; do
  xvfb-run -a -s "-screen 0 1280x1024x24" mono $bin/xunit.console.exe $bin/Tests.dll -class "$class" -parallel none -noshadow -appdomains denied 2>&1 \
    | grep -v "^ALSA lib" | tee -a /tmp/xunit.out > /tmp/xunit.class.out
  grep -E "\[FAIL\]|Total:" /tmp/xunit.class.out | sed "s|^|$class: |"
  summary=$(grep -E "Total: [0-9]+" /tmp/xunit.class.out | tail -1)
  if [ -z "$summary" ]; then tail -15 /tmp/xunit.class.out; echo "$class: no summary"; failed=$((failed + 1)); continue; fi
  t=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary"); f=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
  e=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary"); s=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
  passed=$((passed + t - f - s)); failed=$((failed + f + e))
done
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
