#!/bin/sh
# Stand-in setup (see README): seeds the state folder PRINTER_STUB_DIR (default
# /tmp/printer-stub) with the printer table and port list of this folder, keeping a table that
# is there already, and adds a CUPS queue for each printer whose name CUPS takes (no spaces).
# Run as root, it starts cupsd when none runs.
dir=${PRINTER_STUB_DIR:-/tmp/printer-stub}
here=$(dirname "$0")
mkdir -p "$dir"
[ -f "$dir/printers.tsv" ] || cp "$here/printers.tsv" "$dir/"
[ -f "$dir/ports.txt" ] || cp "$here/ports.txt" "$dir/"
if [ "$(id -u)" = 0 ] && ! pgrep -x cupsd >/dev/null; then
	cupsd && sleep 1
fi
cut -f1 "$dir/printers.tsv" | grep -v ' ' | while read -r name; do
	lpstat -p "$name" >/dev/null 2>&1 || lpadmin -p "$name" -E -v file:///dev/null || exit 1
done
