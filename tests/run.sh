#!/usr/bin/env bash
# Builds beldatec.exe, runs it under mono with Mono's file-backed event log, and checks the entries it leaves.
cd "$(dirname "$0")/.." || exit 1
dotnet build src -c Release -o bin -nologo -v q || exit 1
pass=0 fail=0 src=RALSABEX_SMARTRAID_Log
# check EXIT ENTRY ARGS...: runs the program on ARGS; ENTRY is its new entry as "ID TYPE SOURCE MESSAGE", empty for none
check() {
  want_rc=$1 want=$2; shift 2
  before=$(ls "$log/$src"/*.log 2>/dev/null | wc -l)
  MONO_EVENTLOG_TYPE=local:$log mono bin/beldatec.exe "$@" 2>/dev/null; rc=$?
  f=$log/$src/$((before + 1)).log
  got=$([ -f "$f" ] && tr -d '\0' < "$f" | sed -n '1,3s/.* //p;$p' | paste -sd' ')
  if [ "$rc" = "$want_rc" ] && [ "$got" = "$want" ]; then pass=$((pass + 1))
  else fail=$((fail + 1)); echo "FAIL: ($*) -> exit $rc, entry '$got'"; fi
}
log=$(mktemp -d)
check 0 "7 1 $src disk failed" "disk failed" 7 1
log=$(mktemp -d)
check 0 "0 4 $src Initial log file."
check 0 "8 2 $src rebuild started" "rebuild started" 8 0
check 0 "9 4 $src rebuild done" "rebuild done" 9 2
check 0 "0 2 $src no id" "no id" "" ""
check 0 "" "type out of range" 5 3
check 1 "" "bad id" abc 1
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
