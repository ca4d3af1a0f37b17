#!/usr/bin/env bash
# Setup: the Windows settings that Mono's registry lacks and the programs read.
# The Common Documents folder (HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders),
# under which VV and IC keep their database, settings and logs. Mono keeps HKLM under /etc/mono/registry
# (or $MONO_REGISTRY_PATH), so this needs root unless that variable points elsewhere.
set -euo pipefail
docs="${1:-/srv/CommonDocuments}"
# VV's own folder there, which its installer makes: the start reads and writes its settings files in it
# (the ONVIF settings, on the splash screen's thread) before IC's client would make it.
mkdir -p "$docs/sureSIGHTVV"
csharp -e "Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders\").SetValue(\"Common Documents\", \"$docs\");" >/dev/null
echo "Common Documents: $docs"
