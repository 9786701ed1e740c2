#!/usr/bin/env bash
# Local start: builds everything, starts the stand-ins (job sites on 127.0.0.1:8100-8104, SMTP on
# 127.0.0.1:2525 printing each mail, download server on 127.0.0.1:8200), points the built program's
# site addresses and DownloadServer at them in JobsFinder.exe.config and starts JobsFinder on the
# current display. The stand-ins keep running after the program exits; their process ids are in
# /tmp/jobsfinder-stubs.pids and their output in /tmp/jobsfinder-*.log. Stop them with
#   kill $(cat /tmp/jobsfinder-stubs.pids)
set -e
cd "$(dirname "$0")/.."
dotnet build JobsFinder.sln -nologo -v q
cp stubs/UpdateServer/Setup/bin/Debug/net48/JobsFinderSetup.exe stubs/UpdateServer/

pids=/tmp/jobsfinder-stubs.pids
mono stubs/JobSites/bin/Debug/net48/JobSites.exe 8100 > /tmp/jobsfinder-jobsites.log 2>&1 &
echo $! > "$pids"
/usr/bin/python3 -u -m aiosmtpd -n -l 127.0.0.1:2525 > /tmp/jobsfinder-smtp.log 2>&1 &
echo $! >> "$pids"
python3 -u -m http.server --bind 127.0.0.1 8200 --directory stubs/UpdateServer > /tmp/jobsfinder-updates.log 2>&1 &
echo $! >> "$pids"

out=JobsFinder/bin/Debug/net48
python3 - "$out/JobsFinder.exe.config" <<'PY'
import re, sys
addresses = {"MyJobUrl": "http://127.0.0.1:8100", "eJobsUrl": "http://127.0.0.1:8101", "RomJobUrl": "http://127.0.0.1:8102",
             "WowJobUrl": "http://127.0.0.1:8103", "HipoUrl": "http://127.0.0.1:8104", "DownloadServer": "http://127.0.0.1:8200/"}
config = open(sys.argv[1]).read()
for name, value in addresses.items():
    config = re.sub(r'(<setting name="%s" serializeAs="String">\s*<value>)[^<]*' % name, r'\g<1>' + value, config)
open(sys.argv[1], "w").write(config)
PY
cd "$out"
LANG=ro_RO.UTF-8 mono JobsFinder.exe
