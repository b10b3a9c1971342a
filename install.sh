#!/bin/bash
# Installs what the build, the tests and the start need on Debian.
set -euo pipefail
apt-get update
apt-get install -y mono-devel libmono-system-windows-forms4.0-cil libmono-sqlite4.0-cil libmono-i18n4.0-all \
	libgdiplus xvfb xauth fonts-dejavu-core gcc xdotool imagemagick
