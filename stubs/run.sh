#!/bin/sh
# Starts a program of this repo under Mono with the stand-ins of this folder (see README):
# seeds the state folder and, when no DISPLAY is set, opens Xvfb on :99.
"$(dirname "$0")/setup.sh" || exit 1
if [ -z "$DISPLAY" ]; then
	export DISPLAY=:99
	pgrep -x Xvfb >/dev/null || { Xvfb :99 -screen 0 1024x768x24 >/dev/null 2>&1 & sleep 1; }
fi
export MONO_IOMAP=all
exec mono "$@"
