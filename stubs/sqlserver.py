#!/usr/bin/env python3
"""STAND-IN for Microsoft SQL Server, used on machines where no SQL Server can run.

It speaks enough TDS 7.4 for Mono's SqlClient and LINQ to SQL (PRELOGIN without encryption,
LOGIN7, SQL batches, RPC sp_executesql, transaction-manager requests) and keeps the tables in
one SQLite file, attached as the schema `dbo`. A new file gets the schema script
src/Model/BADataContext.sql. Only what SQLite lacks is translated: TOP (n), SCOPE_IDENTITY(),
IDENTITY columns and batches of several statements.

    python3 stubs/sqlserver.py --db FILE --database BA --user evteto --password PWD [--port 1433]

The password is the one SqlClient sends, that is the configured one after BaseConfig.AddSec.
"""
import argparse
import datetime
import decimal
import os
import re
import socketserver
import sqlite3
import struct
import threading

HERE = os.path.dirname(os.path.abspath(__file__))
SCHEMA = os.path.join(HERE, '..', 'src', 'Model', 'BADataContext.sql')
CODEPAGE = 'gbk'
# Chinese_PRC_CI_AS: LCID 0x0804, ignore case, kana and width; sort id 0.
COLLATION = struct.pack('<IB', 0x0804 | (0x0D << 20), 0)
EPOCH = datetime.datetime(1900, 1, 1)

# Packet and token codes of TDS.
PT_BATCH, PT_RPC, PT_REPLY, PT_ATTENTION, PT_TM, PT_LOGIN7, PT_PRELOGIN = 1, 3, 4, 6, 14, 16, 18
DONE_MORE, DONE_ERROR, DONE_COUNT, DONE_ATTN = 0x01, 0x02, 0x10, 0x20
CMD_SELECT, CMD_INSERT, CMD_DELETE, CMD_UPDATE = 0xC1, 0xC3, 0xC4, 0xC5

ARGS = None
SEQ = [0]
SEQ_LOCK = threading.Lock()


def us_varchar(text):
    data = text.encode('utf-16-le')
    return struct.pack('<H', len(data) // 2) + data


def b_varchar(text):
    data = text.encode('utf-16-le')
    return struct.pack('<B', len(data) // 2) + data


def env_change(kind, new, old=b''):
    body = bytes([kind]) + new + old
    return b'\xe3' + struct.pack('<H', len(body)) + body


def done(token, status, cmd, count):
    return bytes([token]) + struct.pack('<HHQ', status, cmd, count)


def error_token(number, message, severity=16):
    body = struct.pack('<iBB', number, 1, severity) + us_varchar(message) + b_varchar('EvteToSQL') + b_varchar('') + struct.pack('<i', 1)
    return b'\xaa' + struct.pack('<H', len(body)) + body


# ---------------------------------------------------------------- values sent by the client

def to_datetime(days, ticks):
    return EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))


def datetime_text(value):
    """The form the stand-in stores: seconds, and milliseconds only when there are any."""
    text = value.strftime('%Y-%m-%d %H:%M:%S')
    return text + '.%03d' % (value.microsecond // 1000) if value.microsecond else text


class Reader:
    def __init__(self, data, pos=0):
        self.data, self.pos = data, pos

    def take(self, n):
        chunk = self.data[self.pos:self.pos + n]
        self.pos += n
        return chunk

    def unpack(self, fmt):
        values = struct.unpack_from('<' + fmt, self.data, self.pos)
        self.pos += struct.calcsize('<' + fmt)
        return values if len(values) > 1 else values[0]

    def b_varchar(self):
        return self.take(self.unpack('B') * 2).decode('utf-16-le')

    def type_info(self):
        kind = self.unpack('B')
        if kind in (0x26, 0x68, 0x6D, 0x6F, 0x6E, 0x6A, 0x6C, 0x24):   # INTN BITN FLTN DATETIMN MONEYN DECIMALN NUMERICN GUID
            size = self.unpack('B')
            if kind in (0x6A, 0x6C):
                return (kind, size) + self.unpack('BB')
            return (kind, size)
        if kind in (0x30, 0x32, 0x34, 0x38, 0x3B, 0x3D, 0x3E, 0x7F):   # fixed-length types
            return (kind, {0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x3B: 4, 0x3D: 8, 0x3E: 8, 0x7F: 8}[kind], 'fixed')
        if kind in (0xA7, 0xAF, 0xE7, 0xEF):                               # var/char, nvar/nchar
            size = self.unpack('H')
            self.take(5)
            return (kind, size)
        if kind in (0xA5, 0xAD):                                           # varbinary, binary
            return (kind, self.unpack('H'))
        raise ValueError('TDS type 0x%02X is not supported by the stand-in' % kind)

    def plp(self):
        total = self.unpack('Q')
        if total == 0xFFFFFFFFFFFFFFFF:
            return None
        parts = []
        while True:
            size = self.unpack('I')
            if size == 0:
                return b''.join(parts)
            parts.append(self.take(size))

    def value(self, info):
        kind, size = info[0], info[1]
        if len(info) == 3 and info[2] == 'fixed':
            length = size
        elif kind in (0xA7, 0xAF, 0xE7, 0xEF, 0xA5, 0xAD):
            raw = self.plp() if size == 0xFFFF else self._short_bytes()
            if raw is None:
                return None
            if kind in (0xE7, 0xEF):
                return raw.decode('utf-16-le')
            if kind in (0xA7, 0xAF):
                return raw.decode(CODEPAGE, errors='replace')
            return raw
        else:
            length = self.unpack('B')
            if length == 0:
                return None
        raw = self.take(length)
        if kind in (0x26, 0x30, 0x34, 0x38, 0x7F):
            return int.from_bytes(raw, 'little', signed=length > 1)
        if kind in (0x68, 0x32):
            return raw[0]
        if kind in (0x6D, 0x3B, 0x3E):
            return struct.unpack('<f' if length == 4 else '<d', raw)[0]
        if kind in (0x6F, 0x3D):
            if length == 4:
                days, minutes = struct.unpack('<HH', raw)
                return datetime_text(EPOCH + datetime.timedelta(days=days, minutes=minutes))
            return datetime_text(to_datetime(*struct.unpack('<iI', raw)))
        if kind in (0x6A, 0x6C):
            number = decimal.Decimal(int.from_bytes(raw[1:], 'little')).scaleb(-info[3])
            return str(number if raw[0] else -number)
        raise ValueError('TDS type 0x%02X is not supported by the stand-in' % kind)

    def _short_bytes(self):
        size = self.unpack('H')
        return None if size == 0xFFFF else self.take(size)


# ---------------------------------------------------------------- SQL translation

STATEMENT_START = re.compile(r'\s*\n\s*(?=(SELECT|INSERT|UPDATE|DELETE)\b)', re.I)
TOP = re.compile(r'^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s*', re.I)
IDENTITY = re.compile(r'CONVERT\s*\(\s*Int\s*,\s*(SCOPE_IDENTITY\(\)|@@IDENTITY)\s*\)', re.I)


def split_statements(sql):
    """Splits a batch at ';' and at a new line that starts a statement, outside quotes and brackets."""
    statements, start, depth, quote, i = [], 0, 0, None, 0
    while i < len(sql):
        ch = sql[i]
        if quote:
            if ch == quote:
                quote = None
        elif ch in "'[":
            quote = "'" if ch == "'" else ']'
        elif ch == '(':
            depth += 1
        elif ch == ')':
            depth -= 1
        elif ch == ';' or (ch == '\n' and depth == 0 and STATEMENT_START.match(sql, i - 1 if i and sql[i - 1] == '\r' else i)):
            statements.append(sql[start:i])
            start = i + 1
        i += 1
    statements.append(sql[start:])
    return [s.strip() for s in statements if s.strip()]


def translate(statement):
    statement = IDENTITY.sub('last_insert_rowid()', statement)
    top = TOP.match(statement)
    if top:
        statement = top.group(1) + statement[top.end():] + ' LIMIT ' + (top.group(2) or top.group(3))
    return statement


def sqlite_schema(script):
    return re.sub(r'Int\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+NOT NULL PRIMARY KEY', 'INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT', script, flags=re.I)


# ---------------------------------------------------------------- result sets

def column_type(declared):
    """(TYPE_INFO bytes, encoder) for a column of the given declared SQL Server type."""
    text = (declared or '').upper()
    match = re.match(r'(\w+)\s*(?:\((\d+)\s*(?:,\s*(\d+))?\))?', text)
    name = match.group(1) if match else ''
    if name in ('INT', 'INTEGER'):
        return b'\x26\x04', int_encoder(4)
    if name == 'SMALLINT':
        return b'\x26\x02', int_encoder(2)
    if name == 'BIGINT':
        return b'\x26\x08', int_encoder(8)
    if name == 'BIT':
        return b'\x68\x01', int_encoder(1)
    if name in ('DECIMAL', 'NUMERIC'):
        precision, scale = int(match.group(2) or 18), int(match.group(3) or 0)
        size = 5 if precision <= 9 else 9 if precision <= 19 else 13 if precision <= 28 else 17
        return bytes([0x6A, size, precision, scale]), decimal_encoder(size, scale)
    if name in ('DATETIME', 'SMALLDATETIME', 'DATE'):
        return b'\x6f\x08', encode_datetime
    if name in ('FLOAT', 'REAL'):
        return b'\x6d\x08', lambda v: b'\x00' if v is None else b'\x08' + struct.pack('<d', float(v))
    if name in ('CHAR', 'VARCHAR', 'TEXT'):
        kind = 0xAF if name == 'CHAR' else 0xA7
        return bytes([kind]) + struct.pack('<H', 8000) + COLLATION, encode_varchar
    return b'\xe7' + struct.pack('<H', 8000) + COLLATION, encode_nvarchar


def int_encoder(size):
    def encode(value):
        if value is None:
            return b'\x00'
        return bytes([size]) + int(value).to_bytes(size, 'little', signed=size > 1)
    return encode


def decimal_encoder(size, scale):
    def encode(value):
        if value is None:
            return b'\x00'
        number = int(decimal.Decimal(str(value)).scaleb(scale).to_integral_value())
        return bytes([size, 1 if number >= 0 else 0]) + abs(number).to_bytes(size - 1, 'little')
    return encode


def encode_datetime(value):
    if value is None:
        return b'\x00'
    moment = datetime.datetime.fromisoformat(str(value))
    delta = moment - EPOCH
    ticks = round((delta.seconds * 1000 + delta.microseconds / 1000) * 0.3)
    return b'\x08' + struct.pack('<iI', delta.days, ticks)


def encode_varchar(value):
    if value is None:
        return b'\xff\xff'
    data = str(value).encode(CODEPAGE, errors='replace')
    return struct.pack('<H', len(data)) + data


def encode_nvarchar(value):
    if value is None:
        return b'\xff\xff'
    data = str(value).encode('utf-16-le')
    return struct.pack('<H', len(data)) + data


def inferred_type(values):
    sample = next((v for v in values if v is not None), None)
    if isinstance(sample, int):
        return 'BIGINT' if any(v is not None and not -2**31 <= v < 2**31 for v in values) else 'INT'
    if isinstance(sample, float):
        return 'FLOAT'
    return 'NVARCHAR'


# ---------------------------------------------------------------- one client connection

class Session(socketserver.BaseRequestHandler):
    def setup(self):
        self.packet_size = 4096
        self.db = sqlite3.connect(':memory:', isolation_level=None, timeout=30, check_same_thread=False)
        self.db.execute('ATTACH DATABASE ? AS dbo', (ARGS.db,))
        self.transaction = None
        self.types = {}

    def finish(self):
        self.db.close()

    def handle(self):
        while True:
            message = self.read_message()
            if message is None:
                return
            kind, data = message
            if kind == PT_PRELOGIN:
                self.send(self.prelogin())
            elif kind == PT_LOGIN7:
                reply, accepted = self.login(data)
                self.send(reply)
                if not accepted:
                    return
            elif kind == PT_BATCH:
                self.send(self.batch(data))
            elif kind == PT_RPC:
                self.send(self.rpc(data))
            elif kind == PT_TM:
                self.send(self.transaction_request(data))
            elif kind == PT_ATTENTION:
                self.send(done(0xFD, DONE_ATTN, 0, 0))

    def read_exact(self, n):
        data = b''
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def read_message(self):
        body, kind = b'', None
        while True:
            header = self.read_exact(8)
            if header is None:
                return None
            kind, status, length = struct.unpack('>BBH', header[:4])
            payload = self.read_exact(length - 8)
            if payload is None:
                return None
            body += payload
            if status & 0x01:
                return kind, body

    def send(self, body):
        room = self.packet_size - 8
        chunks = [body[i:i + room] for i in range(0, len(body), room)] or [b'']
        for number, chunk in enumerate(chunks):
            status = 0x01 if number == len(chunks) - 1 else 0x00
            self.request.sendall(struct.pack('>BBHHBB', PT_REPLY, status, len(chunk) + 8, 0, (number + 1) % 256, 0) + chunk)

    def prelogin(self):
        options = [(0x00, bytes([10, 50, 0x06, 0x40, 0, 0])), (0x01, b'\x02'), (0x02, b'\x00'), (0x04, b'\x00')]
        offset = len(options) * 5 + 1
        head, tail = b'', b''
        for token, value in options:
            head += struct.pack('>BHH', token, offset + len(tail), len(value))
            tail += value
        return head + b'\xff' + tail

    def login(self, data):
        self.packet_size = min(max(struct.unpack_from('<I', data, 8)[0], 512), 32767)

        def field(index):
            offset, length = struct.unpack_from('<HH', data, 36 + index * 4)
            return data[offset:offset + length * 2]
        user = field(1).decode('utf-16-le')
        password = bytes(((b ^ 0xA5) >> 4) | (((b ^ 0xA5) & 0x0F) << 4) for b in field(2)).decode('utf-16-le')
        database = field(8).decode('utf-16-le') or ARGS.database
        if (user, password, database.lower()) != (ARGS.user, ARGS.password, ARGS.database.lower()):
            reply = error_token(18456, "Login failed for user '%s'." % user, 14)
            return reply + done(0xFD, DONE_ERROR, 0, 0), False
        ack = struct.pack('<B', 1) + bytes([0x74, 0, 0, 4]) + b_varchar('Microsoft SQL Server') + bytes([10, 50, 0x06, 0x40])
        reply = (env_change(1, b_varchar(ARGS.database), b_varchar('master'))
                 + env_change(7, bytes([len(COLLATION)]) + COLLATION, b'\x00')
                 + env_change(4, b_varchar(str(self.packet_size)), b_varchar('4096'))
                 + b'\xad' + struct.pack('<H', len(ack)) + ack
                 + done(0xFD, 0, 0, 0))
        return reply, True

    @staticmethod
    def skip_headers(data):
        return struct.unpack_from('<I', data, 0)[0]

    def transaction_request(self, data):
        reader = Reader(data, self.skip_headers(data))
        request = reader.unpack('H')
        try:
            if request == 5:
                self.db.execute('BEGIN IMMEDIATE')
                with SEQ_LOCK:
                    SEQ[0] += 1
                    self.transaction = struct.pack('<Q', SEQ[0])
                reply = env_change(8, b'\x08' + self.transaction, b'\x00')
            elif request in (7, 8):
                if self.db.in_transaction:
                    self.db.execute('COMMIT' if request == 7 else 'ROLLBACK')
                reply = env_change(9 if request == 7 else 10, b'\x00', b'\x08' + (self.transaction or bytes(8)))
                self.transaction = None
            else:
                reply = b''
            return reply + done(0xFD, 0, 0, 0)
        except sqlite3.Error as e:
            return error_token(50000, str(e)) + done(0xFD, DONE_ERROR, 0, 0)

    def batch(self, data):
        sql = data[self.skip_headers(data):].decode('utf-16-le')
        return self.execute(sql, {}, 0xFD, b'')

    def rpc(self, data):
        reader = Reader(data, self.skip_headers(data))
        name_length = reader.unpack('H')
        if name_length == 0xFFFF:
            procedure = {10: 'sp_executesql'}.get(reader.unpack('H'), '')
        else:
            procedure = reader.take(name_length * 2).decode('utf-16-le')
        reader.unpack('H')
        values, params = [], {}
        while reader.pos < len(data):
            name = reader.b_varchar()
            reader.unpack('B')
            value = reader.value(reader.type_info())
            values.append(value)
            if name:
                params[name.lstrip('@')] = value
        if procedure.lower() != 'sp_executesql' or not values:
            return error_token(2812, "Could not find stored procedure '%s'." % procedure) + done(0xFE, DONE_ERROR, 0, 0)
        params.pop('stmt', None)
        params.pop('params', None)
        trailer = b'\x79' + struct.pack('<i', 0) + done(0xFE, 0, 0, 0)
        return self.execute(values[0], params, 0xFF, trailer)

    def execute(self, sql, params, token, trailer):
        reply = b''
        statements = split_statements(sql)
        for number, statement in enumerate(statements):
            more = DONE_MORE if number < len(statements) - 1 or trailer else 0
            verb = statement.split(None, 1)[0].upper()
            if verb == 'SET':
                reply += done(token, more, 0, 0)
                continue
            try:
                cursor = self.db.execute(translate(statement), params)
                if cursor.description:
                    rows = cursor.fetchall()
                    reply += self.result_set(statement, cursor.description, rows)
                    reply += done(token, more | DONE_COUNT, CMD_SELECT, len(rows))
                else:
                    command = {'INSERT': CMD_INSERT, 'UPDATE': CMD_UPDATE, 'DELETE': CMD_DELETE}.get(verb, 0)
                    reply += done(token, more | DONE_COUNT, command, max(cursor.rowcount, 0))
            except (sqlite3.Error, ValueError) as e:
                print('error: %s in: %s' % (e, statement), flush=True)
                return reply + error_token(50000, str(e)) + done(token, DONE_ERROR, 0, 0) + trailer
        return reply + trailer

    def declared_types(self, statement):
        match = re.search(r'\bFROM\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?', statement, re.I)
        if not match:
            return {}
        table = match.group(1).lower()
        if table not in self.types:
            rows = self.db.execute('SELECT name, type FROM pragma_table_info(?, ?)', (table, 'dbo')).fetchall()
            self.types[table] = {name.lower(): declared for name, declared in rows}
        return self.types[table]

    def result_set(self, statement, description, rows):
        declared = self.declared_types(statement)
        meta, encoders = struct.pack('<H', len(description)), []
        for index, column in enumerate(description):
            name = column[0]
            kind = declared.get(name.lower()) or inferred_type([row[index] for row in rows])
            info, encoder = column_type(kind)
            meta += struct.pack('<IH', 0, 0x0001) + info + b_varchar(name)
            encoders.append(encoder)
        body = b'\x81' + meta
        for row in rows:
            body += b'\xd1' + b''.join(encode(value) for encode, value in zip(encoders, row))
        return body


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    global ARGS
    parser = argparse.ArgumentParser(description='SQL Server stand-in (TDS 7.4 over SQLite)')
    parser.add_argument('--db', required=True, help='the SQLite file that holds the dbo tables')
    parser.add_argument('--database', required=True)
    parser.add_argument('--user', required=True)
    parser.add_argument('--password', required=True, help='as SqlClient sends it, after AddSec')
    parser.add_argument('--host', default='127.0.0.1')
    parser.add_argument('--port', type=int, default=1433)
    ARGS = parser.parse_args()
    ARGS.db = os.path.abspath(ARGS.db)
    if not os.path.exists(ARGS.db):
        setup = sqlite3.connect(':memory:')
        setup.execute('ATTACH DATABASE ? AS dbo', (ARGS.db,))
        with open(SCHEMA, encoding='utf-8') as script:
            setup.executescript(sqlite_schema(script.read()))
        setup.close()
    with sqlite3.connect(ARGS.db) as db:
        db.execute('PRAGMA journal_mode=WAL')
    with Server((ARGS.host, ARGS.port), Session) as server:
        print('sqlserver stand-in on %s:%d, database %s' % (ARGS.host, ARGS.port, ARGS.database), flush=True)
        server.serve_forever()


if __name__ == '__main__':
    main()
