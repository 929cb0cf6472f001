#!/usr/bin/env bash
# Installs what is missing (Debian packages; NuGet packages come with the build), builds the
# program and the tests, and runs the tests under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
packages="mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth"
if ! dpkg -s $packages > /dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
dotnet build tests/SydaNo.Tests
# the deactivation page goes on the Desktop
mkdir -p "$HOME/Desktop"
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/SydaNo.Tests/bin/Debug/net48/SydaNo.Tests.dll -noshadow
