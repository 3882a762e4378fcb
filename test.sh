#!/bin/sh
# Builds, then runs out/Program.exe under Mono as a user would, stubs/ first on PATH.
dotnet build src -o out >/dev/null || exit 1
export PATH=$PWD/stubs:$PATH
msi=AnyFormSetup_ver6.1_x64.msi log=$(mktemp) pass=0 fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: $2"; fi; }

# a. The package is there: msiexec is started once, in the exe's folder.
touch out/$msi
(cd stubs && mono ../out/Program.exe >$log)
for i in $(seq 100); do grep -q msiexec $log && break; sleep 0.1; done
check a "$(cat $log)" "msiexec /i $msi REINSTALL=ALL REINSTALLMODE=vamus in $PWD/out"

# b. The package is missing: the error box shows, Return closes it, msiexec is not started.
rm out/$msi
timeout 60 xvfb-run -a sh -c 'mono out/Program.exe & timeout 20 xdotool search --sync --name AnyFormStarter windowfocus --sync key Return && wait $!' >$log
echo "exit $?" >>$log
check b "$(cat $log)" "exit 0"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
