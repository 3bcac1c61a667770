#!/usr/bin/env python3
"""Stand-in for the two load-port devices (not rebuilt): per port, the controller (binary link)
and the SPC (ASCII link), each on a pseudo-terminal.  It answers what the program sends, by the
protocol the program's LPControler and SPC classes speak, and sends the events an operator would
cause.

  device.py DIR [--foup lp1,lp2] [--upload lp1=FILE] [--battery lp1=MV]

makes DIR/lp1_spc, DIR/lp1_control, DIR/lp2_spc and DIR/lp2_control (links to the terminals),
prints "ready", then prints a line for each command it receives ("lp1 cont E2 00 03",
"lp1 spc ho 0") and takes commands on standard input, one a line:

  LP foup on|off       carrier placed / removed (sensor event)
  LP load | unload     E84 load / unload hand-off cycle (cycle events)
  LP estop | release   ESTOP switch pressed / released
  LP spcerror [CODE]   the SPC reports an error (default A1)
  LP button            the AUTO/MAN button, held for a quarter second
  LP upload FILE       the tool in the carrier holds recording FILE (paged when asked)
  LP battery MV        tool battery in mV (8000 or less starts charging)
  LP e84 IN CTRL       E84 input and control bits that rde84 reports
  emo | power          all links fall silent / answer again
  quit
"""
import os, select, sys, time, tty

PAGE = 64
MAC = {"lp1": bytes([0, 0, 0x56, 0x78]), "lp2": bytes([0, 0, 0x12, 0x34])}


def out(line):
    sys.stdout.write(line + "\n")
    sys.stdout.flush()


def frame(code, payload=b""):
    body = bytes([code]) + bytes(payload)
    return bytes([0xFF, len(body) + 1]) + body + bytes([sum(body) & 0xFF])


def spc_line(text):
    return (text + " %X\r\n" % (sum(text.encode() + b" ") & 0xFF)).encode()


class Link:
    def __init__(self, d, name):
        self.master, self.slave = os.openpty()
        tty.setraw(self.slave)
        path = os.path.join(d, name)
        if os.path.lexists(path):
            os.remove(path)
        os.symlink(os.ttyname(self.slave), path)
        self.buf = b""

    def send(self, data):
        os.write(self.master, data)


class Port:
    def __init__(self, d, name):
        self.name = name
        self.cont = Link(d, name + "_control")
        self.spc = Link(d, name + "_spc")
        self.foup = False
        self.estop = False
        self.button = 0                                     # the AUTO/MAN button is held until then
        self.battery = 8200
        self.recording = None
        self.e84_in = self.e84_out = self.e84_ctrl = 0

    def sensors(self):
        return (0x07 if self.foup else 0) | (0 if self.estop else 0x08)

    def event(self, code, parm):
        self.spc.send(spc_line("event %02X %02X" % (code, parm)))

    # controller: frames [type N payload... cs]; single bytes 08/09 acknowledge our replies
    def on_cont(self, data):
        self.cont.buf += data
        while self.cont.buf:
            b = self.cont.buf
            if b[0] not in (0xFD, 0xFE):
                self.cont.buf = b[1:]
                continue
            if len(b) < 2 or len(b) < b[1] + 2:
                return
            f, self.cont.buf = b[:b[1] + 2], b[b[1] + 2:]
            if sum(f[2:-1]) & 0xFF != f[-1]:
                self.cont.send(b"\x09")
                continue
            out("%s cont %s" % (self.name, " ".join("%02X" % x for x in f[7:-1])))
            reply = self.reply(f[7], f[8:-1])
            self.cont.send(b"\x08" + reply)

    def reply(self, cmd, parm):
        if cmd == 0x90:                                     # tools in range
            if not self.foup:
                return frame(0x92, [0])
            return frame(0x92, [1] + list(MAC[self.name]) + [49])
        if cmd == 0xC0:                                     # connect: tool firmware "3.5"
            return frame(0xD1, b"3.5")
        if cmd == 0xAE:                                     # lock
            return frame(0x9F)
        if cmd == 0xA6:                                     # status, big-endian fields
            be = lambda v: [(v >> 8) & 0xFF, v & 0xFF]
            p = be(12) + be(self.battery) + be(251) + be(3)
            for _ in range(3):
                p += be(2500) + be(500)
            p += [7, 9, 0, 1 if self.battery <= 8000 else 0, 1 if self.recording else 0, 0]
            return frame(0xA7, p)
        if cmd == 0xE1:                                     # sense
            return frame(0xE1, [0x20 if time.time() < self.button else 0, 0, 84])
        if cmd == 0xE8:                                     # channel energy
            return frame(0xE9, [40 + i for i in range(16)])
        if cmd == 0xEF:                                     # radio level test
            return frame(0xEF, [60 + i for i in range(12)])
        if cmd in (0xC4, 0xD5, 0xD2):                       # page request: C4 = first page
            n = 0 if cmd == 0xC4 else int.from_bytes(bytes(parm[:4]), "big")
            data = self.recording[n * PAGE:(n + 1) * PAGE] if self.recording else b""
            if not data:
                return frame(0xC6)                          # end of file
            return frame(0xC5, [len(data) + 4] + list(n.to_bytes(4, "little")) + list(data))
        if cmd == 0xC8:                                     # delete file
            self.recording = None
        return frame(cmd)

    # SPC: "name parms cs\r\n" lines
    def on_spc(self, data):
        self.spc.buf += data
        while b"\n" in self.spc.buf:
            line, self.spc.buf = self.spc.buf.split(b"\n", 1)
            words = line.decode(errors="replace").split()
            if not words:
                continue
            out("%s spc %s" % (self.name, " ".join(words[:-1])))
            name = words[0]
            if name == "ver":
                text = "ver 81 01 02 03"
            elif name == "rdsens":
                text = "rdsens 81 00 %02X" % self.sensors()
            elif name == "rde84":
                text = "rde84 81 %02X %02X %02X" % (self.e84_in, self.e84_out, self.e84_ctrl)
            else:
                if name == "wre84" and len(words) > 2:
                    self.e84_out = int(words[1], 16)
                text = name + " 81 00 00"
            self.spc.send(spc_line(text))


def main():
    args = sys.argv[1:]
    d = args.pop(0)
    os.makedirs(d, exist_ok=True)
    ports = {n: Port(d, n) for n in ("lp1", "lp2")}
    while args:
        opt, val = args.pop(0), args.pop(0)
        if opt == "--foup":
            for n in val.split(","):
                ports[n].foup = True
        elif opt == "--upload":
            n, f = val.split("=", 1)
            ports[n].recording = open(f, "rb").read()
        elif opt == "--battery":
            n, v = val.split("=", 1)
            ports[n].battery = int(v)
    links = {}
    for p in ports.values():
        links[p.cont.master] = p.on_cont
        links[p.spc.master] = p.on_spc
    silent = False
    timed = []                                              # (time, port, code, parm) events to send
    pending = b""
    out("ready")
    while True:
        r, _, _ = select.select(list(links) + [0], [], [], 0.02)
        for fd in r:
            if fd == 0:
                data = os.read(0, 4096)
                if not data:
                    return
                pending += data
                continue
            try:
                data = os.read(fd, 4096)
            except OSError:
                continue
            if not silent:
                links[fd](data)
        while b"\n" in pending:
            line, pending = pending.split(b"\n", 1)
            cmd = line.decode().split()
            if not cmd:
                continue
            if cmd[0] == "quit":
                return
            if cmd[0] in ("emo", "power"):
                silent = cmd[0] == "emo"
                continue
            p, what, rest = ports[cmd[0]], cmd[1], cmd[2:]
            now = time.time()
            if what == "foup":
                p.foup = rest[0] == "on"
                timed.append((now, p, 0x88, p.sensors()))
            elif what == "load":
                p.foup = True
                timed += [(now, p, 0x80, 0x05), (now + 1, p, 0x88, p.sensors()),
                          (now + 2, p, 0x80, 0x14), (now + 3, p, 0x80, 0x17)]
            elif what == "unload":
                p.foup = False
                timed += [(now, p, 0x80, 0x05), (now + 1, p, 0x88, p.sensors()), (now + 2, p, 0x80, 0x27)]
            elif what in ("estop", "release"):
                p.estop = what == "estop"
                timed.append((now, p, 0x88, p.sensors()))
            elif what == "spcerror":
                timed.append((now, p, int(rest[0], 16) if rest else 0xA1, 0))
            elif what == "button":
                p.button = now + 0.25
            elif what == "upload":
                p.recording = open(rest[0], "rb").read()
            elif what == "battery":
                p.battery = int(rest[0])
            elif what == "e84":
                p.e84_in, p.e84_ctrl = int(rest[0], 16), int(rest[1], 16)
        now = time.time()
        for t in [t for t in timed if t[0] <= now]:
            timed.remove(t)
            if not silent:
                t[1].event(t[2], t[3])


if __name__ == "__main__":
    main()
