#!/usr/bin/env python3
"""Stand-in for the GNSS receiver with tilt sensor, offering its serial port via a pseudo-terminal.

Run:  python3 stubs/receiver.py /dev/rfcomm0 [statefile]
      (statefile defaults to receiver.state beside this script; linking under /dev needs root)

The given path becomes a symlink to the pty slave; point the program at it. Every second the
receiver sends $GPGGA, $GPGSA, $GPGST and @GEINS; it answers @GNSS,GET/SET commands from a
KEY=VALUE store loaded from the state file, which is re-read whenever it changes on disk.
Every received line is printed on stdout. SET,DEVICE.POWEROFF makes it answer and exit.
Its line speed is BAUD (default 115200): while the port is set to another speed nothing gets
through as text, so it sends nothing and answers nothing.
"""
import errno, functools, math, operator, os, select, signal, sys, termios, time, tty

CRC8_TABLE = bytes([0, 145, 227, 114, 7, 150, 228, 117, 14, 159, 237, 124, 9, 152, 234, 123, 28, 141, 255, 110, 27, 138, 248, 105, 18, 131, 241, 96, 21, 132, 246, 103, 56, 169, 219, 74, 63, 174, 220, 77, 54, 167, 213, 68, 49, 160, 210, 67, 36, 181, 199, 86, 35, 178, 192, 81, 42, 187, 201, 88, 45, 188, 206, 95, 112, 225, 147, 2, 119, 230, 148, 5, 126, 239, 157, 12, 121, 232, 154, 11, 108, 253, 143, 30, 107, 250, 136, 25, 98, 243, 129, 16, 101, 244, 134, 23, 72, 217, 171, 58, 79, 222, 172, 61, 70, 215, 165, 52, 65, 208, 162, 51, 84, 197, 183, 38, 83, 194, 176, 33, 90, 203, 185, 40, 93, 204, 190, 47, 224, 113, 3, 146, 231, 118, 4, 149, 238, 127, 13, 156, 233, 120, 10, 155, 252, 109, 31, 142, 251, 106, 24, 137, 242, 99, 17, 128, 245, 100, 22, 135, 216, 73, 59, 170, 223, 78, 60, 173, 214, 71, 53, 164, 209, 64, 50, 163, 196, 85, 39, 182, 195, 82, 32, 177, 202, 91, 41, 184, 205, 92, 46, 191, 144, 1, 115, 226, 151, 6, 116, 229, 158, 15, 125, 236, 153, 8, 122, 235, 140, 29, 111, 254, 139, 26, 104, 249, 130, 19, 97, 240, 133, 20, 102, 247, 168, 57, 75, 218, 175, 62, 76, 221, 166, 55, 69, 212, 161, 48, 66, 211, 180, 37, 87, 198, 179, 34, 80, 193, 186, 43, 89, 200, 189, 44, 94, 207])


def crc8(text):
    """CRC8 as in src/GNSS/SentenceFactory.cs; for '@' sentences it covers '@' up to '*'."""
    crc = 0xFF
    for b in text.encode('latin-1'):
        crc = CRC8_TABLE[(crc ^ b) & 0xFF] ^ (crc >> 8)
    return crc


def nmea(body):  # '$' sentence: XOR of every character between '$' and '*'
    return '$%s*%02X\r\n' % (body, functools.reduce(operator.xor, body.encode('latin-1'), 0))


def at(body):  # '@' sentence: CRC8 from the '@' up to the '*'
    return '@%s*%02X\r\n' % (body, crc8('@' + body))


def dm(deg, width):
    """Signed degrees -> ddmm.mmmmm (width 2) or dddmm.mmmmm (width 3), sign dropped."""
    d = int(abs(deg))
    m = round((abs(deg) - d) * 60, 5)
    if m >= 60:
        d, m = d + 1, m - 60
    return '%0*d%08.5f' % (width, d, m)


class State:
    """KEY=VALUE store backed by the state file; SET values live until the file changes."""
    def __init__(self, path):
        self.path, self.mtime, self.values = path, None, {}
        self.reload()
    def reload(self):
        try:
            mtime = os.stat(self.path).st_mtime_ns
        except OSError:
            mtime = self.mtime      # missing for now: keep what we have
        if mtime == self.mtime:
            return
        values = {}
        with open(self.path, encoding='utf-8') as f:
            for line in f:
                line = line.strip()
                if line and not line.startswith('#') and '=' in line:
                    key, value = line.split('=', 1)
                    values[key.strip()] = value.strip()
        self.mtime, self.values = mtime, values
        print('# loaded %s (%d keys)' % (self.path, len(values)), file=sys.stderr, flush=True)

    def num(self, key, default=0.0):
        try:
            return float(self.values.get(key, default))
        except ValueError:
            return default


def sentences(st):
    now = time.time()
    t = time.gmtime(now)
    hms = '%02d%02d%02d.%02d' % (t.tm_hour, t.tm_min, t.tm_sec, int(now % 1 * 100))
    lat, lon = st.num('LATITUDE'), st.num('LONGITUDE')
    ns, ew = 'N' if lat >= 0 else 'S', 'E' if lon >= 0 else 'W'
    sats, pdop, hdop = int(st.num('SATELLITES')), st.num('PDOP', 1.5), 1.0
    vdop = math.sqrt(max(pdop * pdop - hdop * hdop, 0.0))
    lat_sd, lon_sd, alt_sd = st.num('LAT_SD'), st.num('LON_SD'), st.num('ALT_SD')
    prns = [str(p) for p in (2, 5, 7, 9, 13, 15, 18, 20, 23, 26, 29, 30)[:max(0, min(sats, 12))]]
    prns += [''] * (12 - len(prns))
    ilat, ilon = st.num('INS.LATITUDE'), st.num('INS.LONGITUDE')
    return [
        nmea('GPGGA,%s,%s,%s,%s,%s,%d,%02d,%.1f,%.3f,M,0.0,M,,' % (
            hms, dm(lat, 2), ns, dm(lon, 3), ew, int(st.num('FIX')), sats, hdop, st.num('ALTITUDE'))),
        nmea('GPGSA,A,3,%s,%.1f,%.1f,%.1f' % (','.join(prns), pdop, hdop, vdop)),
        nmea('GPGST,%s,%.3f,%.3f,%.3f,0.0,%.3f,%.3f,%.3f' % (
            hms, math.hypot(lat_sd, lon_sd), max(lat_sd, lon_sd), min(lat_sd, lon_sd), lat_sd, lon_sd, alt_sd)),
        at('GEINS,%s,%s,%s,%s,%s,%.3f,%.3f,%.3f,%.3f,%.3f,%.1f,%d' % (
            hms, dm(ilat, 2), 'N' if ilat >= 0 else 'S', dm(ilon, 3), 'E' if ilon >= 0 else 'W',
            st.num('INS.ALTITUDE'), st.num('INS.LAT_SD'), st.num('INS.LON_SD'), st.num('INS.ALT_SD'),
            st.num('SENSOR.POLE_LEN'), st.num('POLE_ANGLE'), int(st.num('IMU_STATUS')))),
    ]


def answer(st, line):
    """Returns (reply or None, power_off) for one received line; prints the line."""
    body, star, chk = line.rpartition('*')
    try:
        ok = bool(star) and body.startswith('@') and int(chk, 16) == crc8(body)
    except ValueError:
        ok = False
    print(line if ok else line + '    <-- BAD CHECKSUM', flush=True)
    parts = body.split(',', 3)
    if not ok or len(parts) < 3 or parts[0] != '@GNSS':
        return None, False
    key = parts[2]
    if parts[1] == 'GET':
        if key in st.values:
            return at('GNSS,GET,%s,OK,%s' % (key, st.values[key])), False
        return at('GNSS,GET,%s,ERROR' % key), False
    if parts[1] == 'SET':
        st.values[key] = parts[3] if len(parts) > 3 else ''
        return at('GNSS,SET,%s,OK' % key), key == 'DEVICE.POWEROFF'
    return None, False


def main():
    if len(sys.argv) not in (2, 3):
        sys.exit(__doc__)
    link = sys.argv[1]
    path = sys.argv[2] if len(sys.argv) == 3 else os.path.join(os.path.dirname(os.path.abspath(__file__)), 'receiver.state')
    if not os.path.isfile(path):
        sys.exit('state file not found: ' + path)
    st = State(path)
    master, slave = os.openpty()
    tty.setraw(slave)                  # raw, no echo; our own slave fd stays open
    os.set_blocking(master, False)
    name = os.ttyname(slave)
    for sig in (signal.SIGTERM, signal.SIGINT):
        signal.signal(sig, lambda *_: sys.exit(0))

    speeds = {getattr(termios, 'B%d' % r): r for r in (110, 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400)}

    def same_speed():
        return speeds.get(termios.tcgetattr(slave)[5]) == int(st.num('BAUD', 115200))

    def send(text):
        if not same_speed():
            return
        data = text.encode('latin-1')
        try:
            written = os.write(master, data)
        except OSError as e:
            if e.errno not in (errno.EAGAIN, errno.EWOULDBLOCK):
                raise
            written = 0
        if written < len(data):    # nobody is reading: drop what waits, so no cut line is left
            termios.tcflush(slave, termios.TCIFLUSH)

    buf, next_tick = b'', time.monotonic()
    try:
        if os.path.islink(link):
            os.unlink(link)         # an old link; a real file there makes symlink() fail
        os.symlink(name, link)
        print('# %s -> %s' % (link, name), file=sys.stderr, flush=True)
        while True:
            now = time.monotonic()
            if now >= next_tick:
                st.reload()
                for s in sentences(st):
                    send(s)
                next_tick = max(next_tick + 1.0, now + 0.5)
            if not select.select([master], [], [], max(0.0, next_tick - time.monotonic()))[0]:
                continue
            try:
                buf += os.read(master, 4096)
            except BlockingIOError:
                continue
            while b'\n' in buf:
                raw, buf = buf.split(b'\n', 1)
                line = raw.decode('latin-1').strip('\r')
                if line and not same_speed():
                    print(line + '    <-- WRONG SPEED', flush=True)
                    continue
                reply, power_off = answer(st, line) if line else (None, False)
                if reply:
                    send(reply)
                if power_off:
                    time.sleep(5)          # like a receiver powering down, the link drops a few seconds later
                    return
    finally:
        os.close(master)
        os.close(slave)
        if os.path.islink(link) and os.readlink(link) == name:
            os.unlink(link)


if __name__ == '__main__':
    main()
