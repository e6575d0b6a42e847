#!/usr/bin/env python3
"""Stand-in for the RS08 meter, not part of the program.

The RS08 is a device these machines lack. This script plays it on one end of a socat pty pair,
with the program on the other end. It reads a frame (the bytes up to a short gap) and answers:

- bootloader frames, checked with the XOR checksum seeded with 0xEF (ClassTaskInterface):
  0xA0 identity, 0xB0 system status, 0xA2 flash chunk, 0xA3 MD5 check, 0xA1 restart (no reply);
- Modbus RTU frames for its id, checked with CRC-16 (ClassTaskModbus): 03 read holding
  registers, 06 write single register, 16 write multiple registers, on a 140-register store whose
  first values come from a file (stubs/rs08-registers.txt).

Other frames get no answer. Fields are little-endian in the bootloader frames and big-endian in
Modbus, as on the real device.

Usage: rs08_device.py PORT [--type N] [--version N] [--chip-id N] [--id N] [--registers FILE]
"""
import argparse
import hashlib
import os
import select
import struct
import tty

REGISTER_COUNT = 140
FRAME_GAP = 0.02
ERASED = 0xFF
# Reset reasons, numbered from 1 in the order of the six reset counters of the 0xB0 reply.
RESET_SOFTWARE = 1
RESET_POR_PDR = 4


def xor_checksum(data):
    crc = 0xEF
    for byte in data:
        crc ^= byte
    return crc


def modbus_crc(data):
    crc = 0xFFFF
    for byte in data:
        crc ^= byte
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return crc


class Device:
    def __init__(self, dev_type, version, chip_id, modbus_id, registers):
        self.mode = 1
        self.dev_type = dev_type
        self.version = version
        self.chip_id = chip_id
        self.modbus_id = modbus_id
        self.registers = registers
        # software, window watchdog, independent watchdog, POR/PDR, low power, option byte
        self.reset_counters = [0, 0, 0, 1, 0, 0]
        self.reset_reason = RESET_POR_PDR
        # The last fault the device recorded: a HardFault (-13), its stack pointer and address.
        self.exception_number = -13
        self.stack_pointer = 0x20004FE0
        self.execution_addr = 0x08004A6C
        self.flash = {}

    # ---- bootloader -------------------------------------------------------------------------

    def is_bootloader(self, frame):
        if len(frame) < 2 or xor_checksum(frame[:-1]) != frame[-1]:
            return False
        command = frame[0]
        if command in (0xA0, 0xA1, 0xB0):
            return len(frame) == 2
        if command == 0xA2:
            return len(frame) >= 10 and len(frame) == 10 + struct.unpack_from('<I', frame, 5)[0]
        if command == 0xA3:
            return len(frame) == 26
        return False

    def bootloader(self, frame):
        command = frame[0]
        if command == 0xA0:
            reply = bytes([0xA0, 0, self.mode]) + struct.pack('<HHI', self.dev_type, self.version, self.chip_id)
        elif command == 0xB0:
            reply = (bytes([0xB0, 0, self.mode | (self.reset_reason << 4)]) + bytes(self.reset_counters)
                     + struct.pack('<bII', self.exception_number, self.stack_pointer, self.execution_addr))
        elif command == 0xA2:
            address, length = struct.unpack_from('<II', frame, 1)
            for i, byte in enumerate(frame[9:9 + length]):
                self.flash[address + i] = byte
            reply = bytes([0xA2, 0])
        elif command == 0xA3:
            address, length = struct.unpack_from('<II', frame, 1)
            stored = bytes(self.flash.get(address + i, ERASED) for i in range(length))
            reply = bytes([0xA3, 0 if hashlib.md5(stored).digest() == frame[9:25] else 1])
        else:
            self.reset_counters[0] = min(self.reset_counters[0] + 1, 255)
            self.reset_reason = RESET_SOFTWARE
            return None
        return reply + bytes([xor_checksum(reply)])

    # ---- Modbus RTU -------------------------------------------------------------------------

    def modbus(self, frame):
        if len(frame) < 4 or frame[0] != self.modbus_id:
            return None
        if modbus_crc(frame[:-2]) != struct.unpack_from('<H', frame, len(frame) - 2)[0]:
            return None
        function = frame[1]
        reply = None
        if function == 3 and len(frame) == 8:
            address, count = struct.unpack_from('>HH', frame, 2)
            if 1 <= count <= 125 and address + count <= REGISTER_COUNT:
                values = self.registers[address:address + count]
                reply = frame[:2] + bytes([2 * count]) + struct.pack('>%dH' % count, *values)
        elif function == 6 and len(frame) == 8:
            address, value = struct.unpack_from('>HH', frame, 2)
            if address < REGISTER_COUNT:
                self.registers[address] = value
                reply = frame[:6]
        elif function == 16 and len(frame) >= 9:
            address, count, byte_count = struct.unpack_from('>HHB', frame, 2)
            if (1 <= count <= 123 and byte_count == 2 * count and len(frame) == 9 + byte_count
                    and address + count <= REGISTER_COUNT):
                self.registers[address:address + count] = struct.unpack_from('>%dH' % count, frame, 7)
                reply = frame[:6]
        if reply is None:
            # Exception reply: illegal function, or an address or count out of range.
            reply = bytes([frame[0], function | 0x80, 2 if function in (3, 6, 16) else 1])
        return reply + struct.pack('<H', modbus_crc(reply))

    def answer(self, frame):
        if self.is_bootloader(frame):
            return self.bootloader(frame)
        return self.modbus(frame)


def load_registers(path):
    registers = [0] * REGISTER_COUNT
    with open(path) as lines:
        for line in lines:
            fields = line.split('#')[0].split()
            if fields:
                registers[int(fields[0], 0)] = int(fields[1], 0)
    return registers


def read_frame(fd):
    """Blocks for the first byte, then reads until the line is quiet for FRAME_GAP seconds."""
    select.select([fd], [], [])
    frame = os.read(fd, 1024)
    while select.select([fd], [], [], FRAME_GAP)[0]:
        frame += os.read(fd, 1024)
    return frame


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    parser = argparse.ArgumentParser(description='RS08 meter stand-in on a serial line')
    parser.add_argument('port', help="the device's end of the pty pair")
    parser.add_argument('--type', type=lambda v: int(v, 0), default=8, help='device type (8)')
    parser.add_argument('--version', type=lambda v: int(v, 0), default=0x0102, help='firmware version (0x0102)')
    parser.add_argument('--chip-id', type=lambda v: int(v, 0), default=0x2F4A1C53, help='chip id (0x2F4A1C53)')
    parser.add_argument('--id', type=lambda v: int(v, 0), default=1, help='Modbus id (1)')
    parser.add_argument('--registers', default=os.path.join(here, 'rs08-registers.txt'))
    args = parser.parse_args()

    device = Device(args.type, args.version, args.chip_id, args.id, load_registers(args.registers))
    fd = os.open(args.port, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    while True:
        reply = device.answer(read_frame(fd))
        if reply:
            os.write(fd, reply)


if __name__ == '__main__':
    main()
