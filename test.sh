#!/bin/bash
# Runs bin/Bootstrap.exe under Mono once per registry case and checks its stdout.
dotnet build src/bradalia/setup -o bin >/dev/null || exit 1
cp stubs/Setup.exe bin/
pass=0 fail=0
check() { # Release (empty: no key), expected stdout
  reg=$(mktemp -d)
  if [ -n "$1" ]; then
    cp -r stubs/registry/. "$reg"
    sed -i "s/378389/$1/" "$reg"/LocalMachine/*/*/*/*/*/full/values.xml
  fi
  out=$(MONO_REGISTRY_PATH=$reg mono bin/Bootstrap.exe </dev/null 2>/dev/null)
  if [ "$out" = "$2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL ${1:-no key}: $out"; fi
}
ask="Please install the .Net Framework v4.5+"
check "" "$ask"
check 378388 "$ask"
check 378389 "Setup.exe started in $PWD/bin"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
