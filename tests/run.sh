#!/usr/bin/env bash
# Runs the built program under Mono, HOME at a fresh folder for each case, and reads Mono's registry file.
exe=$PWD/bin/Debug/net48/StartupManager.exe
pass=0 fail=0
run() { HOME=$home mono "$exe" "$@" 2>/dev/null; }
vals() { tr '\n' ' ' < "$home/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run/values.xml"; } 2>/dev/null
has() { vals | grep -qF "name=\"$1\""; }
check() { home=$(mktemp -d); if $1; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }

add() { run "My App" true && vals | grep -qF "name=\"My App\" type=\"string\">&quot;${exe%/*}/My App&quot;<"; }
remove() { run A true && run B true && run A false && ! has A && has B; }
remove_never_added() { run Never false; }
unwritable() { home=/dev/null; run A true; [ $? = 1 ]; }
bad_argument() { ! run A maybe && ! has A; }

for t in add remove remove_never_added unwritable bad_argument; do check $t; done
echo "$pass passed, $fail failed"
[ $fail = 0 ]
