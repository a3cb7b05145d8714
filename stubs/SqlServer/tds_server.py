#!/usr/bin/env python3
"""Stand-in for the shop's local SQL Server, for machines that cannot run SQL Server.

A small TDS server on 127.0.0.1 that Mono's SqlClient logs in to with SQL Server authentication
(any user and password). At start it reads the local database's T-SQL file: it creates its tables
in SQLite (in the file named below, so that data stays between starts) and keeps each CREATE
PROCEDURE's parameters and body. An RPC call runs the body's statements in SQLite with the named
parameters bound and answers the rows, every column as NVARCHAR, or the affected count; an unknown
procedure answers error 2812. A SQL batch runs in SQLite as it is. No procedure's logic lives here.

usage: tds_server.py PORT SQLITE_FILE [SQL_FILE]
"""
import os
import re
import socketserver
import sqlite3
import struct
import sys
import threading

HERE = os.path.dirname(os.path.abspath(__file__))
SQL_FILE = os.path.join(HERE, '..', '..', 'src', 'Database', 'LocalDatabase.sql')
COLLATION = b'\x09\x04\xd0\x00\x34'
PACKET = 4096

PROCEDURE = re.compile(r'^\s*CREATE\s+PROCEDURE\s+(\w+)(.*?)\bAS\s+BEGIN\b(.*)\bEND\s*;?\s*$',
                       re.S | re.I)

procedures = {}
db = None
db_lock = threading.Lock()


def strip_comments(sql):
    return re.sub(r'--[^\n]*', '', sql)


def statements(sql):
    """Splits SQL on semicolons that stand outside quotes."""
    parts, current, quoted = [], [], False
    for ch in sql:
        if ch == "'":
            quoted = not quoted
        if ch == ';' and not quoted:
            parts.append(''.join(current))
            current = []
        else:
            current.append(ch)
    parts.append(''.join(current))
    return [p.strip() for p in parts if p.strip()]


def load(sql_file, db_file):
    global db
    db = sqlite3.connect(db_file, check_same_thread=False, isolation_level=None)
    fresh = db.execute('SELECT COUNT(*) FROM sqlite_master').fetchone()[0] == 0
    text = open(sql_file, encoding='utf-8').read()
    for batch in re.split(r'^\s*GO\s*$', strip_comments(text), flags=re.M | re.I):
        match = PROCEDURE.match(batch)
        if match:
            name, header, body = match.groups()
            procedures[name.lower()] = (re.findall(r'@(\w+)', header), statements(body))
        elif fresh:
            for statement in statements(batch):
                db.execute(statement)


# ---- reading requests ------------------------------------------------------------------------

class Reader:
    def __init__(self, data):
        self.data, self.pos = data, 0

    def take(self, n):
        chunk = self.data[self.pos:self.pos + n]
        self.pos += n
        return chunk

    def u8(self):
        return self.take(1)[0]

    def u16(self):
        return struct.unpack('<H', self.take(2))[0]

    def u32(self):
        return struct.unpack('<I', self.take(4))[0]

    def text(self, chars):
        return self.take(chars * 2).decode('utf-16-le')

    def done(self):
        return self.pos >= len(self.data)


FIXED = {0x30: 'B', 0x32: 'B', 0x34: 'h', 0x38: 'i', 0x7F: 'q', 0x3B: 'f', 0x3E: 'd'}
INTS = {1: 'B', 2: 'h', 4: 'i', 8: 'q'}


def read_value(r):
    """Reads one RPC parameter's TYPE_INFO and value."""
    kind = r.u8()
    if kind in FIXED:
        fmt = '<' + FIXED[kind]
        return struct.unpack(fmt, r.take(struct.calcsize(fmt)))[0]
    if kind in (0x26, 0x68, 0x6D):  # INTN, BITN, FLTN
        r.u8()
        size = r.u8()
        if size == 0:
            return None
        raw = r.take(size)
        if kind == 0x6D:
            return struct.unpack('<f' if size == 4 else '<d', raw)[0]
        return struct.unpack('<' + INTS[size], raw)[0]
    if kind in (0xE7, 0xEF, 0xA7, 0xAF):  # NVARCHAR, NCHAR, VARCHAR, CHAR
        maxlen = r.u16()
        r.take(5)
        if maxlen == 0xFFFF:
            total = struct.unpack('<Q', r.take(8))[0]
            if total == 0xFFFFFFFFFFFFFFFF:
                return None
            raw = b''
            while True:
                size = r.u32()
                if size == 0:
                    break
                raw += r.take(size)
        else:
            size = r.u16()
            if size == 0xFFFF:
                return None
            raw = r.take(size)
        return raw.decode('utf-16-le' if kind in (0xE7, 0xEF) else 'cp1252')
    raise ValueError('parameter type 0x%02X is not supported' % kind)


def skip_headers(r):
    r.take(r.u32() - 4)


# ---- writing replies -------------------------------------------------------------------------

def b_varchar(s):
    return bytes([len(s)]) + s.encode('utf-16-le')


def us_varchar(s):
    return struct.pack('<H', len(s)) + s.encode('utf-16-le')


def done(token, status, curcmd, count):
    return struct.pack('<BHHQ', token, status, curcmd, count)


def result_set(cursor):
    columns = [d[0] for d in cursor.description]
    out = struct.pack('<BH', 0x81, len(columns))
    for name in columns:
        out += struct.pack('<IHBH', 0, 0x0001, 0xE7, 8000) + COLLATION + b_varchar(name)
    rows = cursor.fetchall()
    for row in rows:
        out += b'\xd1'
        for value in row:
            if value is None:
                out += b'\xff\xff'
            else:
                raw = str(value).encode('utf-16-le')
                out += struct.pack('<H', len(raw)) + raw
    return out, len(rows)


def error(number, message):
    body = (struct.pack('<IBB', number, 1, 16) + us_varchar(message) + b_varchar('tds_server')
            + b_varchar('') + struct.pack('<I', 1))
    return struct.pack('<BH', 0xAA, len(body)) + body


def run(sql_list, params, token):
    """Runs statements in SQLite; returns the reply tokens, the last one a DONE or DONEPROC."""
    out, count, selected = b'', 0, False
    with db_lock:
        try:
            for statement in sql_list:
                cursor = db.execute(statement, params)
                if cursor.description:
                    rows, n = result_set(cursor)
                    out += rows + done(0xFF if token == 0xFE else 0xFD, 0x11, 0xC1, n)
                    selected = True
                elif cursor.rowcount > 0:
                    count += cursor.rowcount
        except (sqlite3.Error, ValueError) as e:
            return out + error(50000, str(e)) + done(token, 0x02, 0, 0)
    return out + done(token, 0x10, 0xC1 if selected else 0xC5, count)


def rpc(data):
    r = Reader(data)
    skip_headers(r)
    length = r.u16()
    if length == 0xFFFF:
        return error(2812, 'Procedure ids are not supported') + done(0xFE, 0x02, 0, 0)
    name = r.text(length)
    r.u16()
    given = {}
    try:
        while not r.done() and r.data[r.pos] not in (0x80, 0xFF):
            pname = r.text(r.u8()).lstrip('@')
            r.u8()
            given[pname.lower()] = read_value(r)
    except ValueError as e:
        return error(50000, str(e)) + done(0xFE, 0x02, 0, 0)
    proc = procedures.get(name.split('.')[-1].strip('[]').lower())
    if proc is None:
        return error(2812, "Could not find stored procedure '%s'." % name) + done(0xFE, 0x02, 0, 0)
    declared, body = proc
    return run(body, {p: given.get(p.lower()) for p in declared}, 0xFE)


def batch(data):
    r = Reader(data)
    skip_headers(r)
    return run(statements(r.take(len(data)).decode('utf-16-le')), {}, 0xFD)


def prelogin():
    version = b'\x0f\x00\x07\xd0\x00\x00'
    return (b'\x00' + struct.pack('>HH', 11, 6) + b'\x01' + struct.pack('>HH', 17, 1) + b'\xff'
            + version + b'\x02')


def login():
    env = b'\x07' + bytes([5]) + COLLATION + b'\x00'
    ack = b'\x01' + struct.pack('>I', 0x74000004) + b_varchar('tds_server') + b'\x0f\x00\x07\xd0'
    return (struct.pack('<BH', 0xE3, len(env)) + env + struct.pack('<BH', 0xAD, len(ack)) + ack
            + done(0xFD, 0, 0, 0))


class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        kind, data = None, b''
        while True:
            header = self.recv_exactly(8)
            if header is None:
                return None, None
            kind = header[0]
            data += self.recv_exactly(struct.unpack('>H', header[2:4])[0] - 8)
            if header[1] & 0x01:
                return kind, data

    def recv_exactly(self, n):
        buf = b''
        while len(buf) < n:
            chunk = self.request.recv(n - len(buf))
            if not chunk:
                return None
            buf += chunk
        return buf

    def send(self, kind, payload):
        chunks = [payload[i:i + PACKET - 8] for i in range(0, len(payload), PACKET - 8)] or [b'']
        for number, chunk in enumerate(chunks):
            last = number == len(chunks) - 1
            header = struct.pack('>BBHHBB', kind, 1 if last else 0, len(chunk) + 8, 0,
                                 (number + 1) % 256, 0)
            self.request.sendall(header + chunk)

    def handle(self):
        answers = {0x12: lambda d: prelogin(), 0x10: lambda d: login(), 0x03: rpc, 0x01: batch,
                   0x06: lambda d: done(0xFD, 0x20, 0, 0)}
        while True:
            kind, data = self.read_message()
            if kind is None:
                return
            if kind in answers:
                self.send(0x04, answers[kind](data))


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


if __name__ == '__main__':
    load(sys.argv[3] if len(sys.argv) > 3 else SQL_FILE, sys.argv[2])
    with Server(('127.0.0.1', int(sys.argv[1])), Handler) as server:
        server.serve_forever()
