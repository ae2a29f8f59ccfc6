#!/bin/sh
# Builds FixDate and runs it from another folder, as a user would.
cd "$(dirname "$0")/.." && root=$PWD && out=$root/tests/out
dotnet build src -o "$out" >/dev/null || exit 1
dotnet=$(command -v dotnet) tmp=$(mktemp -d) && cd "$tmp"
pass=0 fail=0
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }

check "runs FixDate.bat from its install folder" \
  'PATH="$root/stubs:$PATH" "$dotnet" "$out/FixDate.dll" | grep -q "w32tm /resync"'
cp -r "$out" "a{b}"
check "runs from a folder with a brace in its path" \
  'PATH="$root/stubs:$PATH" "$dotnet" "a{b}/FixDate.dll" | grep -q "w32tm /resync"'

cp -r "$out" copy && printf '#!/bin/sh\nsleep 1; touch done\n' > copy/FixDate.bat && chmod +x copy/FixDate.bat
check "waits for the script" '"$dotnet" copy/FixDate.dll && test -f copy/done'

rm copy/FixDate.bat
check "prints a start failure" \
  'o=$(PATH=/nowhere "$dotnet" copy/FixDate.dll) && echo "$o" | grep -q "^Exception Occurred :"'

rm -rf "$tmp"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
