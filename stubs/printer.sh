#!/usr/bin/env bash
# Stand-in for the ticket printer: CUPS with the cups-pdf virtual printer as the default printer.
# Tickets land as PDF files under $HOME/PDF.
set -e
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.2; done
lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_noopt.ppd -E
lpadmin -d PDF
