// SQL Server stand-in: one client connection. Speaks the part of TDS 7.4 that SqlClient uses here (PRELOGIN
// without encryption, LOGIN7, SQL batch, RPC sp_executesql, transaction requests, attention) and answers with
// COLMETADATA / ROW / DONE tokens, or ERROR tokens that SqlClient raises as SqlException.
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

class Session
{
    const byte SQLBatch = 0x01, RPC = 0x03, Reply = 0x04, Attention = 0x06, Login7 = 0x10, TransactionManager = 0x0E, PreLogin = 0x12;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    readonly TcpClient _client;
    readonly NetworkStream _stream;
    int _packetSize = 4096;
    SqliteConnection _db;
    SqliteTransaction _transaction;
    string _database = "master";

    public Session(TcpClient client)
    {
        _client = client;
        _stream = client.GetStream();
    }

    public static SqliteConnection OpenSqlite(string path)
    {
        var db = new SqliteConnection("Data Source=" + path + ";Pooling=False");
        db.Open();
        using var cmd = db.CreateCommand();
        cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=10000;";
        cmd.ExecuteNonQuery();
        return db;
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                byte type;
                byte[] message = ReadMessage(out type);
                if (message == null) break;
                switch (type)
                {
                    case PreLogin: SendPreLogin(); break;
                    case Login7: HandleLogin(message); break;
                    case SQLBatch: HandleBatch(message); break;
                    case RPC: HandleRpc(message); break;
                    case TransactionManager: HandleTransaction(message); break;
                    // Attention is answered at once, but each request has already run to
                    // completion before the next message is read, so nothing is cancelled, unlike
                    // SQL Server, which stops the running request.
                    case Attention:
                        var w = new TokenWriter();
                        w.Done(0xFD, 0x0020, 0, 0);
                        Send(w);
                        break;
                }
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine("stand-in session error: " + e); }
        finally
        {
            _transaction?.Dispose();
            _db?.Dispose();
            _client.Close();
        }
    }

    byte[] ReadMessage(out byte type)
    {
        type = 0;
        var payload = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            if (!ReadExactly(header)) return null;
            type = header[0];
            int length = (header[2] << 8) | header[3];
            var body = new byte[length - 8];
            if (!ReadExactly(body)) return null;
            payload.Write(body);
            if ((header[1] & 0x01) != 0) return payload.ToArray();
        }
    }

    bool ReadExactly(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = _stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    void Send(TokenWriter w, byte type = Reply)
    {
        byte[] data = w.ToArray();
        int max = _packetSize - 8;
        int offset = 0;
        byte packetId = 1;
        do
        {
            int n = Math.Min(max, data.Length - offset);
            bool last = offset + n >= data.Length;
            var packet = new byte[n + 8];
            packet[0] = type;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = packetId++;
            Buffer.BlockCopy(data, offset, packet, 8, n);
            _stream.Write(packet);
            offset += n;
        } while (offset < data.Length);
    }

    void SendPreLogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
        byte[][] values = { new byte[] { 10, 50, 0x06, 0x40, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        byte[] tokens = { 0, 1, 2, 3, 4 };
        var w = new TokenWriter();
        int offset = tokens.Length * 5 + 1;
        for (int i = 0; i < tokens.Length; i++)
        {
            w.Byte(tokens[i]);
            w.UInt16BE(offset);
            w.UInt16BE(values[i].Length);
            offset += values[i].Length;
        }
        w.Byte(0xFF);
        foreach (byte[] v in values) w.Bytes(v);
        Send(w);
    }

    /// <summary>
    /// Accepts every login without reading the user name or password, unlike SQL Server, which
    /// checks them and answers a failed login with error 18456.
    /// </summary>
    void HandleLogin(byte[] m)
    {
        _packetSize = Math.Max(512, BitConverter.ToInt32(m, 8));
        int dbOffset = BitConverter.ToUInt16(m, 68), dbLength = BitConverter.ToUInt16(m, 70);
        string database = Encoding.Unicode.GetString(m, dbOffset, dbLength * 2);
        if (database.Length > 0) _database = database;
        var w = new TokenWriter();
        try
        {
            // Any database name opens: one with no schema script becomes a new empty SQLite file,
            // where SQL Server refuses a database that does not exist with error 4060.
            _db = OpenSqlite(Program.DatabaseFile(_database));
        }
        catch (Exception e)
        {
            w.Error(4060, "Cannot open database \"" + _database + "\": " + e.Message);
            w.Done(0xFD, 0x0002, 0, 0);
            Send(w);
            return;
        }
        w.EnvChange(1, _database, "master");
        w.EnvChange(2, "us_english", "");
        w.EnvChangeBytes(7, Collation, new byte[0]);
        w.EnvChange(4, _packetSize.ToString(), "4096");
        // LOGINACK: interface, TDS 7.4, program name, version 10.50.1600
        var ack = new TokenWriter();
        ack.Byte(1);
        ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.BVarChar("Microsoft SQL Server");
        ack.Bytes(new byte[] { 10, 50, 0x06, 0x40 });
        byte[] a = ack.ToArray();
        w.Byte(0xAD);
        w.UInt16(a.Length);
        w.Bytes(a);
        w.Done(0xFD, 0, 0, 0);
        Send(w);
    }

    static int SkipAllHeaders(byte[] m)
    {
        return BitConverter.ToInt32(m, 0);
    }

    void HandleBatch(byte[] m)
    {
        int start = SkipAllHeaders(m);
        string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
        var w = new TokenWriter();
        Execute(sql, new List<(string Name, object Value)>(), w, false);
        Send(w);
    }

    void HandleRpc(byte[] m)
    {
        var r = new Reader(m, SkipAllHeaders(m));
        int nameLength = r.UInt16();
        string proc = nameLength == 0xFFFF ? "#" + r.UInt16() : r.Unicode(nameLength);
        r.UInt16(); // option flags
        var parameters = new List<(string Name, object Value)>();
        while (r.Position < m.Length)
        {
            string name = r.Unicode(r.Byte());
            r.Byte(); // status flags
            parameters.Add((name, r.TypedValue()));
        }
        var w = new TokenWriter();
        // Only sp_executesql, by name or by procedure id 10, is run; every other procedure,
        // including system ones SQL Server has such as sp_prepare, gets error 2812.
        if (proc == "#10" || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            string sql = (string)parameters[0].Value;
            Execute(sql, parameters.Skip(2).ToList(), w, true);
        }
        else
        {
            w.Error(2812, "Could not find stored procedure '" + proc + "'.");
            w.Done(0xFE, 0x0002, 0, 0);
        }
        Send(w);
    }

    void HandleTransaction(byte[] m)
    {
        var r = new Reader(m, SkipAllHeaders(m));
        int request = r.UInt16();
        var w = new TokenWriter();
        // Every transaction reports this same descriptor, where SQL Server hands out a distinct
        // one; the isolation level in a begin request is ignored, and other requests such as save
        // transaction get only a DONE.
        byte[] descriptor = { 1, 0, 0, 0, 0, 0, 0, 0 };
        switch (request)
        {
            case 5: // begin
                _transaction = _db.BeginTransaction(deferred: true);
                w.EnvChangeBytes(8, descriptor, new byte[0]);
                break;
            case 7: // commit
            case 8: // rollback
                if (request == 7) _transaction?.Commit(); else _transaction?.Rollback();
                _transaction?.Dispose();
                _transaction = null;
                w.EnvChangeBytes(request == 7 ? 9 : 10, new byte[0], descriptor);
                break;
        }
        w.Done(0xFD, 0, 0, 0);
        Send(w);
    }

    void Execute(string tsql, List<(string Name, object Value)> parameters, TokenWriter w, bool inProc)
    {
        if (Program.Log) Console.Error.WriteLine("[" + _database + "] " + tsql + " | " + string.Join(", ", parameters.Select(p => p.Name + "=" + p.Value)));
        byte doneToken = inProc ? (byte)0xFF : (byte)0xFD;
        List<string> statements = TSql.SplitBatch(tsql);
        bool failed = false;
        for (int i = 0; i < statements.Count; i++)
        {
            int more = inProc || i < statements.Count - 1 ? 0x0001 : 0;
            try
            {
                ExecuteStatement(statements[i], parameters, w, doneToken, more);
            }
            catch (Exception e) when (e is SqliteException || e is FormatException || e is InvalidCastException)
            {
                if (Program.Log) Console.Error.WriteLine("  error: " + e.Message);
                // Error numbers are approximated: a message mentioning UNIQUE becomes 2627 and
                // every other failure 50000, not the number SQL Server would raise.
                int number = e.Message.Contains("UNIQUE") ? 2627 : 50000;
                w.Error(number, e.Message);
                w.Done(doneToken, 0x0002 | (inProc ? 1 : 0), 0, 0);
                failed = true;
                // The batch stops at the first failing statement, whereas SQL Server by default
                // ends only the statement for errors such as a key violation and runs the rest.
                break;
            }
        }
        if (inProc)
        {
            w.Byte(0x79);
            w.Int32(failed ? 1 : 0);
            w.Done(0xFE, 0, 0, 0);
        }
        else if (statements.Count == 0)
            w.Done(0xFD, 0, 0, 0);
    }

    void ExecuteStatement(string statement, List<(string Name, object Value)> parameters, TokenWriter result, byte doneToken, int more)
    {
        var w = new TokenWriter();
        string verb = statement.TrimStart().Split(' ', '\n', '\t', '\r', '(')[0].ToUpperInvariant();
        using var cmd = _db.CreateCommand();
        cmd.Transaction = _transaction;
        cmd.CommandText = TSql.Translate(statement);
        foreach (var p in parameters)
            if (cmd.CommandText.Contains(p.Name, StringComparison.OrdinalIgnoreCase))
                cmd.Parameters.Add(new SqliteParameter(p.Name, p.Value ?? DBNull.Value));
        using var reader = cmd.ExecuteReader();
        if (reader.FieldCount > 0)
        {
            var rows = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            List<string> hints = TSql.ResultTypeHints(statement);
            var columns = new List<Column>();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string declared = null;
                try { declared = reader.GetDataTypeName(i); } catch (Exception) { }
                string hint = i < hints.Count ? hints[i] : null;
                // Column types come from a select-list hint, else from SQLite's declared type,
                // handed with the values to Column.For, rather than from the table's schema as in
                // SQL Server.
                columns.Add(Column.For(reader.GetName(i), hint ?? declared, rows.Select(r => r[i])));
            }
            w.ColMetadata(columns);
            foreach (var row in rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < columns.Count; i++) columns[i].WriteValue(w, row[i]);
            }
            w.Done(doneToken, 0x0010 | more, 0xC1, rows.Count);
        }
        else
        {
            while (reader.NextResult()) { }
            int curCmd = verb switch { "INSERT" => 0xC3, "UPDATE" => 0xC5, "DELETE" => 0xC4, _ => 0 };
            w.Done(doneToken, (curCmd == 0 ? 0 : 0x0010) | more, curCmd, curCmd == 0 ? 0 : Math.Max(0, reader.RecordsAffected));
        }
        result.Bytes(w.ToArray());
    }
}

// Reads the values of RPC parameters.
class Reader
{
    readonly byte[] _m;
    public int Position;

    public Reader(byte[] m, int position) { _m = m; Position = position; }

    public byte Byte() => _m[Position++];
    public int UInt16() { int v = BitConverter.ToUInt16(_m, Position); Position += 2; return v; }
    public int Int32() { int v = BitConverter.ToInt32(_m, Position); Position += 4; return v; }
    public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(_m, Position, b, 0, n); Position += n; return b; }
    public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

    static long LittleEndian(byte[] b)
    {
        long v = 0;
        for (int i = b.Length - 1; i >= 0; i--) v = (v << 8) | b[i];
        return v;
    }

    public object TypedValue()
    {
        byte type = Byte();
        switch (type)
        {
            case 0x30: return (long)Byte();
            case 0x32: return (long)Byte();
            case 0x34: return (long)BitConverter.ToInt16(Bytes(2));
            case 0x38: return (long)Int32();
            case 0x7F: return BitConverter.ToInt64(Bytes(8));
            case 0x3E: return BitConverter.ToDouble(Bytes(8));
            case 0x3B: return (double)BitConverter.ToSingle(Bytes(4));
            case 0x3D: return DateTimeValue(Bytes(8));
            case 0x26: // INTN
            {
                Byte();
                int n = Byte();
                if (n == 0) return null;
                byte[] b = Bytes(n);
                return n switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) };
            }
            case 0x68: // BITN
            {
                Byte();
                int n = Byte();
                return n == 0 ? null : (object)(long)(Byte() != 0 ? 1 : 0);
            }
            case 0x6D: // FLTN
            {
                Byte();
                int n = Byte();
                if (n == 0) return null;
                return n == 4 ? (double)BitConverter.ToSingle(Bytes(4)) : BitConverter.ToDouble(Bytes(8));
            }
            case 0x6E: // MONEYN
            {
                Byte();
                int n = Byte();
                if (n == 0) return null;
                byte[] b = Bytes(n);
                long raw = n == 4 ? BitConverter.ToInt32(b) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                // Money, like decimal and numeric below, becomes a double, losing the exact
                // decimal value that SQL Server keeps for these types.
                return (double)(raw / 10000m);
            }
            case 0x6F: // DATETIMN
            {
                Byte();
                int n = Byte();
                if (n == 0) return null;
                return DateTimeValue(Bytes(n));
            }
            case 0x6A:
            case 0x6C: // DECIMALN / NUMERICN
            {
                Byte();
                Byte();
                int scale = Byte();
                int n = Byte();
                if (n == 0) return null;
                byte sign = Byte();
                byte[] b = Bytes(n - 1);
                var bits = new int[4];
                for (int i = 0; i < 3 && i * 4 < b.Length; i++) bits[i] = BitConverter.ToInt32(b, i * 4);
                var d = new decimal(bits[0], bits[1], bits[2], sign == 0, (byte)scale);
                return (double)d;
            }
            case 0x24: // GUID
            {
                Byte();
                int n = Byte();
                return n == 0 ? null : new Guid(Bytes(16)).ToString();
            }
            case 0x28: // DATEN
            {
                int n = Byte();
                if (n == 0) return null;
                return Values.Date(new DateTime(1, 1, 1).AddDays(LittleEndian(Bytes(3))));
            }
            case 0x29: // TIMEN
            {
                int scale = Byte();
                int n = Byte();
                if (n == 0) return null;
                return Values.Time(TimeSpan.FromTicks(LittleEndian(Bytes(n)) * (long)Math.Pow(10, 7 - scale)));
            }
            case 0x2A: // DATETIME2N
            {
                int scale = Byte();
                int n = Byte();
                if (n == 0) return null;
                long time = LittleEndian(Bytes(n - 3)) * (long)Math.Pow(10, 7 - scale);
                return Values.DateTime2(new DateTime(1, 1, 1).AddDays(LittleEndian(Bytes(3))).AddTicks(time));
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
            {
                int max = UInt16();
                bool unicode = type == 0xE7 || type == 0xEF;
                bool binary = type == 0xA5 || type == 0xAD;
                if (!binary) Bytes(5);
                byte[] data;
                if (max == 0xFFFF)
                    data = Plp();
                else
                {
                    int n = UInt16();
                    data = n == 0xFFFF ? null : Bytes(n);
                }
                if (data == null) return null;
                if (binary) return data;
                return unicode ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            case 0x23: case 0x63: case 0x22: // TEXT / NTEXT / IMAGE
            {
                Int32();
                if (type != 0x22) Bytes(5);
                int n = Int32();
                if (n < 0) return null;
                byte[] data = Bytes(n);
                if (type == 0x22) return data;
                return type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
            }
            default:
                throw new NotSupportedException("TDS type 0x" + type.ToString("X2"));
        }
    }

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(Bytes(8));
        if (total == ulong.MaxValue) return null;
        var data = new MemoryStream();
        while (true)
        {
            int chunk = Int32();
            if (chunk == 0) break;
            data.Write(Bytes(chunk));
        }
        return data.ToArray();
    }

    static string DateTimeValue(byte[] b)
    {
        if (b.Length == 4)
            return Values.DateTime(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2)));
        int days = BitConverter.ToInt32(b, 0);
        uint ticks = BitConverter.ToUInt32(b, 4);
        return Values.DateTime(new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * 10000000m / 300m)));
    }
}

// How dates and times are stored as SQLite text.
static class Values
{
    public static string DateTime(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    public static string DateTime2(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
    public static string Date(DateTime d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    public static string Time(TimeSpan t) => t.ToString("hh\\:mm\\:ss\\.fffffff", CultureInfo.InvariantCulture);

    public static DateTime ParseDateTime(object v) =>
        v is string s ? System.DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.None) : Convert.ToDateTime(v, CultureInfo.InvariantCulture);
}
