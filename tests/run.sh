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
# Counted from the verbose progress lines: now and then Mono aborts while it unloads the test domain with the
# program's threads in it, after every test has reported and before the runner prints its summary, or the runner
# stalls there; so each class's runner is ended after 5 minutes (the slowest class takes about 2).
limit=300
for class in $classes; do
  xvfb-run -a -s "-screen 0 1280x1024x24" timeout -k 10 $limit mono $bin/xunit.console.exe $bin/Tests.dll -class "$class" -parallel none -noshadow -verbose 2>&1 \
    | grep -v "^ALSA lib" | tee -a /tmp/xunit.out > /tmp/xunit.class.out
  rc=${PIPESTATUS[0]}
  t=$(grep -c "\[FINISHED\]" /tmp/xunit.class.out); f=$(grep -c "\[FAIL\]" /tmp/xunit.class.out)
  grep -E "\[FAIL\]" /tmp/xunit.class.out | sed "s|^|$class: |"
  echo "$class: $t run, $f failed"
  passed=$((passed + t - f)); failed=$((failed + f))
  if [ "$rc" = 124 ] || [ "$rc" = 137 ]; then echo "$class: runner ended after $limit s"; fi
  if ! grep -q "^  Finished: " /tmp/xunit.class.out; then tail -15 /tmp/xunit.class.out; echo "$class: did not finish"; failed=$((failed + 1)); fi
done
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
