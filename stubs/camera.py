"""Stand-in for the VISCA pan-tilt-zoom camera head on the serial line (a device, not rebuilt).

Run behind a pseudo terminal made by socat, which hands it the line as stdin/stdout:
    socat PTY,link=/tmp/tcptz-line,raw,echo=0 EXEC:"python3 -u stubs/camera.py"
It splits what it reads into frames at FF, logs each frame in hex on its own line to stderr
(never back on the line), and answers as a camera head at address x does (y = 8 + x):
ACK y0 41 FF and completion y0 51 FF for each command 8x 01 .. FF, the pan/tilt position for
the inquiry 8x 09 06 12 FF, a syntax error y0 60 02 FF for anything else.
"""
import sys
import threading
import time

LIMIT = 2267  # pan and tilt stop here, either way (F725..08DB)
TICK = 0.1    # the position moves each 100 ms while a drive lasts
MOVE = 0.5    # a preset recall, home or reset completes after this long
STEP = {1: -1, 2: 1}  # drive byte 01 lowers the position, 02 raises it, 03 holds it

lock = threading.Lock()
state = {"pan": 0, "tilt": 0, "vv": 0, "ww": 0, "pp": 3, "tt": 3}
presets = {}


def send(data):
    with lock:
        sys.stdout.buffer.write(bytes(data))
        sys.stdout.buffer.flush()


def nibbles(value):
    value &= 0xFFFF
    return [(value >> s) & 0x0F for s in (12, 8, 4, 0)]


def clamp(pos):
    return max(-LIMIT, min(LIMIT, pos))


def drive():
    """Moves the head while a drive lasts: PP 01 left (pan down), 02 right; TT 01 up, 02 down."""
    while True:
        time.sleep(TICK)
        with lock:
            state["pan"] = clamp(state["pan"] + STEP.get(state["pp"], 0) * 20 * state["vv"])
            state["tilt"] = clamp(state["tilt"] - STEP.get(state["tt"], 0) * 20 * state["ww"])


def complete_later(y, pan, tilt):
    def done():
        time.sleep(MOVE)
        with lock:
            state["pan"], state["tilt"] = pan, tilt
        send([y, 0x51, 0xFF])
    threading.Thread(target=done, daemon=True).start()


def answer(frame):
    y = 0x80 + ((frame[0] & 0x07) << 4)
    if frame[1:4] == [0x09, 0x06, 0x12] and len(frame) == 5:
        with lock:
            reply = [y, 0x50] + nibbles(state["pan"]) + nibbles(state["tilt"]) + [0xFF]
        send(reply)
        return
    if len(frame) < 3 or frame[0] & 0xF0 != 0x80 or frame[1] != 0x01:
        send([y, 0x60, 0x02, 0xFF])
        return
    send([y, 0x41, 0xFF])
    body = frame[2:-1]
    if body[:2] == [0x06, 0x01] and len(body) == 6:
        with lock:
            state["vv"], state["ww"], state["pp"], state["tt"] = body[2:]
    elif body[:2] == [0x04, 0x3F] and len(body) == 4 and body[2] == 0x01:
        with lock:
            presets[body[3]] = (state["pan"], state["tilt"])
    elif body[:2] == [0x04, 0x3F] and len(body) == 4 and body[2] == 0x02:
        with lock:
            target = presets.get(body[3], (state["pan"], state["tilt"]))
        complete_later(y, *target)
        return
    elif body in ([0x06, 0x04], [0x06, 0x05]):
        complete_later(y, 0, 0)
        return
    send([y, 0x51, 0xFF])


def main():
    threading.Thread(target=drive, daemon=True).start()
    frame = []
    while True:
        data = sys.stdin.buffer.read1(64)
        if not data:
            return
        for b in data:
            frame.append(b)
            if b == 0xFF:
                sys.stderr.write(" ".join("%02X" % v for v in frame) + "\n")
                sys.stderr.flush()
                answer(frame)
                frame = []


if __name__ == "__main__":
    main()
