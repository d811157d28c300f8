#!/usr/bin/env bash
# 安装依赖、还原、编译整个解决方案，并在 Xvfb 中用 Mono 运行全部测试。
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
dotnet build Kiosk.sln -nologo -v quiet
export MONO_IOMAP=all
log=$(mktemp)
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono bin/Tests/xunit.console.exe bin/Tests/Tests.dll -parallel none -noshadow 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
set -e
total=$(sed -n 's/.*Total: \([0-9]*\).*/\1/p' "$log" | tail -1)
failed=$(sed -n 's/.*Failed: \([0-9]*\).*/\1/p' "$log" | tail -1)
errors=$(sed -n 's/.*Errors: \([0-9]*\).*/\1/p' "$log" | tail -1)
rm -f "$log"
if [ -z "$total" ] || [ "$total" -eq 0 ]; then
    echo "no tests ran"
    exit 1
fi
echo "tests: $((total - failed - errors)) passed, $((failed + errors)) failed"
exit "$status"
