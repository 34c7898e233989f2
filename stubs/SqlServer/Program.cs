// Stand-in for SQL Server, which can't be had here: a small server that speaks SQL Server's wire
// protocol (TDS 7.4) to System.Data.SqlClient on 127.0.0.1 and hands the SQL to SQLite.
// It turns the T-SQL that the site's data classes send (TOP n, NEWID(), CONVERT(datetime, x, 105),
// + between a string literal and a column) into SQLite's, and answers with bigint and nvarchar
// columns, row counts and errors. It is not SQL Server and knows only what the site sends.
// Usage: SqlServer <port> <database file> [<schema.sql>, applied when the database file is new]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

static class Program
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly object DbLock = new object();
    static SqliteConnection db;
    static Encoding cp1252;

    static void Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        cp1252 = Encoding.GetEncoding(1252);
        bool isNew = !File.Exists(args[1]);
        db = new SqliteConnection("Data Source=" + args[1]);
        db.Open();
        db.CreateFunction<string, string>("convert105", Convert105);
        if (isNew && args.Length > 2)
        {
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = Translate(File.ReadAllText(args[2]));
                cmd.ExecuteNonQuery();
            }
        }
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    /// <summary>CONVERT(datetime, x, 105): dd-mm-yyyy text to a sortable date; anything else is an error.</summary>
    static string Convert105(string text)
    {
        if (text == null) return null;
        DateTime date;
        if (!DateTime.TryParseExact(text.Trim(), new[] { "d-M-yyyy", "d/M/yyyy", "d.M.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            throw new InvalidOperationException("Conversion failed when converting date and/or time from character string.");
        // Gives yyyy-MM-dd text in this stub, unlike SQL Server's CONVERT, which yields a datetime
        // value; dates here compare and sort as that text.
        return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    /// <summary>Turns the T-SQL that the site uses into SQLite's, leaving string literals as they are.</summary>
    public static string Translate(string sql)
    {
        string[] parts = Regex.Split(sql, "('(?:[^']|'')*')");
        string limit = "";
        for (int i = 0; i < parts.Length; i += 2)
        {
            string code = parts[i];
            if (i == 0)
            {
                Match top = Regex.Match(code, @"^\s*select\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
                if (top.Success)
                {
                    limit = " limit " + top.Groups[1].Value;
                    code = "select " + code.Substring(top.Length);
                }
            }
            if (i > 0) code = Regex.Replace(code, @"^\s*\+", " ||");
            if (i < parts.Length - 1) code = Regex.Replace(code, @"\+\s*$", "|| ");
            code = Regex.Replace(code, @"newid\s*\(\s*\)", "random()", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"convert\s*\(\s*datetime\s*,\s*([^,()]+?)\s*,\s*105\s*\)", "convert105($1)", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\(\s*max\s*\)", "", RegexOptions.IgnoreCase);
            parts[i] = code;
        }
        return string.Concat(parts) + limit;
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            try
            {
                byte type;
                byte[] message;
                while ((message = ReadMessage(stream, out type)) != null)
                {
                    if (type == 0x12) Send(stream, PreloginAnswer());
                    else if (type == 0x10) Send(stream, LoginAnswer());
                    else if (type == 0x01) Send(stream, Run(Ucs2(message, HeadersLength(message), message.Length - HeadersLength(message)), new List<KeyValuePair<string, object>>(), 0xFD));
                    else if (type == 0x03) Send(stream, Rpc(message));
                    else Send(stream, Done(0xFD, 0, 0));
                }
            }
            catch (IOException) { }
        }
    }

    static byte[] ReadMessage(Stream stream, out byte type)
    {
        var body = new MemoryStream();
        type = 0;
        while (true)
        {
            byte[] header = ReadExact(stream, 8);
            if (header == null) return null;
            type = header[0];
            byte[] data = ReadExact(stream, ((header[2] << 8) | header[3]) - 8);
            if (data == null) return null;
            body.Write(data, 0, data.Length);
            if ((header[1] & 0x01) != 0) return body.ToArray();
        }
    }

    static byte[] ReadExact(Stream stream, int count)
    {
        var buffer = new byte[count];
        for (int read = 0; read < count;)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n <= 0) return null;
            read += n;
        }
        return buffer;
    }

    static void Send(Stream stream, byte[] payload)
    {
        const int size = 4096;
        byte packetId = 1;
        for (int offset = 0; offset < payload.Length || offset == 0; offset += size - 8)
        {
            int length = Math.Min(size - 8, payload.Length - offset);
            bool last = offset + length >= payload.Length;
            var packet = new byte[length + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = packetId++;
            Array.Copy(payload, offset, packet, 8, length);
            stream.Write(packet, 0, packet.Length);
            if (last) break;
        }
    }

    static byte[] PreloginAnswer()
    {
        // VERSION at offset 11 (6 bytes), ENCRYPTION at 17 (1 byte: not supported), terminator.
        return new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 0x02 };
    }

    /// <summary>
    /// The login message is never read, so any user name and password are accepted in this stub,
    /// unlike SQL Server, which checks them.
    /// </summary>
    static byte[] LoginAnswer()
    {
        var o = new MemoryStream();
        o.Write(new byte[] { 0xE3, 8, 0, 7, 5 });
        o.Write(Collation);
        o.WriteByte(0);
        byte[] name = Encoding.Unicode.GetBytes("SqlServer stand-in");
        var ack = new MemoryStream();
        ack.Write(new byte[] { 1, 0x74, 0, 0, 0x04, (byte)(name.Length / 2) });
        ack.Write(name);
        ack.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        o.WriteByte(0xAD);
        o.Write(BitConverter.GetBytes((ushort)ack.Length));
        o.Write(ack.ToArray());
        o.Write(Done(0xFD, 0, 0));
        return o.ToArray();
    }

    static int HeadersLength(byte[] message)
    {
        return BitConverter.ToInt32(message, 0);
    }

    static string Ucs2(byte[] data, int offset, int length)
    {
        return Encoding.Unicode.GetString(data, offset, length);
    }

    /// <summary>sp_executesql: @stmt, @params, then the named parameters.</summary>
    static byte[] Rpc(byte[] m)
    {
        // The procedure name is skipped unread and the first parameter is run as SQL, so every RPC
        // acts as sp_executesql in this stub, unlike SQL Server, which runs the procedure it
        // names.
        int p = HeadersLength(m);
        int nameLength = BitConverter.ToUInt16(m, p);
        p += nameLength == 0xFFFF ? 4 : 2 + nameLength * 2;
        p += 2;
        var values = new List<KeyValuePair<string, object>>();
        while (p < m.Length)
        {
            string name = Ucs2(m, p + 1, m[p] * 2);
            p += 1 + m[p] * 2 + 1;
            values.Add(new KeyValuePair<string, object>(name, ReadValue(m, ref p)));
        }
        return Run((string)values[0].Value, values.Skip(2).ToList(), 0xFE);
    }

    static object ReadValue(byte[] m, ref int p)
    {
        byte type = m[p++];
        switch (type)
        {
            case 0x26:
                p++;
                int size = m[p++];
                p += size;
                return size == 0 ? (object)null : size == 8 ? BitConverter.ToInt64(m, p - 8) : size == 4 ? BitConverter.ToInt32(m, p - 4) : size == 2 ? BitConverter.ToInt16(m, p - 2) : (long)m[p - 1];
            case 0x38:
                p += 4;
                return BitConverter.ToInt32(m, p - 4);
            case 0x7F:
                p += 8;
                return BitConverter.ToInt64(m, p - 8);
            case 0x63:
            case 0x23:
                p += 4 + 5;
                int textLength = BitConverter.ToInt32(m, p);
                p += 4;
                if (textLength < 0) return null;
                p += textLength;
                return Text(type, m, p - textLength, textLength);
            default:
                int max = BitConverter.ToUInt16(m, p);
                p += 2 + 5;
                if (max != 0xFFFF)
                {
                    int length = BitConverter.ToUInt16(m, p);
                    p += 2;
                    if (length == 0xFFFF) return null;
                    p += length;
                    return Text(type, m, p - length, length);
                }
                if (BitConverter.ToUInt64(m, p) == ulong.MaxValue)
                {
                    p += 8;
                    return null;
                }
                p += 8;
                var plp = new MemoryStream();
                for (int chunk; (chunk = BitConverter.ToInt32(m, p)) != 0; p += chunk)
                {
                    p += 4;
                    plp.Write(m, p, chunk);
                }
                p += 4;
                return Text(type, plp.ToArray(), 0, (int)plp.Length);
        }
    }

    static string Text(byte type, byte[] data, int offset, int length)
    {
        return type == 0xE7 || type == 0xEF || type == 0x63 ? Ucs2(data, offset, length) : cp1252.GetString(data, offset, length);
    }

    static byte[] Run(string sql, List<KeyValuePair<string, object>> parameters, byte doneToken)
    {
        var o = new MemoryStream();
        try
        {
            // All client threads share one SQLite connection under this lock, so statements run
            // one at a time and share one connection's state, unlike SQL Server's separate
            // sessions.
            lock (DbLock)
            {
                using (SqliteCommand cmd = db.CreateCommand())
                {
                    cmd.CommandText = Translate(sql);
                    foreach (var parameter in parameters)
                        cmd.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
                    long count;
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.FieldCount > 0)
                        {
                            count = WriteRows(o, reader);
                            while (reader.NextResult()) { }
                        }
                        else
                        {
                            while (reader.NextResult()) { }
                            count = reader.RecordsAffected;
                        }
                    }
                    o.Write(Done(doneToken, 0x10, count));
                }
            }
        }
        catch (Exception e)
        {
            o.SetLength(0);
            // The error number is SQLite's error code, or 50000 for other exceptions, rather than
            // SQL Server's own error number for the same failure.
            WriteError(o, e is SqliteException ? ((SqliteException)e).SqliteErrorCode : 50000, e.Message);
            o.Write(Done(doneToken, 0x02, 0));
        }
        return o.ToArray();
    }

    /// <summary>A column is bigint when its declared type is an integer one (or it has none) and every value is whole; otherwise nvarchar(max).</summary>
    static long WriteRows(MemoryStream o, SqliteDataReader reader)
    {
        var declared = new string[reader.FieldCount];
        for (int c = 0; c < reader.FieldCount; c++)
            declared[c] = DeclaredType(reader, c);
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[reader.FieldCount];
            reader.GetValues(row);
            rows.Add(row);
        }
        var isInt = new bool[reader.FieldCount];
        o.WriteByte(0x81);
        o.Write(BitConverter.GetBytes((ushort)reader.FieldCount));
        for (int c = 0; c < reader.FieldCount; c++)
        {
            bool whole = rows.All(r => r[c] is DBNull || r[c] is long);
            // Every result column is sent as bigint or nvarchar(max), whatever its declared type,
            // unlike SQL Server, which sends each column's own type; a column with no declared
            // type and only nulls goes out as nvarchar(max).
            isInt[c] = whole && (declared[c].Contains("INT") || (declared[c] == "" && rows.Any(r => r[c] is long)));
            o.Write(new byte[] { 0, 0, 0, 0, 0x09, 0x00 });
            if (isInt[c]) o.Write(new byte[] { 0x26, 8 });
            else
            {
                o.Write(new byte[] { 0xE7, 0xFF, 0xFF });
                o.Write(Collation);
            }
            string name = reader.GetName(c);
            o.WriteByte((byte)name.Length);
            o.Write(Encoding.Unicode.GetBytes(name));
        }
        foreach (object[] row in rows)
        {
            o.WriteByte(0xD1);
            for (int c = 0; c < row.Length; c++)
            {
                if (isInt[c])
                {
                    if (row[c] is DBNull) o.WriteByte(0);
                    else
                    {
                        o.WriteByte(8);
                        o.Write(BitConverter.GetBytes((long)row[c]));
                    }
                }
                else if (row[c] is DBNull) o.Write(BitConverter.GetBytes(ulong.MaxValue));
                else
                {
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(row[c], CultureInfo.InvariantCulture));
                    o.Write(BitConverter.GetBytes((ulong)text.Length));
                    if (text.Length > 0)
                    {
                        o.Write(BitConverter.GetBytes(text.Length));
                        o.Write(text);
                    }
                    o.Write(new byte[4]);
                }
            }
        }
        return rows.Count;
    }

    static string DeclaredType(SqliteDataReader reader, int column)
    {
        try
        {
            return reader.GetDataTypeName(column).ToUpperInvariant();
        }
        catch (InvalidOperationException)
        {
            return "";
        }
    }

    static void WriteError(MemoryStream o, int number, string message)
    {
        var e = new MemoryStream();
        e.Write(BitConverter.GetBytes(number));
        e.Write(new byte[] { 1, 16 });
        e.Write(BitConverter.GetBytes((ushort)message.Length));
        e.Write(Encoding.Unicode.GetBytes(message));
        e.Write(new byte[] { 0, 0 });
        e.Write(BitConverter.GetBytes(0));
        o.WriteByte(0xAA);
        o.Write(BitConverter.GetBytes((ushort)e.Length));
        o.Write(e.ToArray());
    }

    static byte[] Done(byte token, ushort status, long count)
    {
        var done = new byte[13];
        done[0] = token;
        BitConverter.GetBytes(status).CopyTo(done, 1);
        BitConverter.GetBytes(count).CopyTo(done, 5);
        return done;
    }
}
