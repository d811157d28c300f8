#!/usr/bin/env bash
# 安装本机缺少的依赖（Debian 软件包），启动 CUPS 并建立默认的 PDF 打印机（小票打印为 ~/PDF 下的 PDF）。
set -euo pipefail
PACKAGES="mono-complete xvfb xauth libgdiplus cups printer-driver-cups-pdf fonts-wqy-zenhei openbox poppler-utils"
missing=""
for p in $PACKAGES; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    SUDO=""; [ "$(id -u)" -ne 0 ] && SUDO="sudo"
    $SUDO apt-get update -qq
    DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq $missing >/dev/null
fi
cups_running() { [ "$(LC_ALL=C lpstat -r 2>/dev/null)" = "scheduler is running" ]; }
if ! cups_running; then
    SUDO=""; [ "$(id -u)" -ne 0 ] && SUDO="sudo"
    $SUDO cupsd
    for i in $(seq 1 50); do cups_running && break; sleep 0.2; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    SUDO=""; [ "$(id -u)" -ne 0 ] && SUDO="sudo"
    $SUDO lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
fi
lpstat -d 2>/dev/null | grep -q "PDF" || { SUDO=""; [ "$(id -u)" -ne 0 ] && SUDO="sudo"; $SUDO lpadmin -d PDF; }
