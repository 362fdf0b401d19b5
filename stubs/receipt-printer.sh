#!/usr/bin/env bash
# Stand-in for the receipt printer, which is a device: a CUPS queue named PDF on Debian's
# cups-pdf that writes every printed job as its own PDF into /tmp/receipts.
# Needs the packages cups and printer-driver-cups-pdf; run as root.
set -e
mkdir -p /tmp/receipts
chmod 1777 /tmp/receipts
sed -i -e 's|^#\?Out .*|Out /tmp/receipts|' -e 's|^#\?Label .*|Label 2|' /etc/cups/cups-pdf.conf
if ! pgrep -x cupsd >/dev/null; then
    cupsd
fi
for i in $(seq 1 30); do
    lpstat -r 2>/dev/null | grep -q "is running" && break
    sleep 1
done
lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_noopt.ppd
