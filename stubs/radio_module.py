#!/usr/bin/env python3
"""Stand-in for the four-channel radio module, a device that is not rebuilt here.

Opens a pseudo-terminal and links the path it is given (default /tmp/ttyFM0) to it, so that the
program can open that path as its serial port. It keeps its own copy of the port's end open, so it
outlives each close of the port. It prints each frame it receives as hex with whether its sum
byte is right, answers the state query 55 FE 54 with the eight state bytes that queryState's
comment lists, and echoes back every other frame whose sum is right. Frames with a wrong sum get
no answer and are counted. Each read is taken as one frame: the program writes a frame at once
and then waits.
"""
import os
import signal
import sys
import tty

TEMPERATURE = 0x19  # 25 度
SIGNAL = 4  # 信号强弱 0~4 档


def sum_byte(data):
    """Sum of the bytes, less 255 when over 255, low byte kept."""
    total = sum(data)
    if total > 255:
        total -= 255
    return total & 0xFF


def main():
    path = sys.argv[1] if len(sys.argv) > 1 else "/tmp/ttyFM0"
    master, port = os.openpty()
    tty.setraw(port)
    if os.path.lexists(path):
        os.remove(path)
    os.symlink(os.ttyname(port), path)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("radio module on", path, "->", os.ttyname(port), flush=True)
    wrong = 0
    try:
        while True:
            frame = os.read(master, 256)
            ok = len(frame) > 1 and frame[0] == 0x55 and sum_byte(frame[:-1]) == frame[-1]
            print(frame.hex(" ").upper(), "sum ok" if ok else "sum wrong", flush=True)
            if not ok:
                wrong = (wrong + 1) & 0xFF
            elif frame == b"\x55\xFE\x54":
                os.write(master, bytes([0xE0, 0xE0, 0x00, 0x00, TEMPERATURE, 0x01, wrong, SIGNAL]))
            else:
                os.write(master, frame)
    finally:
        os.remove(path)


if __name__ == "__main__":
    main()
