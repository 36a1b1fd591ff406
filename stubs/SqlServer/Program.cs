// Stand-in for SQL Server, which can't be had here. It loads its database from the SQL script named on its command
// line, listens on 127.0.0.1:1433 (where "Data Source=." connects) and speaks the part of TDS that SqlClient uses:
// PRELOGIN, LOGIN7 and SQL batches. Sign-in is not rebuilt: every login is accepted without checking a name or
// password. Each batch runs on SQLite and is answered with its real rows, or with an ERROR token when SQLite refuses it.
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

var database = new SqliteConnection("Data Source=:memory:");
database.Open();
using (var load = database.CreateCommand()) {
    load.CommandText = File.ReadAllText(args[0]);
    load.ExecuteNonQuery();
}
var listener = new TcpListener(IPAddress.Loopback, 1433);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
while (true) {
    var client = listener.AcceptTcpClient();
    _ = Task.Run(() => Tds.Serve(client, database));
}

static class Tds {
    public static void Serve(TcpClient client, SqliteConnection database) {
        using (client) {
            var stream = client.GetStream();
            try {
                while (true) {
                    var (type, message) = Read(stream);
                    if (type == 0x12) Send(stream, Prelogin());
                    else if (type == 0x10) Send(stream, Login(message));
                    else if (type == 0x01) lock (database) Send(stream, Batch(database, message));
                }
            } catch (EndOfStreamException) {
            } catch (IOException) {
            }
        }
    }

    /// <summary>One message: the payloads of its packets up to the one whose status marks it last.</summary>
    static (byte, byte[]) Read(Stream stream) {
        var message = new MemoryStream();
        var header = new byte[8];
        do {
            stream.ReadExactly(header);
            var payload = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(payload);
            message.Write(payload);
        } while ((header[1] & 1) == 0);
        return (header[0], message.ToArray());
    }

    static void Send(Stream stream, byte[] message) {
        byte packetId = 1;
        for (int offset = 0; offset < message.Length || offset == 0; offset += 4088) {
            int length = Math.Min(4088, message.Length - offset);
            bool last = offset + length >= message.Length;
            stream.Write([0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0]);
            stream.Write(message, offset, length);
            if (last) break;
        }
    }

    /// <summary>VERSION, ENCRYPTION not supported, INSTOPT, THREADID empty, MARS off.</summary>
    static byte[] Prelogin() {
        return [0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF,
            16, 0, 0, 0, 0, 0, 0x02, 0x00, 0x00];
    }

    /// <summary>Switches to the database that the login names, sets the packet size, and acknowledges.</summary>
    static byte[] Login(byte[] login) {
        string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), 2 * BitConverter.ToUInt16(login, 70));
        var tokens = new Writer();
        tokens.Token(0xE3, body => { body.Write((byte)1); body.BVarChar(database); body.BVarChar("master"); });
        tokens.Token(0xE3, body => { body.Write((byte)4); body.BVarChar("4096"); body.BVarChar("4096"); });
        tokens.Token(0xAD, body => { body.Write((byte)1); body.Write([0x74, 0, 0, 4]); body.BVarChar("SQL Server stand-in"); body.Write(16); });
        tokens.Done(0, 0);
        return tokens.ToArray();
    }

    /// <summary>Runs the batch's text, which follows ALL_HEADERS, whose first 4 bytes are its length.</summary>
    static byte[] Batch(SqliteConnection database, byte[] batch) {
        int headers = BitConverter.ToInt32(batch, 0);
        string sql = Encoding.Unicode.GetString(batch, headers, batch.Length - headers);
        var tokens = new Writer();
        try {
            using var command = database.CreateCommand();
            command.CommandText = sql;
            using var reader = command.ExecuteReader();
            if (reader.FieldCount == 0) {
                tokens.Done(0x10, Math.Max(reader.RecordsAffected, 0));
                return tokens.ToArray();
            }
            var rows = new List<object[]>();
            while (reader.Read()) {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            var types = Enumerable.Range(0, reader.FieldCount).Select(i => ColumnType(reader, rows, i)).ToArray();
            tokens.Write((byte)0x81);
            tokens.Write((ushort)types.Length);
            for (int i = 0; i < types.Length; i++) {
                tokens.Write(0);
                tokens.Write((ushort)1);
                if (types[i] == 0xE7) tokens.Write([0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34]);
                else tokens.Write([types[i], 8]);
                tokens.BVarChar(reader.GetName(i));
            }
            foreach (var row in rows) {
                tokens.Write((byte)0xD1);
                for (int i = 0; i < types.Length; i++) tokens.Value(types[i], row[i]);
            }
            tokens.Done(0x10, rows.Count);
        } catch (SqliteException error) {
            tokens = new Writer();
            tokens.Token(0xAA, body => {
                body.Write(50000); body.Write((byte)1); body.Write((byte)16);
                body.Write((ushort)error.Message.Length); body.Write(Encoding.Unicode.GetBytes(error.Message));
                body.BVarChar("SQL Server stand-in"); body.BVarChar(""); body.Write(1);
            });
            tokens.Done(0x02, 0);
        }
        return tokens.ToArray();
    }

    /// <summary>MONEYN for a column declared money, else by its values: INTN, FLTN or NVARCHAR.</summary>
    static byte ColumnType(SqliteDataReader reader, List<object[]> rows, int column) {
        if (reader.GetDataTypeName(column).Contains("money", StringComparison.OrdinalIgnoreCase)) return 0x6E;
        object value = rows.Select(row => row[column]).FirstOrDefault(value => value is not DBNull);
        return value is long ? (byte)0x26 : value is double ? (byte)0x6D : (byte)0xE7;
    }

    class Writer : BinaryWriter {
        public Writer() : base(new MemoryStream(), Encoding.Unicode) { }

        public byte[] ToArray() {
            return ((MemoryStream)BaseStream).ToArray();
        }

        public void BVarChar(string text) {
            Write((byte)text.Length);
            Write(Encoding.Unicode.GetBytes(text));
        }

        /// <summary>A token whose body is prefixed by its length.</summary>
        public void Token(byte token, Action<Writer> writeBody) {
            var body = new Writer();
            writeBody(body);
            Write(token);
            Write((ushort)body.BaseStream.Length);
            Write(body.ToArray());
        }

        public void Done(ushort status, long count) {
            Write((byte)0xFD);
            Write(status);
            Write((ushort)0);
            Write(count);
        }

        public void Value(byte type, object value) {
            if (type == 0xE7) {
                if (value is DBNull) { Write((ushort)0xFFFF); return; }
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value));
                Write((ushort)text.Length);
                Write(text);
            } else if (value is DBNull) {
                Write((byte)0);
            } else {
                Write((byte)8);
                if (type == 0x26) Write(Convert.ToInt64(value));
                else if (type == 0x6D) Write(Convert.ToDouble(value));
                else {
                    long money = (long)Math.Round(Convert.ToDecimal(value) * 10000);
                    Write((int)(money >> 32));
                    Write((uint)money);
                }
            }
        }
    }
}
