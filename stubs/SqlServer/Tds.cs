// Stand-in for SQL Server: the TDS 7.4 side (PRELOGIN, LOGIN7, SQL batch, RPC, transaction manager, attention) as System.Data.SqlClient speaks it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    /// <summary>One client connection: reads TDS messages, runs them on a Session, writes the token stream back.</summary>
    class TdsConnection
    {
        readonly NetworkStream net;
        readonly Session session;
        int packetSize = 4096;
        int spid;
        static int nextSpid = 51;

        public TdsConnection(TcpClient client, Session session)
        {
            net = client.GetStream();
            this.session = session;
            spid = System.Threading.Interlocked.Increment(ref nextSpid);
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var (type, status, msg) = ReadMessage();
                    if (msg == null) return;
                    if ((status & 0x08) != 0 && session.TranCount > 0) session.Rollback(); // connection reset by the pool
                    var w = new TokenWriter();
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(msg, w); break;
                        case 0x01: Batch(msg, w); break;
                        case 0x03: Rpc(msg, w); break;
                        case 0x0E: TransMgr(msg, w); break;
                        case 0x06: w.Done(0xFD, 0x20, 0, 0); break;
                        default: throw new InvalidDataException("TDS packet type " + type);
                    }
                    Send(w.ToArray());
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally { session.Dispose(); net.Dispose(); }
        }

        (int, int, byte[]) ReadMessage()
        {
            var body = new MemoryStream();
            var head = new byte[8];
            int type = 0, status = -1;
            while (true)
            {
                if (!ReadFull(head, 8)) return (0, 0, null);
                type = head[0];
                if (status < 0) status = head[1];
                int len = (head[2] << 8) | head[3];
                var part = new byte[len - 8];
                if (!ReadFull(part, part.Length)) return (0, 0, null);
                body.Write(part, 0, part.Length);
                if ((head[1] & 1) != 0) return (type, status, body.ToArray());
            }
        }

        bool ReadFull(byte[] b, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = net.Read(b, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        void Send(byte[] data)
        {
            int max = packetSize - 8, off = 0, id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                var p = new byte[n + 8];
                p[0] = 0x04;
                p[1] = (byte)(off + n >= data.Length ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[4] = (byte)(spid >> 8); p[5] = (byte)spid;
                p[6] = (byte)id++;
                Buffer.BlockCopy(data, off, p, 8, n);
                net.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
            net.Flush();
        }

        void PreLogin(TokenWriter w)
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
            byte[][] opts = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int off = opts.Length * 5 + 1;
            for (int i = 0; i < opts.Length; i++)
            {
                w.Byte((byte)i); w.Byte((byte)(off >> 8)); w.Byte((byte)off);
                w.Byte((byte)(opts[i].Length >> 8)); w.Byte((byte)opts[i].Length);
                off += opts[i].Length;
            }
            w.Byte(0xFF);
            foreach (var o in opts) w.Bytes(o);
        }

        void Login(byte[] m, TokenWriter w)
        {
            packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
            string Str(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            string db = Str(68);
            session.Database = db.Length > 0 ? db : "master";
            w.EnvChange(1, session.Database, "master");
            w.EnvChangeBytes(7, TokenWriter.Collation, null);
            // LOGINACK
            var prog = "Microsoft SQL Server";
            w.Byte(0xAD); w.UShort((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
            w.Byte(1); w.Bytes(new byte[] { 0x74, 0, 0, 4 }); w.BVarChar(prog); w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            w.EnvChange(4, packetSize.ToString(), packetSize.ToString());
            w.Done(0xFD, 0, 0, 0);
        }

        static int SkipHeaders(byte[] m) => BitConverter.ToInt32(m, 0);

        void Batch(byte[] m, TokenWriter w)
        {
            int off = SkipHeaders(m);
            string sql = Encoding.Unicode.GetString(m, off, m.Length - off);
            var sink = new Sink(w);
            session.RunBatch(sql, null, sink);
            sink.Finish(0xFD);
        }

        void TransMgr(byte[] m, TokenWriter w)
        {
            int off = SkipHeaders(m);
            int req = BitConverter.ToUInt16(m, off);
            var old = session.TransactionId;
            try
            {
                if (req == 5) { session.Begin(); w.EnvChangeBytes(8, BitConverter.GetBytes(session.TransactionId), null); }
                else if (req == 7 || req == 8)
                {
                    if (req == 7) session.Commit(); else session.Rollback();
                    w.EnvChangeBytes((byte)(req == 7 ? 9 : 10), null, BitConverter.GetBytes(old));
                }
                w.Done(0xFD, 0, 0, 0);
            }
            catch (SqlError e) { w.Error(e, spid); w.Done(0xFD, 2, 0, 0); }
        }

        void Rpc(byte[] m, TokenWriter w)
        {
            var r = new TdsReader(m, SkipHeaders(m));
            var sink = new Sink(w);
            while (r.Pos < m.Length)
            {
                int nameLen = r.UShort();
                string proc = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Chars(nameLen);
                r.UShort(); // option flags
                var ps = new List<RpcParam>();
                while (r.Pos < m.Length && m[r.Pos] != 0x80 && m[r.Pos] != 0xFF)
                {
                    var p = new RpcParam { Name = r.Chars(r.Byte()) };
                    p.Output = (r.Byte() & 1) != 0;
                    p.Type = r.TypeInfo();
                    p.Value = r.Value(p.Type);
                    ps.Add(p);
                }
                if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    var sql = (string)ps[0].Value;
                    session.RunBatch(sql, ps.GetRange(Math.Min(2, ps.Count), Math.Max(0, ps.Count - 2)), sink, ps.Count > 1 ? (string)ps[1].Value : null);
                }
                else session.RunProcRpc(proc, ps, sink);
                sink.Finish(0xFE);
                if (r.Pos < m.Length) r.Byte();
            }
        }

        /// <summary>Receives results from the engine and writes tokens.</summary>
        public class Sink
        {
            readonly TokenWriter w;
            public bool Errored;
            public SqlError LastError;
            public Sink(TokenWriter w) { this.w = w; }
            public void Result(List<Column> cols, List<object[]> rows)
            {
                w.ColMetadata(cols);
                foreach (var row in rows) w.Row(cols, row);
                w.Done(0xFF, 0x10 | 0x01, 0xC1, rows.Count);
            }
            public void Count(int cmd, long n) => w.Done(0xFF, 0x10 | 0x01, cmd, n);
            public void Error(SqlError e) { Errored = true; LastError = e; w.Error(e, 0); }
            public void ReturnStatus(int v) { w.Byte(0x79); w.Int(v); }
            public void ReturnValue(int ordinal, string name, TType t, object v)
            {
                w.Byte(0xAC); w.UShort((ushort)ordinal); w.BVarChar(name); w.Byte(1); w.Int(0); w.UShort(1);
                w.TypeInfo(t); w.Value(t, v);
            }
            public void Finish(byte token) => w.Done(token, Errored ? 2 : 0, 0, 0);
        }
    }

    class RpcParam { public string Name; public bool Output; public TType Type; public object Value; }

    class SqlError : Exception
    {
        public int Number;
        public SqlError(string msg, int number = 50000) : base(msg) { Number = number; }
    }

    class TokenWriter
    {
        readonly MemoryStream s = new MemoryStream();
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        public byte[] ToArray() => s.ToArray();
        public void Byte(byte b) => s.WriteByte(b);
        public void Bytes(byte[] b) => s.Write(b, 0, b.Length);
        public void UShort(ushort v) => Bytes(BitConverter.GetBytes(v));
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string v) { Byte((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
        public void USVarChar(string v) { UShort((ushort)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

        public void EnvChange(byte type, string nv, string ov)
        {
            Byte(0xE3); UShort((ushort)(3 + nv.Length * 2 + ov.Length * 2)); Byte(type); BVarChar(nv); BVarChar(ov);
        }
        public void EnvChangeBytes(byte type, byte[] nv, byte[] ov)
        {
            nv ??= new byte[0]; ov ??= new byte[0];
            Byte(0xE3); UShort((ushort)(3 + nv.Length + ov.Length)); Byte(type);
            Byte((byte)nv.Length); Bytes(nv); Byte((byte)ov.Length); Bytes(ov);
        }
        public void Done(byte token, int status, int cmd, long count)
        {
            Byte(token); UShort((ushort)status); UShort((ushort)cmd); Long(count);
        }
        public void Error(SqlError e, int spid)
        {
            string msg = e.Message, srv = "EPOS", proc = "";
            Byte(0xAA);
            UShort((ushort)(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + srv.Length * 2 + 1 + proc.Length * 2 + 4));
            Int(e.Number); Byte(1); Byte(16); USVarChar(msg); BVarChar(srv); BVarChar(proc); Int(1);
        }

        public void TypeInfo(TType t)
        {
            switch (t.Kind)
            {
                case TKind.Int: Byte(0x26); Byte((byte)t.Size); break;
                case TKind.Bit: Byte(0x68); Byte(1); break;
                case TKind.Decimal: Byte(0x6A); Byte(17); Byte((byte)t.Precision); Byte((byte)t.Scale); break;
                case TKind.Float: Byte(0x6D); Byte((byte)t.Size); break;
                case TKind.DateTime: Byte(0x6F); Byte(8); break;
                case TKind.Date: Byte(0x28); break;
                case TKind.Guid: Byte(0x24); Byte(16); break;
                case TKind.Binary: Byte(0xA5); UShort(0xFFFF); break;
                default: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
            }
        }

        public void ColMetadata(List<Column> cols)
        {
            Byte(0x81); UShort((ushort)cols.Count);
            foreach (var c in cols) { Int(0); UShort(1); TypeInfo(c.Type); BVarChar(c.Name ?? ""); }
        }

        public void Row(List<Column> cols, object[] row)
        {
            Byte(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i].Type, row[i]);
        }

        public void Value(TType t, object v)
        {
            v = Values.ToClr(v, t);
            if (t.Kind == TKind.Str || t.Kind == TKind.Binary)
            {
                if (v == null) { Long(-1); return; }
                var b = v is byte[] bb ? bb : Encoding.Unicode.GetBytes((string)v);
                Long(b.Length);
                if (b.Length > 0) { Int(b.Length); Bytes(b); }
                Int(0);
                return;
            }
            if (v == null) { Byte(0); return; }
            switch (t.Kind)
            {
                case TKind.Int:
                    Byte((byte)t.Size);
                    long l = (long)v;
                    if (t.Size == 1) Byte((byte)l); else if (t.Size == 2) UShort((ushort)(short)l); else if (t.Size == 4) Int((int)l); else Long(l);
                    break;
                case TKind.Bit: Byte(1); Byte((bool)v ? (byte)1 : (byte)0); break;
                case TKind.Decimal:
                    {
                        decimal d = Math.Round((decimal)v, t.Scale);
                        Byte(17); Byte(d < 0 ? (byte)0 : (byte)1);
                        var n = System.Numerics.BigInteger.Parse(Math.Abs(d).ToString("F" + t.Scale, System.Globalization.CultureInfo.InvariantCulture).Replace(".", ""));
                        var nb = n.ToByteArray();
                        var o = new byte[16];
                        Array.Copy(nb, o, Math.Min(16, nb.Length));
                        Bytes(o);
                        break;
                    }
                case TKind.Float:
                    Byte((byte)t.Size);
                    if (t.Size == 4) Bytes(BitConverter.GetBytes((float)(double)v)); else Bytes(BitConverter.GetBytes((double)v));
                    break;
                case TKind.DateTime:
                    {
                        var dt = (DateTime)v;
                        var days = (int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays;
                        var ticks = (int)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                        Byte(8); Int(days); Int(ticks);
                        break;
                    }
                case TKind.Date:
                    {
                        int days = (int)(((DateTime)v).Date - DateTime.MinValue).TotalDays;
                        Byte(3); Byte((byte)days); Byte((byte)(days >> 8)); Byte((byte)(days >> 16));
                        break;
                    }
                case TKind.Guid: Byte(16); Bytes(((Guid)v).ToByteArray()); break;
            }
        }
    }

    class TdsReader
    {
        readonly byte[] m;
        public int Pos;
        public TdsReader(byte[] m, int pos) { this.m = m; Pos = pos; }
        public byte Byte() => m[Pos++];
        public int UShort() { int v = BitConverter.ToUInt16(m, Pos); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(m, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(m, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(m, Pos, b, 0, n); Pos += n; return b; }
        public string Chars(int n) => Encoding.Unicode.GetString(Bytes(n * 2));

        public TType TypeInfo()
        {
            int code = Byte();
            var t = new TType { Code = code };
            switch (code)
            {
                case 0x26: t.Kind = TKind.Int; t.Size = Byte(); break;
                case 0x30: t.Kind = TKind.Int; t.Size = 1; break;
                case 0x34: t.Kind = TKind.Int; t.Size = 2; break;
                case 0x38: t.Kind = TKind.Int; t.Size = 4; break;
                case 0x7F: t.Kind = TKind.Int; t.Size = 8; break;
                case 0x68: t.Kind = TKind.Bit; Byte(); break;
                case 0x32: t.Kind = TKind.Bit; break;
                case 0x6A: case 0x6C: t.Kind = TKind.Decimal; Byte(); t.Precision = Byte(); t.Scale = Byte(); break;
                case 0x6E: t.Kind = TKind.Decimal; t.Size = Byte(); t.Precision = 19; t.Scale = 4; t.Money = true; break;
                case 0x6D: t.Kind = TKind.Float; t.Size = Byte(); break;
                case 0x6F: t.Kind = TKind.DateTime; t.Size = Byte(); break;
                case 0x28: t.Kind = TKind.Date; break;
                case 0x29: case 0x2A: case 0x2B: t.Kind = TKind.DateTime; t.Scale = Byte(); break;
                case 0x24: t.Kind = TKind.Guid; Byte(); break;
                case 0xA5: case 0xAD: t.Kind = TKind.Binary; t.Size = UShort(); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.Kind = TKind.Str; t.Size = UShort(); Bytes(5); break;
                case 0x23: case 0x63: t.Kind = TKind.Str; t.Size = -1; Int(); Bytes(5); break;
                case 0x22: t.Kind = TKind.Binary; t.Size = -1; Int(); break;
                default: throw new SqlError("Unsupported parameter type 0x" + code.ToString("X2"));
            }
            return t;
        }

        public object Value(TType t)
        {
            if (t.Size == 0xFFFF && (t.Kind == TKind.Str || t.Kind == TKind.Binary))
            {
                long total = Long();
                if (total == -1) return null;
                var ms = new MemoryStream();
                for (int n; (n = Int()) != 0;) ms.Write(Bytes(n), 0, n);
                return Text(t, ms.ToArray());
            }
            if (t.Kind == TKind.Str || t.Kind == TKind.Binary)
            {
                int n = t.Size == -1 ? Int() : UShort();
                if (t.Size == -1 ? n == -1 : n == 0xFFFF) return null;
                return Text(t, Bytes(n));
            }
            int len = t.Code switch { 0x30 => 1, 0x34 => 2, 0x38 => 4, 0x7F => 8, 0x32 => 1, _ => Byte() };
            if (len == 0) return null;
            var b = Bytes(len);
            switch (t.Kind)
            {
                case TKind.Int: return len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                case TKind.Bit: return b[0] != 0;
                case TKind.Float: return len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case TKind.Guid: return new Guid(b);
                case TKind.Decimal:
                    if (t.Money)
                    {
                        long mv = len == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
                        return mv / 10000m;
                    }
                    var mag = new byte[len]; Array.Copy(b, 1, mag, 0, len - 1);
                    var big = new System.Numerics.BigInteger(mag);
                    var dec = (decimal)big / (decimal)System.Numerics.BigInteger.Pow(10, t.Scale);
                    return b[0] == 0 ? -dec : dec;
                case TKind.DateTime:
                    if (t.Code == 0x6F)
                    {
                        if (len == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2));
                        return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToInt32(b, 4) / 0.3));
                    }
                    return ReadTimeish(t, b);
                case TKind.Date: return DateTime.MinValue.AddDays(b[0] | (b[1] << 8) | (b[2] << 16));
            }
            return null;
        }

        static object ReadTimeish(TType t, byte[] b)
        {
            int tl = t.Scale <= 2 ? 3 : t.Scale <= 4 ? 4 : 5;
            long units = 0;
            for (int i = tl - 1; i >= 0; i--) units = (units << 8) | b[i];
            var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - t.Scale));
            if (t.Code == 0x29) return DateTime.MinValue + time;
            int days = b[tl] | (b[tl + 1] << 8) | (b[tl + 2] << 16);
            return DateTime.MinValue.AddDays(days) + time;
        }

        static object Text(TType t, byte[] b)
        {
            if (t.Kind == TKind.Binary) return b;
            return t.Code == 0xE7 || t.Code == 0xEF || t.Code == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
        }
    }
}
