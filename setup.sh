#!/usr/bin/env bash
# Installs, from Debian's packages, what the build, the tests and the program need, where missing.
set -euo pipefail
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v sqlite3 >/dev/null || need+=(sqlite3)
command -v wkhtmltopdf >/dev/null || need+=(wkhtmltopdf)
command -v pdftoppm >/dev/null || need+=(poppler-utils)
[ -f /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ] || need+=(libmono-sqlite4.0-cil)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
