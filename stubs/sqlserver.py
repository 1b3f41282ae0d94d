# Stands in for SQL Server, which can't be had here: answers SqlClient on 127.0.0.1:1433 and runs each SQL batch in the SQLite file named as its argument.
import socketserver, sqlite3, struct, sys


def name(text):
    return bytes([len(text)]) + text.encode('utf-16le')


def done(count):
    return b'\xfd' + struct.pack('<HHQ', 0x10, 0, count)


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        db = sqlite3.connect(sys.argv[1])
        while head := self.rfile.read(8):
            body = self.rfile.read(struct.unpack('>H', head[2:4])[0] - 8)
            if head[0] == 0x12:
                out = b'\0\0\x0b\0\x06\1\0\x11\0\1\xff' + bytes(6) + b'\2'
            elif head[0] == 0x10:
                ack = b'\1\x74\0\0\4' + name('sqlserver.py') + bytes(4)
                out = b'\xad' + struct.pack('<H', len(ack)) + ack + done(0)
            else:
                cur = db.execute(body[struct.unpack('<I', body[:4])[0]:].decode('utf-16le'))
                out = b'\x81' + struct.pack('<H', len(cur.description))
                for column in cur.description:
                    out += struct.pack('<IHBH', 0, 1, 0xe7, 8000) + b'\x09\x04\xd0\x00\x34' + name(column[0])
                rows = cur.fetchall()
                for row in rows:
                    out += b'\xd1'
                    for value in row:
                        data = str(value).encode('utf-16le')
                        out += b'\xff\xff' if value is None else struct.pack('<H', len(data)) + data
                out += done(len(rows))
            for i in range(0, len(out), 4088):
                part = out[i:i + 4088]
                self.wfile.write(struct.pack('>BBHI', 4, i + 4088 >= len(out), len(part) + 8, 0) + part)


socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', 1433), Handler).serve_forever()
