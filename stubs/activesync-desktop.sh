#!/bin/bash
# Stands in for the ActiveSync desktop (the program on the office PC) in the file handshake
# of AppClass.WinSend and WinRec in \Export and \Import. One transfer per call:
#   activesync-desktop.sh send DIR      fetch \Export\Export.dat into DIR
#   activesync-desktop.sh receive FILE... hand the files to the handheld as \Import\Stammdaten.dat,
#                                       Stammdaten1.dat, ...
# The device root is $ROOT, default /. Each wait gives up after $WAIT seconds (default 120).

ROOT="${ROOT:-/}"
EXPORT="${ROOT%/}/Export"
IMPORT="${ROOT%/}/Import"
WAIT="${WAIT:-120}"

# wait_for TEST... : poll once a second until the test is true
wait_for() {
    local i=0
    until "$@"; do
        if [ "$i" -ge "$WAIT" ]; then
            echo "activesync-desktop: timeout after $WAIT s waiting for: $*" >&2
            exit 1
        fi
        sleep 1
        i=$((i + 1))
    done
}

case "$1" in
send)
    DIR="$2"
    [ -d "$DIR" ] || { echo "activesync-desktop: no folder: $DIR" >&2; exit 2; }
    wait_for test -f "$EXPORT/export.tmp"
    # take the request: a left-over request would answer the next call too early
    rm -f "$EXPORT/export.tmp"
    touch "$EXPORT/start.tmp"
    wait_for test -f "$EXPORT/Export.dat"
    cp "$EXPORT/Export.dat" "$DIR/" || exit 1
    touch "$EXPORT/end.tmp"
    echo "activesync-desktop: Export.dat received into $DIR"
    ;;
receive)
    shift
    for FILE in "$@"; do
        [ -f "$FILE" ] || { echo "activesync-desktop: no file: $FILE" >&2; exit 2; }
    done
    wait_for test -f "$IMPORT/import.tmp"
    # take the request: WinRec leaves import.tmp behind after a transfer
    rm -f "$IMPORT/import.tmp"
    touch "$IMPORT/start.tmp"
    # new writable files: WinRec only takes a .dat that is a plain file
    n=""
    for FILE in "$@"; do
        cat "$FILE" > "$IMPORT/Stammdaten$n.dat" || exit 1
        echo "activesync-desktop: $FILE sent as $IMPORT/Stammdaten$n.dat"
        n=$((n + 1))
    done
    touch "$IMPORT/end.tmp"
    ;;
*)
    echo "usage: $0 send DIR | receive FILE..." >&2
    exit 2
    ;;
esac
