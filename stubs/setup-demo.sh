#!/bin/sh
# Stand-in for the accounting system's installer: registers the demo's common files folder as the installer
# does, under HKLM\Software\Microsoft\Windows\CurrentVersion\App Paths\SpcsAdm.exe, value CommonFiles (and, when a
# program folder is given, value Path). Mono keeps HKLM in files: /etc/mono/registry/LocalMachine (or
# $MONO_REGISTRY_PATH/LocalMachine), one folder per key with a lower-case name, the key's values in values.xml.
# Usage: stubs/setup-demo.sh [program folder]      (writing under /etc needs root)
set -e
here=$(cd "$(dirname "$0")" && pwd)
common="$here/demo/Common"
key="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/windows/currentversion/app paths/spcsadm.exe"
xml() { printf '%s' "$1" | sed -e 's/&/\&amp;/g' -e 's/</\&lt;/g' -e 's/>/\&gt;/g' -e 's/"/\&quot;/g'; }
mkdir -p "$key"
{
    echo '<values>'
    printf '<value name="CommonFiles"\ntype="string">%s</value>\n' "$(xml "$common")"
    if [ -n "$1" ]; then printf '<value name="Path"\ntype="string">%s</value>\n' "$(xml "$(cd "$1" && pwd)")"; fi
    echo '</values>'
} > "$key/values.xml"
echo "CommonFiles = $common"
