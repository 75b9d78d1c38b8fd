#!/usr/bin/env python3
"""Stand-in for the serial devices of the test station: the USB switch matrix (a serial port such
as COM3, configured with "U P.1= COM3") and the RS232 multimeter the Prüfmodul reads on COM254.

It opens a pseudo-terminal and links it under the port name in a folder (default: the working
folder), where the program under Mono opens "COM3" as a file of that name. The program must run
with the modem-line shim: LD_PRELOAD=/path/to/stubs/ptyshim/libptyshim.so.

- Every byte received is echoed back (the matrix's command mode waits for the echo of each
  character), unless started with --ohne-echo (the multimeter only sends).
- What is received is printed: a byte-mode frame FF g H L FF as the relay states it sets
  (g & 0x0F selects the ports 1, 2, 4, 8 of the module, each 16 relays: port 1 = relays 1-16,
  port 2 = 17-32, port 4 = 33-48, port 8 = 49-64; H L = the 16 relay bits of the port), other
  bytes as text.
- Every line typed on stdin is sent to the program, followed by CR LF (the multimeter's readings,
  e.g. "+1234 2", or a matrix answer).

Start:  python3 stubs/Schaltmatrix/schaltmatrix.py COM3 [--ordner DIR] [--ohne-echo]
        python3 stubs/Schaltmatrix/schaltmatrix.py COM254 --ohne-echo
Ends with Ctrl-C (or SIGTERM) and removes the link.
"""
import argparse
import os
import pty
import select
import signal
import sys
import tty

relais = [0, 0, 0, 0]    # the 16 relay bits of each port (1, 2, 4, 8)


def rahmen_ausgeben(g, h, l):
    if g & 0x10:
        ports = [k for k in range(4) if g & (1 << k)]
        for k in ports:
            relais[k] = h << 8 | l
        text = "Port " + "+".join(str(1 << k) for k in ports) + ": H=%02X L=%02X" % (h, l)
    else:
        text = "Befehl %02X %02X %02X" % (g, h, l)
    an = [k * 16 + b + 1 for k in range(4) for b in range(16) if relais[k] >> b & 1]
    print("Rahmen FF %02X %02X %02X FF  %s  -> Relais an: %s" % (g, h, l, text, " ".join(map(str, an)) or "keins"), flush=True)


def text_ausgeben(daten):
    if daten:
        print("Text   %r" % daten.decode("latin-1"), flush=True)


def textende(puffer):
    """Index after the first line end (CR, LF or CR LF) or before the next frame; -1 when none."""
    for i in range(len(puffer)):
        if puffer[i] == 0xFF and i > 0:
            return i
        if puffer[i] in b"\r\n":
            return i + 2 if puffer[i:i + 2] == b"\r\n" else i + 1
    return -1


def main():
    parameter = argparse.ArgumentParser(description="Serial device stand-in on a pty")
    parameter.add_argument("port", help="port name the program opens, e.g. COM3 or COM254")
    parameter.add_argument("--ordner", default=".", help="folder for the link (default: working folder)")
    parameter.add_argument("--ohne-echo", action="store_true", help="do not echo what is received")
    argumente = parameter.parse_args()

    master, slave = pty.openpty()
    tty.setraw(slave)    # the slave stays open, so the program can close and reopen the port
    link = os.path.join(argumente.ordner, argumente.port)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("%s -> %s%s" % (link, os.ttyname(slave), " (ohne Echo)" if argumente.ohne_echo else ""), flush=True)

    eingang = [master, sys.stdin.fileno()]
    puffer = b""    # received, not yet printed
    rest = b""      # typed, not yet a whole line
    try:
        while True:
            bereit, _, _ = select.select(eingang, [], [], 0.2)
            if not bereit:
                text_ausgeben(puffer)    # a pause ends a text without line end ("r", "s", ...)
                puffer = b""
                continue
            if sys.stdin.fileno() in bereit:
                getippt = os.read(sys.stdin.fileno(), 1024)
                if not getippt:
                    eingang.remove(sys.stdin.fileno())
                zeilen = (rest + getippt).split(b"\n")
                rest = zeilen.pop()
                for zeile in zeilen:
                    os.write(master, zeile.rstrip(b"\r") + b"\r\n")
            if master in bereit:
                daten = os.read(master, 1024)
                if not argumente.ohne_echo:
                    os.write(master, daten)
                puffer += daten
                while puffer:
                    if puffer[0] == 0xFF:
                        if len(puffer) < 5:
                            break
                        if puffer[4] == 0xFF:
                            rahmen_ausgeben(puffer[1], puffer[2], puffer[3])
                            puffer = puffer[5:]
                            continue
                    ende = textende(puffer)
                    if ende < 0:
                        break
                    text_ausgeben(puffer[:ende])
                    puffer = puffer[ende:]
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(link)


if __name__ == "__main__":
    main()
