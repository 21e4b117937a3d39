#!/bin/sh
# Starts the program against the demo company, with the stand-ins: registers the demo's common files
# (setup-demo.sh), builds, leaves beside the program the setup document that the program's installer
# would (setup.xml) and runs BildDokument.exe /setup, starts the licence server stand-in and the update server
# stand-in (stubs/update-server: version 1.1.0.0 with the stand-in program as its installer, and the stand-in
# as the remote-assistance client, on 127.0.0.1:8733; the program's settings point at it), then the program.
# Arguments are handed to the program. Needs an X display (e.g. xvfb-run -a stubs/start-demo.sh).
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
sh "$root/stubs/setup-demo.sh" >/dev/null
# A build rewrites the config beside the program only when its source is newer than the config it last made.
touch "$root/stubs/update-server/BildDokument.exe.config"
dotnet build "$root/001_BildDokument/BildDokument.csproj" -v q -nologo -p:AppConfig="$root/stubs/update-server/BildDokument.exe.config" >/dev/null
dotnet build "$root/stubs/update-server/StandIn.csproj" -v q -nologo >/dev/null
bin="$root/001_BildDokument/bin/Debug/net48"
printf '<setup><VISMA_COMPANY_PATH>%s</VISMA_COMPANY_PATH><VISMA_COMMONFILES_PATH>%s</VISMA_COMMONFILES_PATH></setup>\n' \
    "$root/stubs/demo/Company" "$root/stubs/demo/Common" > "$bin/setup.xml"
export MONO_IOMAP=all ALSA_CONFIG_PATH="$root/stubs/asound.conf"
cd "$bin"
mono BildDokument.exe /setup
www=$(mktemp -d) && mkdir "$www/BildDokument"
printf '1.1.0.0\nBildDokumentSetup.exe\n' > "$www/BildDokument/version.txt"
cp "$root/stubs/update-server/bin/Debug/net48/StandIn.exe" "$www/BildDokument/BildDokumentSetup.exe"
cp "$root/stubs/update-server/bin/Debug/net48/StandIn.exe" "$www/RemoteAssistanceClient.exe"
python3 "$root/stubs/licence-server.py" & server=$!
python3 -m http.server 8733 --bind 127.0.0.1 --directory "$www" >/dev/null 2>&1 & updates=$!
trap 'kill $server $updates; rm -rf "$www"' EXIT
mono BildDokument.exe "$@"
