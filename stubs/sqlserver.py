# Stands in for SQL Server: answers System.Data.SqlClient over TDS on 127.0.0.1:1433, keeping the data in SQLite.
import re, socketserver, sqlite3, struct, sys, threading

db = sqlite3.connect(':memory:', check_same_thread=False)
db.execute("ATTACH ':memory:' AS dbo")
procs, lock = {}, threading.Lock()
for batch in re.split(r'^\s*GO\s*$', open(sys.argv[1]).read(), flags=re.M | re.I):
    m = re.match(r'\s*CREATE\s+PROCEDURE\s+(\S+)(.*?)\bAS\b(.*)', batch, re.S | re.I)
    if m:
        procs[m[1].lower()] = re.findall(r'@(\w+)', m[2]), m[3]
    else:
        db.executescript(batch)

COLLATION = bytes.fromhex('0904D00034')
PRELOGIN = bytes.fromhex('00000B0006 0100110001 FF 0A0000000000 02')
LOGIN = bytes.fromhex('E3 0800 07 05') + COLLATION + bytes.fromhex('00 AD 0A00 01 74000004 00 00000000')


def done(count):
    return b'\xFD' + struct.pack('<HHQ', 0x10, 0, max(count, 0))


def params(body):
    i, values = struct.unpack_from('<I', body)[0] + 6, []
    while i < len(body):
        name = body[i + 1:i + 1 + 2 * body[i]].decode('utf-16le')
        i += 2 * body[i] + 2
        kind = body[i]
        if kind == 0xE7:
            size = struct.unpack_from('<H', body, i + 8)[0]
            i += 10
            value = None if size == 0xFFFF else body[i:i + size].decode('utf-16le')
            size %= 0xFFFF
        else:
            size = body[i + 2]
            i += 3
            data = body[i:i + size]
            value = None if not size else struct.unpack('<d', data)[0] if kind == 0x6D else int.from_bytes(data, 'little', signed=True)
        i += size
        values.append((name[1:], value))
    return values[0][1], dict(values[2:])


def run(sql, args):
    m = re.match(r'\s*EXEC\s+(\S+)(.*)', sql, re.S | re.I)
    if m:
        names, body = procs[m[1].lower()]
        return run(body, dict(zip(names, db.execute('SELECT' + m[2], args).fetchone())))
    for statement in filter(str.strip, sql.split(';')):
        cursor = db.execute(statement, args)
    return cursor


def answer(cursor):
    if not cursor.description:
        return done(cursor.rowcount)
    out = b'\x81' + struct.pack('<H', len(cursor.description))
    for column in cursor.description:
        out += bytes(6) + b'\xE7\x40\x1F' + COLLATION + bytes([len(column[0])]) + column[0].encode('utf-16le')
    rows = cursor.fetchall()
    for row in rows:
        out += b'\xD1'
        for value in row:
            data = str(value).encode('utf-16le')
            out += b'\xFF\xFF' if value is None else struct.pack('<H', len(data)) + data
    return out + done(len(rows))


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        while True:
            kind, body = 0, b''
            while not kind:
                head = self.rfile.read(8)
                if len(head) < 8:
                    return
                body += self.rfile.read(struct.unpack('>H', head[2:4])[0] - 8)
                kind = head[1] & 1 and head[0]
            if kind == 0x12:
                out = PRELOGIN
            elif kind == 0x10:
                out = LOGIN + done(0)
            else:
                with lock:
                    out = answer(run(*params(body)) if kind == 3 else run(body[struct.unpack_from('<I', body)[0]:].decode('utf-16le'), {}))
            self.wfile.write(struct.pack('>BBHHBB', 4, 1, len(out) + 8, 0, 1, 0) + out)


socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', 1433), Handler).serve_forever()
