#!/bin/sh
# Starts the dialog with the payment terminal stand-in: socat links two pseudo-terminals (the serial
# cable), the stand-in listens on one, and the other is printed: enter it under Einstellungen, Port.
cd "$(dirname "$0")/.."
dir=/tmp/zvt
mkdir -p $dir && rm -f $dir/terminal $dir/kasse
export LD_PRELOAD="$PWD/stubs/bin/Debug/libzvtstub.so"
socat pty,raw,echo=0,link=$dir/terminal pty,raw,echo=0,link=$dir/kasse & socat=$!
while [ ! -e $dir/kasse ]; do sleep 0.1; done
mono stubs/bin/Debug/ZvtTerminal.exe $dir/terminal & terminal=$!
echo "Port: $dir/kasse"
mono src/bin/Debug/ZVTMachine.exe
kill $terminal $socat
