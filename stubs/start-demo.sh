#!/bin/sh
# Starts the program against the demo company, with the stand-ins: registers the demo's common files
# (setup-demo.sh), builds, leaves beside the program the setup document that the program's installer
# would (setup.xml) and runs BildDokument.exe /setup, starts the licence server stand-in, then the program.
# Arguments are handed to the program. Needs an X display (e.g. xvfb-run -a stubs/start-demo.sh).
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
sh "$root/stubs/setup-demo.sh" >/dev/null
dotnet build "$root/001_BildDokument/BildDokument.csproj" -v q -nologo >/dev/null
bin="$root/001_BildDokument/bin/Debug/net48"
printf '<setup><VISMA_COMPANY_PATH>%s</VISMA_COMPANY_PATH><VISMA_COMMONFILES_PATH>%s</VISMA_COMMONFILES_PATH></setup>\n' \
    "$root/stubs/demo/Company" "$root/stubs/demo/Common" > "$bin/setup.xml"
export MONO_IOMAP=all
cd "$bin"
mono BildDokument.exe /setup
python3 "$root/stubs/licence-server.py" & server=$!
trap 'kill $server' EXIT
mono BildDokument.exe "$@"
