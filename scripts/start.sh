#!/usr/bin/env bash
# 启动自助机：需要时先编译，启动替身服务器（排队服务 + 健康卡平台）和 CUPS，再启动客户端。
# 用法：scripts/start.sh [RunClient]   （1 报到，2 新版报到，3 取号，4 读卡取号；默认取配置）
# 没有显示器时在 Xvfb（openbox 窗口管理器）中运行：竖屏 1080x1920，读卡取号界面（RunClient 4）为横屏 1920x1080。
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
[ -f bin/NORTATRO.PELDEZA.Self.Client/NORTATRO.PELDEZA.Self.Client.exe ] && [ -f bin/StubServer/StubServer.exe ] || dotnet build Kiosk.sln -nologo -v quiet
export MONO_IOMAP=all
if ! (exec 3<>/dev/tcp/127.0.0.1/18650) 2>/dev/null; then
    (cd bin/StubServer && nohup mono StubServer.exe > stub-server.log 2>&1 &)
    for i in $(seq 1 50); do (exec 3<>/dev/tcp/127.0.0.1/18650) 2>/dev/null && break; sleep 0.2; done
fi
cd bin/NORTATRO.PELDEZA.Self.Client
mkdir -p cards
if [ -n "${1:-}" ]; then
    sed -i "s/<add key=\"RunClient\" value=\"[^\"]*\"/<add key=\"RunClient\" value=\"$1\"/" NORTATRO.PELDEZA.Self.Client.exe.config
fi
if [ -n "${DISPLAY:-}" ]; then
    exec mono NORTATRO.PELDEZA.Self.Client.exe
fi
screen=1080x1920
grep -q '<add key="RunClient" value="4"' NORTATRO.PELDEZA.Self.Client.exe.config && screen=1920x1080
exec xvfb-run -a -s "-screen 0 ${screen}x24" bash -c "openbox >/dev/null 2>&1 & sleep 1; mono NORTATRO.PELDEZA.Self.Client.exe"
