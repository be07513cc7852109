#!/bin/sh
# Stands in for the Windows command interpreter running restore_configuration.bat (Mono cannot run a batch file).
# Runs in the program's folder: restore_configuration.bat network global user directory snmp 2factor
if [ $# -eq 0 ]; then
  echo "Usage: restore_configuration.bat [network] [global] [user] [directory] [snmp] [2factor]"
  exit 1
fi
rc=0
for arg in "$@"; do
  case $(printf '%s' "$arg" | tr '[:upper:]' '[:lower:]') in
    network) part=Network ;;
    global) part=Global ;;
    user) part=User ;;
    directory) part=Directory ;;
    snmp) part=snmp ;;
    2factor) part=2factor ;;
    *) echo "Unknown part: $arg" >&2; rc=1; continue ;;
  esac
  echo "Restoring $arg settings..."
  log=$(mktemp) || exit 1
  mono "$PWD/torrito.exe" -f "Restore_${part}_Settings.xml" -l "$log" || rc=1
  rm -f "$log"
done
exit $rc
