#!/usr/bin/env bash
# Builds the projects and runs the tests under Xvfb with a throw-away XDG_CONFIG_HOME.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Anops.Tests/Anops.Tests.csproj -nologo -v quiet
config=$(mktemp -d)
trap 'rm -rf "$config"' EXIT
XDG_CONFIG_HOME="$config" xvfb-run -a -s "-screen 0 1280x1024x24" mono \
	"${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
	tests/Anops.Tests/bin/Debug/net48/Anops.Tests.dll -noappdomain "$@"
