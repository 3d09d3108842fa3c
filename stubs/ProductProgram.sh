#!/bin/sh
# Stand-in for the product's separate programs that the main window starts from its startup folder:
# the restore program (Restore.exe) and the trial and licensed update programs (UpdateTrial.exe,
# UpdateLicensed.exe). The build copies this file there under those three names. It only reports
# that it was started: on standard output and as a line in product-programs.log beside it.
name=$(basename "$0")
echo "$name stand-in started $*"
echo "$(date '+%Y-%m-%d %H:%M:%S') $name stand-in started $*" >> "$(dirname "$0")/product-programs.log"
