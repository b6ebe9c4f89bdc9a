#!/usr/bin/env python3
"""Stand-in for Microsoft SQL Server, which cannot be had here.

A small TDS server on 127.0.0.1 that hands the SQL it receives to SQLite, so that the site's
System.Data.SqlClient code can talk to it as to SQL Server. Only the parts of the protocol that
the client uses are answered: PRELOGIN (no encryption), LOGIN7, SQLBatch and the RPC
sp_executesql with typed parameters. Only what the project's SQL uses and SQLite lacks is
rewritten: TOP n, IDENTITY columns, SCOPE_IDENTITY() and @@IDENTITY.

usage: sqlserver.py PORT DATABASE_FILE SCHEMA_SQL [SEED_SQL]
The database is created from the schema (and the seed, if given) when the file is new.
"""
import datetime
import decimal
import os
import re
import socketserver
import sqlite3
import struct
import sys
import threading

PACKET_SIZE = 4096
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
DONE_MORE, DONE_ERROR, DONE_COUNT = 0x01, 0x02, 0x10
EPOCH = datetime.datetime(1900, 1, 1)


def bvarchar(text):
    data = text.encode('utf-16-le')
    return bytes([len(text)]) + data


def usvarchar(text):
    return struct.pack('<H', len(text)) + text.encode('utf-16-le')


# ---------------------------------------------------------------- SQL: rewrites and splitting

def split_statements(sql):
    parts, current, quote, comment = [], [], False, False
    for index, ch in enumerate(sql):
        if comment:
            comment = ch != '\n'
            continue
        if ch == '-' and not quote and sql[index:index + 2] == '--':
            comment = True
            continue
        if ch == "'":
            quote = not quote
        if ch == ';' and not quote:
            parts.append(''.join(current))
            current = []
        else:
            current.append(ch)
    parts.append(''.join(current))
    return [p.strip() for p in parts if p.strip()]


def rewrite(statement):
    statement = re.sub(r'\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)', 'INTEGER', statement, flags=re.I)
    statement = re.sub(r'\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b', 'last_insert_rowid()', statement, flags=re.I)
    top = re.match(r'(?is)^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*\(?\s*(\d+|@\w+)\s*\)?\s+(.*)$', statement)
    if top:
        statement = top.group(1) + top.group(3) + ' LIMIT ' + top.group(2)
    return statement


# ---------------------------------------------------------------- result columns by declared type

class Column:
    def __init__(self, name, declared):
        self.name = name
        kind = (declared or '').upper()
        self.scale = 0
        self.precision = 38
        if kind in ('INT', 'INTEGER'):
            self.kind, self.size = 'int', 4
        elif kind == 'BIGINT':
            self.kind, self.size = 'int', 8
        elif kind == 'SMALLINT':
            self.kind, self.size = 'int', 2
        elif kind == 'TINYINT':
            self.kind, self.size = 'int', 1
        elif kind == 'BIT':
            self.kind = 'bit'
        elif kind in ('FLOAT', 'REAL'):
            self.kind = 'float'
        elif kind in ('MONEY', 'SMALLMONEY'):
            self.kind, self.precision, self.scale = 'decimal', 19, 4
        elif kind.startswith(('DECIMAL', 'NUMERIC')):
            self.kind = 'decimal'
            numbers = re.findall(r'\d+', kind)
            if numbers:
                self.precision = int(numbers[0])
                self.scale = int(numbers[1]) if len(numbers) > 1 else 0
        elif kind.startswith(('DATETIME', 'SMALLDATETIME', 'DATE')):
            self.kind = 'datetime'
        else:
            self.kind = 'text'

    def metadata(self):
        if self.kind == 'int':
            info = bytes([0x26, self.size])
        elif self.kind == 'bit':
            info = bytes([0x68, 1])
        elif self.kind == 'float':
            info = bytes([0x6D, 8])
        elif self.kind == 'decimal':
            info = bytes([0x6A, 17, self.precision, self.scale])
        elif self.kind == 'datetime':
            info = bytes([0x6F, 8])
        else:
            info = bytes([0xE7]) + struct.pack('<H', 0xFFFF) + COLLATION
        return struct.pack('<IH', 0, 0x0009) + info + bvarchar(self.name)

    def value(self, v):
        if self.kind == 'text':
            if v is None:
                return b'\xff' * 8
            data = str(v).encode('utf-16-le')
            chunk = struct.pack('<I', len(data)) + data if data else b''
            return struct.pack('<Q', len(data)) + chunk + struct.pack('<I', 0)
        if v is None or v == '':
            return b'\x00'
        if self.kind == 'int':
            fmt = {1: '<B', 2: '<h', 4: '<i', 8: '<q'}[self.size]
            return bytes([self.size]) + struct.pack(fmt, int(float(v)))
        if self.kind == 'bit':
            return bytes([1, 1 if str(v).strip().lower() not in ('0', 'false') else 0])
        if self.kind == 'float':
            return bytes([8]) + struct.pack('<d', float(v))
        if self.kind == 'decimal':
            number = int(decimal.Decimal(str(v)).scaleb(self.scale).to_integral_value(decimal.ROUND_HALF_UP))
            return bytes([17, 1 if number >= 0 else 0]) + abs(number).to_bytes(16, 'little')
        when = parse_datetime(v)
        delta = when - EPOCH
        ticks = round((delta.seconds + delta.microseconds / 1e6) * 300)
        return bytes([8]) + struct.pack('<iI', delta.days, ticks)


def parse_datetime(v):
    text = str(v).strip().replace('T', ' ')
    for fmt in ('%Y-%m-%d %H:%M:%S.%f', '%Y-%m-%d %H:%M:%S', '%Y-%m-%d %H:%M', '%Y-%m-%d'):
        try:
            return datetime.datetime.strptime(text, fmt)
        except ValueError:
            pass
    raise ValueError('not a date: ' + text)


def inferred_type(values):
    for v in values:
        if isinstance(v, bool) or isinstance(v, int):
            return 'INT' if all(not isinstance(x, int) or -2**31 <= x < 2**31 for x in values) else 'BIGINT'
        if isinstance(v, float):
            return 'FLOAT'
        if v is not None:
            return 'NVARCHAR'
    return 'NVARCHAR'


# ---------------------------------------------------------------- the database

class Database:
    def __init__(self, path, schema, seed):
        new = not os.path.exists(path)
        self.lock = threading.Lock()
        self.conn = sqlite3.connect(path, check_same_thread=False, isolation_level=None)
        if new:
            for name in [schema] + ([seed] if seed else []):
                with open(name, encoding='utf-8-sig') as f:
                    for statement in split_statements(f.read()):
                        self.conn.execute(rewrite(statement))

    def declared_types(self, sql):
        tables = [r[0] for r in self.conn.execute("SELECT name FROM sqlite_master WHERE type='table'")]
        named = [t for t in tables if re.search(r'\b' + re.escape(t) + r'\b', sql, re.I)]
        types = {}
        for table in [t for t in tables if t not in named] + named:
            for row in self.conn.execute('PRAGMA table_info("%s")' % table):
                types[row[1].lower()] = row[2]
        return types

    def run(self, sql, params):
        """Runs every statement; returns a list of (columns, rows, count) or raises."""
        results = []
        with self.lock:
            for statement in split_statements(sql):
                cursor = self.conn.execute(rewrite(statement), params if '@' in statement else {})
                if cursor.description is None:
                    results.append((None, None, max(cursor.rowcount, 0)))
                    continue
                rows = cursor.fetchall()
                types = self.declared_types(statement)
                columns = []
                for index, d in enumerate(cursor.description):
                    declared = types.get(d[0].lower()) or inferred_type([r[index] for r in rows])
                    columns.append(Column(d[0], declared))
                results.append((columns, rows, len(rows)))
        return results


# ---------------------------------------------------------------- RPC parameters

def read_bvarchar(data, pos):
    n = data[pos]
    return data[pos + 1:pos + 1 + 2 * n].decode('utf-16-le'), pos + 1 + 2 * n


def read_plp(data, pos):
    total = struct.unpack_from('<Q', data, pos)[0]
    pos += 8
    if total == 0xFFFFFFFFFFFFFFFF:
        return None, pos
    out = b''
    while True:
        size = struct.unpack_from('<I', data, pos)[0]
        pos += 4
        if size == 0:
            return out, pos
        out += data[pos:pos + size]
        pos += size


def read_bytelen(data, pos):
    n = data[pos]
    return (data[pos + 1:pos + 1 + n] if n else None), pos + 1 + n


def read_param_value(data, pos):
    kind = data[pos]
    pos += 1
    if kind in (0x26, 0x68, 0x6D, 0x6E, 0x6F):          # INTN BITN FLTN MONEYN DATETIMN
        raw, pos = read_bytelen(data, pos + 1)
        if raw is None:
            return None, pos
        n = len(raw)
        if kind == 0x26:
            return int.from_bytes(raw, 'little', signed=True), pos
        if kind == 0x68:
            return raw[0], pos
        if kind == 0x6D:
            return struct.unpack('<d' if n == 8 else '<f', raw)[0], pos
        if kind == 0x6E:
            number = ((struct.unpack('<i', raw[:4])[0] << 32) | struct.unpack('<I', raw[4:])[0]) if n == 8 \
                else struct.unpack('<i', raw)[0]
            return str(decimal.Decimal(number).scaleb(-4)), pos
        if n == 8:
            days, ticks = struct.unpack('<iI', raw)
        else:
            days, minutes = struct.unpack('<HH', raw)
            ticks = minutes * 60 * 300
        when = EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))
        return when.strftime('%Y-%m-%d %H:%M:%S.%f')[:-3], pos
    if kind in (0x6A, 0x6C):                              # DECIMALN NUMERICN
        scale = data[pos + 2]
        raw, pos = read_bytelen(data, pos + 3)
        if raw is None:
            return None, pos
        number = int.from_bytes(raw[1:], 'little') * (1 if raw[0] else -1)
        return str(decimal.Decimal(number).scaleb(-scale)), pos
    if kind == 0x2A:                                      # DATETIME2N
        scale = data[pos]
        raw, pos = read_bytelen(data, pos + 1)
        if raw is None:
            return None, pos
        time = int.from_bytes(raw[:-3], 'little') / 10 ** scale
        days = int.from_bytes(raw[-3:], 'little')
        when = datetime.datetime(1, 1, 1) + datetime.timedelta(days=days, seconds=time)
        return when.strftime('%Y-%m-%d %H:%M:%S.%f')[:-3], pos
    if kind in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):      # (N)VARCHAR (N)CHAR VARBINARY BINARY
        size = struct.unpack_from('<H', data, pos)[0]
        pos += 2
        if kind not in (0xA5, 0xAD):
            pos += 5
        if size == 0xFFFF:
            raw, pos = read_plp(data, pos)
        else:
            n = struct.unpack_from('<H', data, pos)[0]
            pos += 2
            raw = None if n == 0xFFFF else data[pos:pos + n]
            pos += 0 if raw is None else n
        if raw is None or kind in (0xA5, 0xAD):
            return raw, pos
        return raw.decode('utf-16-le' if kind in (0xE7, 0xEF) else 'latin-1'), pos
    if kind in (0x63, 0x23):                              # NTEXT TEXT
        pos += 4 + 5
        n = data[pos]
        pos += 1 + n + (8 if n else 0)
        if n == 0:
            return None, pos
        size = struct.unpack_from('<i', data, pos)[0]
        raw = data[pos + 4:pos + 4 + size]
        return raw.decode('utf-16-le' if kind == 0x63 else 'latin-1'), pos + 4 + size
    raise ValueError('parameter type 0x%02x is not supported' % kind)


def parse_rpc(data):
    pos = 0
    name_length = struct.unpack_from('<H', data, pos)[0]
    pos += 2
    if name_length == 0xFFFF:
        proc = struct.unpack_from('<H', data, pos)[0]
        pos += 2
    else:
        proc = data[pos:pos + 2 * name_length].decode('utf-16-le')
        pos += 2 * name_length
    if proc != 10:
        raise ValueError('only sp_executesql is supported')
    pos += 2
    values = []
    while pos < len(data):
        name, pos = read_bvarchar(data, pos)
        pos += 1
        value, pos = read_param_value(data, pos)
        values.append((name, value))
    sql = values[0][1]
    params = {name.lstrip('@'): value for name, value in values[2:]}
    return sql, params


# ---------------------------------------------------------------- the TDS conversation

def done(token, status, count):
    return struct.pack('<BHHQ', token, status, 0xC1, count)


def error(message):
    body = struct.pack('<iBB', 50000, 1, 16) + usvarchar(message) + bvarchar('sqlserver.py') + bvarchar('') \
        + struct.pack('<i', 1)
    return bytes([0xAA]) + struct.pack('<H', len(body)) + body


def results(outcome, token):
    out = b''
    for columns, rows, count in outcome:
        if columns is not None:
            out += bytes([0x81]) + struct.pack('<H', len(columns)) + b''.join(c.metadata() for c in columns)
            for row in rows:
                out += bytes([0xD1]) + b''.join(c.value(v) for c, v in zip(columns, row))
        out += done(token, DONE_MORE | DONE_COUNT, count)
    return out


def envchange(kind, new, old):
    body = bytes([kind]) + new + old
    return bytes([0xE3]) + struct.pack('<H', len(body)) + body


class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        data, kind = b'', None
        while True:
            header = self.receive(8)
            if header is None:
                return None, None
            kind, status, length = header[0], header[1], struct.unpack('>H', header[2:4])[0]
            data += self.receive(length - 8) or b''
            if status & 0x01:
                return kind, data

    def receive(self, n):
        out = b''
        while len(out) < n:
            chunk = self.request.recv(n - len(out))
            if not chunk:
                return None
            out += chunk
        return out

    def send(self, payload, kind=0x04):
        chunks = [payload[i:i + PACKET_SIZE - 8] for i in range(0, len(payload), PACKET_SIZE - 8)] or [b'']
        for number, chunk in enumerate(chunks):
            last = number == len(chunks) - 1
            self.request.sendall(struct.pack('>BBHHBB', kind, 1 if last else 0, len(chunk) + 8, 0,
                                             (number + 1) % 256, 0) + chunk)

    def handle(self):
        while True:
            kind, data = self.read_message()
            if kind is None:
                return
            if kind == 0x12:
                self.send(self.prelogin())
            elif kind == 0x10:
                self.send(self.login())
            elif kind == 0x01:
                self.send(self.batch(data))
            elif kind == 0x03:
                self.send(self.rpc(data))
            elif kind == 0x06:
                self.send(done(0xFD, 0x20, 0))
            else:
                self.send(error('message type %d is not supported' % kind) + done(0xFD, DONE_ERROR, 0))

    def prelogin(self):
        options = [(0x00, bytes([15, 0, 0x07, 0xD0, 0, 0])), (0x01, bytes([2])), (0x04, bytes([0]))]
        offset = len(options) * 5 + 1
        head, body = b'', b''
        for token, value in options:
            head += struct.pack('>BHH', token, offset + len(body), len(value))
            body += value
        return head + b'\xff' + body

    def login(self):
        ack = bytes([1, 0x74, 0x00, 0x00, 0x04]) + bvarchar('sqlserver.py') + bytes([15, 0, 0, 0])
        return (envchange(1, bvarchar('master'), bvarchar('master'))
                + envchange(7, bytes([len(COLLATION)]) + COLLATION, b'\x00')
                + envchange(4, bvarchar(str(PACKET_SIZE)), bvarchar(str(PACKET_SIZE)))
                + bytes([0xAD]) + struct.pack('<H', len(ack)) + ack
                + done(0xFD, 0, 0))

    @staticmethod
    def skip_headers(data):
        return data[struct.unpack_from('<I', data, 0)[0]:]

    def batch(self, data):
        sql = self.skip_headers(data).decode('utf-16-le')
        try:
            return results(self.server.database.run(sql, {}), 0xFD) + done(0xFD, 0, 0)
        except Exception as e:
            return error(str(e)) + done(0xFD, DONE_ERROR, 0)

    def rpc(self, data):
        try:
            sql, params = parse_rpc(self.skip_headers(data))
            out = results(self.server.database.run(sql, params), 0xFF)
            status = 0
        except Exception as e:
            out, status = error(str(e)) + done(0xFF, DONE_ERROR, 0), 1
        return out + bytes([0x79]) + struct.pack('<i', status) + done(0xFE, DONE_ERROR if status else 0, 0)


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    if len(sys.argv) < 4:
        sys.exit(__doc__)
    server = Server(('127.0.0.1', int(sys.argv[1])), Handler)
    server.database = Database(sys.argv[2], sys.argv[3], sys.argv[4] if len(sys.argv) > 4 else None)
    print('sqlserver.py listening on 127.0.0.1:%s' % sys.argv[1], flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
