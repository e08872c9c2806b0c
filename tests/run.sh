#!/bin/bash
# Builds SetLicense and runs it with Mono as the setup does, under Xvfb where there is no display.
[ "$DISPLAY" ] || exec xvfb-run -a bash "$0"
cd "$(dirname "$0")/.." && dotnet build -v q src/webdav_server/SetLicense || exit 1
out=src/webdav_server/SetLicense/bin/Debug/net48 p=0 f=0
t() { if eval "$2"; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1"; fi; }
# Runs `license` from folder $1 until a window named $2 is up (about 30 s at most), then ends it: true if it was still running.
up() {
    mono $1/SetLicense.exe license & local pid=$! r=1
    for i in $(seq 30); do xwininfo -root -tree | grep -q "\"$2\"" && { kill -0 $pid && r=0; break; }; sleep 1; done
    kill $pid; wait $pid 2>/dev/null; return $r
}
t "no argument exits 1" 'mono $out/SetLicense.exe; [ $? = 1 ]'
t "license opens the wizard" 'up $out "WebDAV Server Registration"'
rm -rf $out.nodll && cp -r $out $out.nodll && rm $out.nodll/ITHit.WebDAV.Server.Wizard.dll
t "without the wizard the error is shown" 'up $out.nodll OK'
echo "$p passed, $f failed"; [ $f = 0 ]
