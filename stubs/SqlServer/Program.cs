// Stand-in for SQL Server, which can't be had here. It listens on 127.0.0.1 (port 1433 unless one is
// given), speaks the part of TDS 7.4 that Mono's SqlClient uses, translates the T-SQL that the program
// and db/schema.sql use for SQLite and runs it on an in-memory SQLite database. The .sql files named on
// the command line run at start, in batches split at GO lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

static class SqlServerStandIn
{
    const RegexOptions Ci = RegexOptions.IgnoreCase;
    /// <summary>
    /// Tables and rows live only in memory and are lost when this process exits, unlike SQL Server,
    /// which keeps them on disk.
    /// </summary>
    static readonly SqliteConnection Db = new SqliteConnection("Data Source=:memory:");
    static readonly Dictionary<string, string> Procedures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    enum Kind { Int, Date, Text, Binary }

    class ResultSet
    {
        public string[] Names;
        public Kind[] Kinds;
        public List<object[]> Rows = new List<object[]>();
    }

    static void Main(string[] args)
    {
        Db.Open();
        int port = 1433;
        foreach (string arg in args)
        {
            if (int.TryParse(arg, out int number)) { port = number; continue; }
            foreach (string batch in Regex.Split(File.ReadAllText(arg), @"^\s*GO\s*$", RegexOptions.Multiline | Ci))
                if (batch.Trim().Length > 0) Execute(batch, new Dictionary<string, object>(), out _);
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    // ---------- SQL ----------

    /// <summary>Runs a batch: a CREATE PROCEDURE is kept, a procedure's name (or EXEC name) runs its
    /// body, anything else runs as it is. Parameters bind by name.</summary>
    static List<ResultSet> Execute(string sql, Dictionary<string, object> parameters, out int affected)
    {
        affected = -1;
        var sets = new List<ResultSet>();
        // Only the text after AS is kept and the declared parameters are dropped, so a call binds
        // whatever parameters it sends by name, unlike SQL Server, which rejects a call that omits
        // a parameter with no default.
        Match create = Regex.Match(sql, @"^(?:\s*--[^\n]*\n)*\s*CREATE\s+PROC(?:EDURE)?\s+(?:\[?\w+\]?\.)?\[?(\w+)\]?.*?\bAS\b(.*)$", RegexOptions.Singleline | Ci);
        if (create.Success)
        {
            Procedures[create.Groups[1].Value] = create.Groups[2].Value;
            return sets;
        }
        // A procedure runs only when called by its name alone, taking its values from the RPC
        // parameters; an EXEC with arguments written in the text is not matched here, though SQL
        // Server accepts it.
        Match call = Regex.Match(sql, @"^\s*(?:EXEC(?:UTE)?\s+)?(?:\[?dbo\]?\.)?\[?(\w+)\]?\s*;?\s*$", Ci);
        if (call.Success && Procedures.TryGetValue(call.Groups[1].Value, out string body)) sql = body;

        // Every statement from every connection runs one at a time on one shared connection,
        // unlike SQL Server's separate sessions.
        lock (Db)
        {
            using (SqliteCommand cmd = Db.CreateCommand())
            {
                cmd.CommandText = Translate(sql);
                if (cmd.CommandText.Trim().Length == 0) return sets;
                foreach (var p in parameters) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount == 0) continue;
                        var set = new ResultSet { Names = new string[reader.FieldCount], Kinds = new Kind[reader.FieldCount] };
                        var declared = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            set.Names[i] = reader.GetName(i);
                            declared[i] = reader.GetDataTypeName(i).ToUpperInvariant();
                        }
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            set.Rows.Add(row);
                        }
                        for (int i = 0; i < set.Kinds.Length; i++)
                            set.Kinds[i] = KindOf(declared[i], set.Rows.Select(r => r[i]).FirstOrDefault(v => v != DBNull.Value));
                        sets.Add(set);
                    } while (reader.NextResult());
                    affected = reader.RecordsAffected;
                }
            }
        }
        return sets;
    }

    /// <summary>A column takes its declared type; a computed one the type of its values.</summary>
    static Kind KindOf(string declared, object value)
    {
        if (declared.Contains("DATE")) return Kind.Date;
        if (value is long) return Kind.Int;
        if (value is byte[]) return Kind.Binary;
        if (value != null || declared.Contains("CHAR") || declared.Contains("TEXT")) return Kind.Text;
        return declared.Contains("INT") ? Kind.Int : Kind.Binary;
    }

    /// <summary>The T-SQL that the program and schema use, in SQLite's words.</summary>
    static string Translate(string sql)
    {
        // CREATE DATABASE and USE lines are dropped, so there is just one database; T-SQL beyond
        // these few rewrites goes to SQLite as written.
        sql = Regex.Replace(sql, @"^\s*(CREATE\s+DATABASE|USE)\b.*$", "", RegexOptions.Multiline | Ci);
        sql = Regex.Replace(sql, @"\bSET\s+NOCOUNT\s+ON\s*;?", "", Ci);
        sql = Regex.Replace(sql, @"(?:\[?\w+\]?\.)?\[?dbo\]?\.(\[?\w+\]?)", "$1", Ci);
        sql = Regex.Replace(sql, @"\(\s*MAX\s*\)", "", Ci);
        sql = Regex.Replace(sql, @"\bGETDATE\s*\(\s*\)", "datetime('now','localtime')", Ci);
        var cast = new Regex(@"\bCAST\s*\(", Ci);
        for (Match c = cast.Match(sql); c.Success; c = cast.Match(sql, c.Index + 1))
        {
            int start = c.Index + c.Length, end = start;
            for (int depth = 1; depth > 0; end++) depth += sql[end] == '(' ? 1 : sql[end] == ')' ? -1 : 0;
            Match asDate = Regex.Match(sql.Substring(start, end - 1 - start), @"^(.*)\s+AS\s+DATE\s*$", RegexOptions.Singleline | Ci);
            if (asDate.Success) sql = sql.Substring(0, c.Index) + "date(" + asDate.Groups[1].Value + ")" + sql.Substring(end);
        }
        Match top = Regex.Match(sql, @"\bSELECT\s+TOP\s+(\d+)", Ci);
        if (top.Success)
            sql = sql.Substring(0, top.Index) + "SELECT" + sql.Substring(top.Index + top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
        return sql;
    }

    // ---------- TDS ----------

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            try
            {
                while (ReadMessage(stream, out byte type, out byte[] data))
                {
                    var reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                    if (type == 0x12) PreloginReply(reply);
                    else if (type == 0x10) LoginReply(reply);
                    else
                    {
                        try
                        {
                            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                            string sql = type == 0x03 ? ReadRpc(data, parameters) : Encoding.Unicode.GetString(data, Skip(data), data.Length - Skip(data));
                            List<ResultSet> sets = Execute(sql, parameters, out int affected);
                            foreach (ResultSet set in sets) WriteResultSet(reply, set);
                            Done(reply, (ushort)(affected >= 0 ? 0x10 : 0), affected);
                        }
                        catch (Exception ex)
                        {
                            reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                            WriteError(reply, ex.Message);
                            Done(reply, 0x02, 0);
                        }
                    }
                    WriteMessage(stream, ((MemoryStream)reply.BaseStream).ToArray());
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }
    }

    /// <summary>Reads packets up to the one with the end-of-message bit.</summary>
    static bool ReadMessage(Stream stream, out byte type, out byte[] data)
    {
        var message = new MemoryStream();
        type = 0;
        while (true)
        {
            byte[] header = ReadExactly(stream, 8);
            if (header == null) { data = null; return false; }
            type = header[0];
            byte[] body = ReadExactly(stream, (header[2] << 8 | header[3]) - 8);
            if (body == null) { data = null; return false; }
            message.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0) { data = message.ToArray(); return true; }
        }
    }

    static byte[] ReadExactly(Stream stream, int count)
    {
        var buffer = new byte[count];
        for (int read = 0, n; read < count; read += n)
            if ((n = stream.Read(buffer, read, count - read)) == 0) return null;
        return buffer;
    }

    static void WriteMessage(Stream stream, byte[] data)
    {
        const int room = 8000 - 8;
        byte id = 1;
        for (int offset = 0; offset < data.Length || offset == 0; offset += room)
        {
            int length = Math.Min(room, data.Length - offset);
            bool last = offset + room >= data.Length;
            byte[] header = { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id++, 0 };
            stream.Write(header, 0, 8);
            stream.Write(data, offset, length);
            if (last) break;
        }
    }

    static void PreloginReply(BinaryWriter w)
    {
        // VERSION at offset 11 (6 bytes), ENCRYPTION at 17 (1 byte): 2, not supported, so no TLS.
        w.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 16, 0, 0x03, 0xE8, 0, 0, 0x02 });
    }

    /// <summary>
    /// The login packet is never read: any user, password and database are accepted and the client
    /// is always told BiometricDB, whereas SQL Server checks the credentials.
    /// </summary>
    static void LoginReply(BinaryWriter w)
    {
        EnvChange(w, 1, BVarChar("BiometricDB"), BVarChar("master"));
        EnvChange(w, 7, new[] { (byte)Collation.Length }.Concat(Collation).ToArray(), new byte[] { 0 });
        EnvChange(w, 2, BVarChar("us_english"), BVarChar(""));
        byte[] name = BVarChar("Microsoft SQL Server");
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + name.Length + 4));
        w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
        w.Write(name);
        w.Write(new byte[] { 16, 0, 0x03, 0xE8 });
        EnvChange(w, 4, BVarChar("8000"), BVarChar("4096"));
        Done(w, 0, 0);
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write(newValue);
        w.Write(oldValue);
    }

    static byte[] BVarChar(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();

    /// <summary>The client takes a count as rows affected only when the command is not a SELECT (0xC1).</summary>
    static void Done(BinaryWriter w, ushort status, long count, ushort command = 0)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write(command);
        w.Write(Math.Max(count, 0));
    }

    /// <summary>
    /// Every error goes out as number 50000, state 1, severity 16 with the SQLite message, where
    /// SQL Server sends each error's own number.
    /// </summary>
    static void WriteError(BinaryWriter w, string message)
    {
        byte[] text = Encoding.Unicode.GetBytes(message), server = BVarChar("stand-in");
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
        w.Write(50000);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)message.Length);
        w.Write(text);
        w.Write(server);
        w.Write((byte)0);
        w.Write(1);
    }

    static void WriteResultSet(BinaryWriter w, ResultSet set)
    {
        w.Write((byte)0x81);
        w.Write((ushort)set.Names.Length);
        for (int i = 0; i < set.Names.Length; i++)
        {
            w.Write(0);                 // user type
            w.Write((ushort)0x0001);    // nullable
            switch (set.Kinds[i])
            {
                // Integer columns always go out as 8-byte integers, so the client reads an INT
                // column as a long, unlike SQL Server, which sends the declared width.
                case Kind.Int: w.Write(new byte[] { 0x26, 8 }); break;
                case Kind.Date: w.Write(new byte[] { 0x6F, 8 }); break;
                case Kind.Text: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                case Kind.Binary: w.Write((byte)0xA5); w.Write((ushort)8000); break;
            }
            w.Write(BVarChar(set.Names[i]));
        }
        foreach (object[] row in set.Rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                object v = row[i];
                bool isNull = v == DBNull.Value;
                switch (set.Kinds[i])
                {
                    case Kind.Int:
                        if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); }
                        break;
                    case Kind.Date:
                        if (isNull) { w.Write((byte)0); break; }
                        DateTime when = DateTime.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                        w.Write((byte)8);
                        w.Write((int)(when.Date - new DateTime(1900, 1, 1)).TotalDays);
                        w.Write((uint)Math.Round(when.TimeOfDay.TotalMilliseconds * 3 / 10));
                        break;
                    default:
                        byte[] bytes = isNull ? null : v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                        if (bytes == null) w.Write((ushort)0xFFFF); else { w.Write((ushort)bytes.Length); w.Write(bytes); }
                        break;
                }
            }
        }
        Done(w, 0x11, set.Rows.Count, 0xC1);
    }

    /// <summary>Where the request's text or call starts, after ALL_HEADERS.</summary>
    static int Skip(byte[] data) => BitConverter.ToInt32(data, 0);

    /// <summary>Reads an RPC: sp_executesql gives its statement, a procedure call its name; the
    /// named parameters go into parameters.</summary>
    static string ReadRpc(byte[] data, Dictionary<string, object> parameters)
    {
        var r = new BinaryReader(new MemoryStream(data), Encoding.Unicode);
        r.BaseStream.Position = Skip(data);
        ushort nameLength = r.ReadUInt16();
        // Only sp_executesql may be named by number; SQL Server also takes its other numbered
        // procedures.
        string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : throw new NotSupportedException("Only sp_executesql is supported by number."))
                                                : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
        r.ReadUInt16(); // options
        var unnamed = new List<object>();
        while (r.BaseStream.Position < data.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte(); // status
            object value = ReadValue(r);
            if (name.Length == 0 || (procedure == "sp_executesql" && (name == "@stmt" || name == "@params"))) unnamed.Add(value);
            else parameters[name] = value;
        }
        return procedure == "sp_executesql" ? (string)unnamed[0] : procedure;
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: // INTN
            case 0x6F: // DATETIMN
                r.ReadByte();
                int length = r.ReadByte();
                if (length == 0) return null;
                if (type == 0x6F)
                    return new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() * 10 / 3.0));
                return length == 8 ? r.ReadInt64() : length == 4 ? r.ReadInt32() : length == 2 ? r.ReadInt16() : (long)r.ReadByte();
            case 0xE7: // NVARCHAR
            case 0xA5: // VARBINARY
                ushort max = r.ReadUInt16();
                if (type == 0xE7) r.ReadBytes(5);
                byte[] bytes;
                if (max == 0xFFFF)
                {
                    if (r.ReadUInt64() == ulong.MaxValue) return null;
                    var plp = new MemoryStream();
                    for (int chunk; (chunk = r.ReadInt32()) > 0;) plp.Write(r.ReadBytes(chunk), 0, chunk);
                    bytes = plp.ToArray();
                }
                else
                {
                    ushort size = r.ReadUInt16();
                    if (size == 0xFFFF) return null;
                    bytes = r.ReadBytes(size);
                }
                return type == 0xE7 ? (object)Encoding.Unicode.GetString(bytes) : bytes;
            default:
                // Only int, datetime, nvarchar and varbinary parameters are read; a bit or decimal
                // parameter, which SQL Server accepts, ends the request here with an error.
                throw new NotSupportedException($"Parameter type 0x{type:X2} is not supported.");
        }
    }
}
