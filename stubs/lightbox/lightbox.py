#!/usr/bin/env python3
"""Stand-in for the light/trigger box on program 2's serial port (FrmViewer.serialPort1): the
light panel relay, the filter wheel, the trigger output, the camera power relay and the strobe
width counter. It serves a pty and links it at the path given (default /tmp/selsaVel-lightbox,
the PORT of the shipped INI); run mono with the ptyshim LD_PRELOAD so SerialPort opens the pty.

Commands (with or without a trailing newline): R1001/R1000 and R:1:ON/OFF panel on/off,
S:01:N/G/R/B filter, TW001 and T:01:POS trigger pulse, R:2:ON/OFF camera power relay (FrmViewer's
Camera Power On sends R:2:OFF: the relay cuts the power when on), T:01:STR
arm the strobe counter, T:01:WID read it back as "WIDTH(us):<microseconds>\r\n" (the form COC.cs
parses). Every other accepted command is answered "OK\r\n".

The box's state is kept in <link>.state ("panel=on" etc., one per line) for the simulated camera
and frame grabber to read; the strobe counter reads the width of the last strobe pulse (in us)
from <link>.strobe, which the simulated camera's strobe output writes; with no pulse it reads 0.
"""
import os, re, sys, tty, select, signal

link = sys.argv[1] if len(sys.argv) > 1 else "/tmp/selsaVel-lightbox"
state = {"panel": "off", "filter": "N", "relay2": "off", "triggers": "0"}
armed = False
CMD = re.compile(rb"R100[01]|TW001|R:[12]:(?:ON|OFF)|S:01:[NGRB]|T:01:(?:POS|STR|WID)")


def save():
    tmp = link + ".state.tmp"
    with open(tmp, "w") as f:
        for k, v in state.items():
            f.write("%s=%s\n" % (k, v))
    os.replace(tmp, link + ".state")


def strobe_width():
    try:
        with open(link + ".strobe") as f:
            return int(float(f.read().split()[0]))
    except (OSError, ValueError, IndexError):
        return 0


def handle(cmd):
    global armed
    if cmd in ("R1001", "R:1:ON"):
        state["panel"] = "on"
    elif cmd in ("R1000", "R:1:OFF"):
        state["panel"] = "off"
    elif cmd.startswith("S:01:"):
        state["filter"] = cmd[-1]
    elif cmd in ("TW001", "T:01:POS"):
        state["triggers"] = str(int(state["triggers"]) + 1)
    elif cmd.startswith("R:2:"):
        state["relay2"] = cmd[4:].lower()
    elif cmd == "T:01:STR":
        armed = True
        try:
            os.remove(link + ".strobe")
        except OSError:
            pass
    elif cmd == "T:01:WID":
        width = strobe_width() if armed else 0
        armed = False
        return ("WIDTH(us):%d\r\n" % width).encode()
    save()
    return b"OK\r\n"


def main():
    master, slave = os.openpty()
    tty.setraw(slave)
    name = os.ttyname(slave)
    try:
        os.remove(link)
    except OSError:
        pass
    os.symlink(name, link)
    save()
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    buf = b""
    try:
        while True:
            select.select([master], [], [])
            try:
                data = os.read(master, 1024)
            except OSError:
                continue
            buf += data
            while True:
                m = CMD.search(buf)
                if not m:
                    break
                # "R:1:O" may still become ON or OFF: wait for the rest
                buf = buf[m.end():]
                os.write(master, handle(m.group().decode()))
            buf = buf[-16:]
    finally:
        for p in (link, link + ".state", link + ".strobe"):
            try:
                os.remove(p)
            except OSError:
                pass


if __name__ == "__main__":
    main()
