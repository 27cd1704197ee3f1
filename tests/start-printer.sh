#!/usr/bin/env bash
# Starts the printer that the print tests use: the cups scheduler, with a cups-pdf queue "PDF" as the default
# printer; each job becomes a PDF in the folder that `Out` in /etc/cups/cups-pdf.conf names (by default ~/PDF).
# Needs the Debian packages cups and printer-driver-cups-pdf, and root.
set -e
lpstat -r 2>/dev/null | grep -q "is running" || cupsd
for i in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.2; done
lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
