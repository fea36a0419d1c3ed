// Stand-in for the store's SQL Server, written for this program: the TDS wire format (packets, tokens,
// SQL Server's column types) that System.Data.SqlClient reads and writes.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    /// <summary>SQL Server column types the stand-in sends.</summary>
    internal enum SqlKind
    {
        Unknown, Int, SmallInt, TinyInt, BigInt, Bit, Float, Real, Money, SmallMoney, Decimal, DateTime, NVarChar, Guid, VarBinary
    }

    /// <summary>A SQL Server type: kind plus precision and scale for decimal.</summary>
    internal sealed class SqlType
    {
        public SqlKind Kind;
        public byte Precision = 38;
        public byte Scale;

        public SqlType(SqlKind kind, byte precision = 38, byte scale = 0)
        {
            Kind = kind;
            Precision = precision;
            Scale = scale;
        }

        public static readonly SqlType Int = new SqlType(SqlKind.Int);
        public static readonly SqlType BigInt = new SqlType(SqlKind.BigInt);
        public static readonly SqlType Float = new SqlType(SqlKind.Float);
        public static readonly SqlType Money = new SqlType(SqlKind.Money);
        public static readonly SqlType Bit = new SqlType(SqlKind.Bit);
        public static readonly SqlType DateTime = new SqlType(SqlKind.DateTime);
        public static readonly SqlType NVarChar = new SqlType(SqlKind.NVarChar);
        public static readonly SqlType Guid = new SqlType(SqlKind.Guid);
        public static readonly SqlType VarBinary = new SqlType(SqlKind.VarBinary);
        public static readonly SqlType Unknown = new SqlType(SqlKind.Unknown);
        public static readonly SqlType Identity = new SqlType(SqlKind.Decimal, 38, 0);

        /// <summary>Type precedence as SQL Server applies it to mixed expressions (higher wins).</summary>
        public int Rank
        {
            get
            {
                switch (Kind)
                {
                    case SqlKind.DateTime: return 20;
                    case SqlKind.Float: return 19;
                    case SqlKind.Real: return 18;
                    case SqlKind.Decimal: return 17;
                    case SqlKind.Money: return 16;
                    case SqlKind.SmallMoney: return 15;
                    case SqlKind.BigInt: return 14;
                    case SqlKind.Int: return 13;
                    case SqlKind.SmallInt: return 12;
                    case SqlKind.TinyInt: return 11;
                    case SqlKind.Bit: return 10;
                    case SqlKind.Guid: return 6;
                    case SqlKind.NVarChar: return 5;
                    case SqlKind.VarBinary: return 4;
                    default: return 0;
                }
            }
        }

        public bool IsString => Kind == SqlKind.NVarChar;
        public bool IsNumeric => Rank >= 10 && Rank <= 19;

        /// <summary>The higher-precedence of two types (unknown yields to the other).</summary>
        public static SqlType Max(SqlType a, SqlType b)
        {
            if (a == null || a.Kind == SqlKind.Unknown) return b;
            if (b == null || b.Kind == SqlKind.Unknown) return a;
            if (a.Kind == SqlKind.Decimal && b.Kind == SqlKind.Decimal)
            {
                // Two decimals always combine to precision 38 with the larger scale here, whereas
                // SQL Server works out the result's precision from the precision and scale of both
                // operands.
                return new SqlType(SqlKind.Decimal, 38, Math.Max(a.Scale, b.Scale));
            }
            return a.Rank >= b.Rank ? a : b;
        }

        /// <summary>Maps a declared column type name (as SQL Server or SQLite spells it) to a type.</summary>
        public static SqlType Parse(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return Unknown;
            string d = decl.Trim().ToLowerInvariant().Replace("[", "").Replace("]", "");
            string args = "";
            int p = d.IndexOf('(');
            if (p >= 0)
            {
                int q = d.IndexOf(')', p);
                args = q > p ? d.Substring(p + 1, q - p - 1) : "";
                d = d.Substring(0, p).Trim();
            }
            int sp = d.IndexOf(' ');
            if (sp > 0) d = d.Substring(0, sp);
            switch (d)
            {
                case "int": case "integer": case "int4": return Int;
                case "smallint": return new SqlType(SqlKind.SmallInt);
                case "tinyint": return new SqlType(SqlKind.TinyInt);
                case "bigint": case "int8": return BigInt;
                case "bit": case "boolean": case "bool": return Bit;
                case "float": case "double": return Float;
                case "real": return new SqlType(SqlKind.Real);
                case "money": return Money;
                case "smallmoney": return new SqlType(SqlKind.SmallMoney);
                case "decimal": case "numeric": case "dec":
                    {
                        byte prec = 18, scale = 0;
                        var parts = args.Split(',');
                        if (parts.Length > 0 && byte.TryParse(parts[0].Trim(), out byte pp)) prec = pp;
                        if (parts.Length > 1 && byte.TryParse(parts[1].Trim(), out byte ss)) scale = ss;
                        // A precision above 38 is kept as parsed and later sent in the column
                        // metadata, whereas SQL Server rejects such a declaration with an error.
                        return new SqlType(SqlKind.Decimal, 38, scale) { Precision = Math.Max(prec, (byte)1) };
                    }
                // All date and time types become datetime here, whereas SQL Server keeps date,
                // time, datetime2 and datetimeoffset as distinct types with their own ranges and
                // wire formats.
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "time": case "datetimeoffset": return DateTime;
                // All character types, including varchar, text and xml, become nvarchar here,
                // whereas SQL Server sends non-Unicode, text and xml columns under their own TDS
                // types.
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "sysname": case "xml": case "clob": return NVarChar;
                case "uniqueidentifier": return Guid;
                case "image": case "varbinary": case "binary": case "blob": case "timestamp": case "rowversion": return VarBinary;
                default: return Unknown;
            }
        }

        public override string ToString() => Kind == SqlKind.Decimal ? "decimal(" + Precision + "," + Scale + ")" : Kind.ToString().ToLowerInvariant();
    }

    /// <summary>A column of a result set.</summary>
    internal sealed class ResultColumn
    {
        public string Name;
        public SqlType Type;
        public bool Key;
        public bool Identity;
        public bool FromTable;
    }

    /// <summary>A buffered result set: columns and SQLite values (long, double, string, byte[], null).</summary>
    internal sealed class ResultSet
    {
        public List<ResultColumn> Columns = new List<ResultColumn>();
        public List<object[]> Rows = new List<object[]>();

        /// <summary>The one base table of the columns, for key information (CommandBehavior.KeyInfo).</summary>
        public string BaseTable;
    }

    /// <summary>An error shaped as SQL Server's.</summary>
    internal sealed class SqlError : Exception
    {
        public int Number;
        public byte Class;
        public bool AbortsBatch;
        public bool Reported;

        public SqlError(int number, string message, bool abortsBatch = true, byte cls = 16) : base(message)
        {
            Number = number;
            Class = cls;
            AbortsBatch = abortsBatch;
        }
    }

    /// <summary>Reads and writes whole TDS messages over a socket.</summary>
    internal sealed class TdsStream
    {
        private readonly NetworkStream _stream;
        public int PacketSize = 4096;

        public TdsStream(NetworkStream stream)
        {
            _stream = stream;
        }

        /// <summary>Reads one message; returns false at end of stream.</summary>
        public bool Read(out byte type, out byte status, out byte[] payload)
        {
            type = 0;
            status = 0;
            payload = null;
            var body = new MemoryStream();
            var header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadExact(header, 8)) return false;
                int length = (header[2] << 8) | header[3];
                if (first)
                {
                    type = header[0];
                    status = header[1];
                    first = false;
                }
                var data = new byte[length - 8];
                if (!ReadExact(data, data.Length)) return false;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            payload = body.ToArray();
            return true;
        }

        private bool ReadExact(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        /// <summary>Sends a message split into packets of the negotiated size.</summary>
        public void Write(byte type, byte[] payload)
        {
            int max = PacketSize - 8;
            int offset = 0;
            byte id = 1;
            var packet = new byte[PacketSize];
            do
            {
                int n = Math.Min(max, payload.Length - offset);
                bool last = offset + n >= payload.Length;
                packet[0] = type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)((n + 8) & 0xFF);
                packet[4] = 0;
                // The SPID bytes of every packet hold one fixed value here, whereas SQL Server
                // fills them with the session's own process id.
                packet[5] = 0x33;
                packet[6] = id++;
                packet[7] = 0;
                Buffer.BlockCopy(payload, offset, packet, 8, n);
                _stream.Write(packet, 0, n + 8);
                offset += n;
            }
            while (offset < payload.Length);
            _stream.Flush();
        }
    }

    /// <summary>Builds the tokens of a response.</summary>
    internal sealed class TdsWriter
    {
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneInXact = 0x04, DoneCount = 0x10, DoneAttn = 0x20;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        public MemoryStream Buffer = new MemoryStream();
        /// <summary>
        /// Every error and info message carries this fixed server name, whereas SQL Server reports
        /// its own instance name.
        /// </summary>
        public string ServerName = "POPSTORE";

        public byte[] Take()
        {
            var b = Buffer.ToArray();
            Buffer = new MemoryStream();
            return b;
        }

        public void Byte(int b) => Buffer.WriteByte((byte)b);

        public void UShort(int v)
        {
            Buffer.WriteByte((byte)(v & 0xFF));
            Buffer.WriteByte((byte)((v >> 8) & 0xFF));
        }

        public void Int(int v)
        {
            Span<byte> b = stackalloc byte[4];
            BinaryPrimitives.WriteInt32LittleEndian(b, v);
            Buffer.Write(b);
        }

        public void Long(long v)
        {
            Span<byte> b = stackalloc byte[8];
            BinaryPrimitives.WriteInt64LittleEndian(b, v);
            Buffer.Write(b);
        }

        public void Bytes(byte[] b) => Buffer.Write(b, 0, b.Length);

        public void BVarChar(string s)
        {
            s ??= "";
            Byte(s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        public void UsVarChar(string s)
        {
            s ??= "";
            UShort(s.Length);
            Bytes(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>Writes a token whose body is preceded by its USHORT length.</summary>
        private void Sized(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            var b = inner.Buffer.ToArray();
            Byte(token);
            UShort(b.Length);
            Bytes(b);
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            Sized(0xE3, w =>
            {
                w.Byte(type);
                w.BVarChar(newValue);
                w.BVarChar(oldValue);
            });
        }

        public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
        {
            Sized(0xE3, w =>
            {
                w.Byte(type);
                w.Byte(newValue.Length);
                w.Bytes(newValue);
                w.Byte(oldValue.Length);
                w.Bytes(oldValue);
            });
        }

        public void CollationChange() => EnvChangeBytes(7, Collation, Array.Empty<byte>());

        public void LoginAck()
        {
            Sized(0xAD, w =>
            {
                w.Byte(1);
                w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                w.BVarChar("Microsoft SQL Server");
                w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
            });
        }

        public void Info(int number, string message)
        {
            Message(0xAB, number, 0, message);
        }

        public void Error(SqlError e)
        {
            Message(0xAA, e.Number, e.Class, e.Message);
        }

        private void Message(byte token, int number, byte cls, string message)
        {
            Sized(token, w =>
            {
                w.Int(number);
                // State and line number are always 1 and the procedure name is empty here, whereas
                // SQL Server reports the error's actual state, procedure and line within the
                // batch.
                w.Byte(1);
                w.Byte(cls);
                w.UsVarChar(message);
                w.BVarChar(ServerName);
                w.BVarChar("");
                w.Int(1);
            });
        }

        public void Done(ushort status, ushort cmd, long count, byte token = 0xFD)
        {
            Byte(token);
            UShort(status);
            UShort(cmd);
            Long(count);
        }

        public void ReturnStatus(int value)
        {
            Byte(0x79);
            Int(value);
        }

        /// <summary>Writes an output parameter (RETURNVALUE) of type int.</summary>
        public void ReturnValueInt(int ordinal, string name, int value)
        {
            Byte(0xAC);
            UShort(ordinal);
            BVarChar(name);
            Byte(1);
            Int(0);
            UShort(0x09);
            Byte(0x26);
            Byte(4);
            Byte(4);
            Int(value);
        }

        /// <summary>Writes a result set: COLMETADATA and one ROW per row (none when metaOnly).</summary>
        public void Result(ResultSet rs, bool metaOnly)
        {
            long start = Buffer.Length;
            try
            {
                Rows(rs, metaOnly);
            }
            catch (Exception)
            {
                // A value that does not convert: nothing of this result set goes out, the error does.
                Buffer.SetLength(start);
                Buffer.Position = start;
                throw;
            }
        }

        private void Rows(ResultSet rs, bool metaOnly)
        {
            var plp = new bool[rs.Columns.Count];
            for (int i = 0; i < rs.Columns.Count; i++)
            {
                var t = rs.Columns[i].Type;
                if (t.Kind == SqlKind.VarBinary)
                {
                    plp[i] = true;
                }
                else if (t.Kind == SqlKind.NVarChar)
                {
                    foreach (var row in rs.Rows)
                    {
                        if (row[i] is string s && s.Length > 4000 || row[i] is byte[] bb && bb.Length > 8000)
                        {
                            plp[i] = true;
                            break;
                        }
                    }
                }
            }
            Byte(0x81);
            UShort(rs.Columns.Count);
            for (int i = 0; i < rs.Columns.Count; i++)
            {
                var c = rs.Columns[i];
                Int(0);
                // A NOT NULL key of type int goes as SQL Server sends it: fixed INT4, no length byte in rows.
                bool fixedKey = c.Key && c.Type.Kind == SqlKind.Int;
                UShort((fixedKey ? 0x0008 : 0x0009) | (c.Identity ? 0x10 : 0));
                if (fixedKey) Byte(0x38);
                else TypeInfo(c.Type, plp[i]);
                BVarChar(c.Name);
            }
            if (rs.BaseTable != null)
            {
                Sized(0xA4, w =>
                {
                    w.Byte(1);
                    w.UsVarChar(rs.BaseTable);
                });
                Sized(0xA5, w =>
                {
                    for (int i = 0; i < rs.Columns.Count; i++)
                    {
                        var c = rs.Columns[i];
                        w.Byte(i + 1);
                        w.Byte(c.FromTable ? 1 : 0);
                        w.Byte((c.FromTable ? 0 : 0x04) | (c.Key ? 0x08 : 0));
                    }
                });
            }
            if (metaOnly) return;
            foreach (var row in rs.Rows)
            {
                Byte(0xD1);
                for (int i = 0; i < rs.Columns.Count; i++)
                {
                    var c = rs.Columns[i];
                    if (c.Key && c.Type.Kind == SqlKind.Int) Int(row[i] == null ? 0 : (int)Conv.ToDecimal(row[i], c.Type));
                    else Value(c.Type, plp[i], row[i]);
                }
            }
        }

        private void TypeInfo(SqlType t, bool plp)
        {
            switch (t.Kind)
            {
                case SqlKind.Int: Byte(0x26); Byte(4); break;
                case SqlKind.SmallInt: Byte(0x26); Byte(2); break;
                case SqlKind.TinyInt: Byte(0x26); Byte(1); break;
                case SqlKind.BigInt: Byte(0x26); Byte(8); break;
                case SqlKind.Bit: Byte(0x68); Byte(1); break;
                case SqlKind.Float: Byte(0x6D); Byte(8); break;
                case SqlKind.Real: Byte(0x6D); Byte(4); break;
                case SqlKind.Money: Byte(0x6E); Byte(8); break;
                case SqlKind.SmallMoney: Byte(0x6E); Byte(4); break;
                case SqlKind.Decimal: Byte(0x6A); Byte(17); Byte(t.Precision); Byte(t.Scale); break;
                case SqlKind.DateTime: Byte(0x6F); Byte(8); break;
                case SqlKind.Guid: Byte(0x24); Byte(16); break;
                case SqlKind.VarBinary: Byte(0xA5); UShort(0xFFFF); break;
                default:
                    Byte(0xE7);
                    // A character column's declared length is the fixed 8000 bytes or MAX, chosen
                    // from the lengths of the rows being sent, whereas SQL Server declares the
                    // column's own defined length.
                    UShort(plp ? 0xFFFF : 8000);
                    Bytes(Collation);
                    break;
            }
        }

        private void Value(SqlType t, bool plp, object v)
        {
            switch (t.Kind)
            {
                case SqlKind.Int:
                case SqlKind.SmallInt:
                case SqlKind.TinyInt:
                case SqlKind.BigInt:
                    {
                        if (v == null) { Byte(0); return; }
                        long n = Convert.ToInt64(Conv.ToDecimal(v, t));
                        // Only int is range-checked, while smallint and tinyint values are cut
                        // down by the casts, whereas SQL Server raises an arithmetic overflow
                        // error for those too.
                        if (t.Kind == SqlKind.Int) { if (n < int.MinValue || n > int.MaxValue) throw new SqlError(8115, "Arithmetic overflow error converting expression to data type int."); Byte(4); Int((int)n); }
                        else if (t.Kind == SqlKind.SmallInt) { Byte(2); UShort((short)n); }
                        else if (t.Kind == SqlKind.TinyInt) { Byte(1); Byte((byte)n); }
                        else { Byte(8); Long(n); }
                        return;
                    }
                case SqlKind.Bit:
                    if (v == null) { Byte(0); return; }
                    Byte(1);
                    Byte(Conv.ToBool(v) ? 1 : 0);
                    return;
                case SqlKind.Float:
                case SqlKind.Real:
                    {
                        if (v == null) { Byte(0); return; }
                        double d = Conv.ToDouble(v);
                        if (t.Kind == SqlKind.Real)
                        {
                            Byte(4);
                            Int(BitConverter.SingleToInt32Bits((float)d));
                        }
                        else
                        {
                            Byte(8);
                            Long(BitConverter.DoubleToInt64Bits(d));
                        }
                        return;
                    }
                case SqlKind.Money:
                case SqlKind.SmallMoney:
                    {
                        if (v == null) { Byte(0); return; }
                        long m = (long)Math.Round(Conv.ToDecimal(v, t) * 10000m, MidpointRounding.AwayFromZero);
                        if (t.Kind == SqlKind.SmallMoney) { Byte(4); Int((int)m); return; }
                        Byte(8);
                        Int((int)(m >> 32));
                        Int((int)(m & 0xFFFFFFFF));
                        return;
                    }
                case SqlKind.Decimal:
                    {
                        if (v == null) { Byte(0); return; }
                        decimal d = Math.Round(Conv.ToDecimal(v, t), t.Scale, MidpointRounding.AwayFromZero);
                        Byte(17);
                        Byte(d < 0 ? 0 : 1);
                        decimal a = Math.Abs(d);
                        for (int i = 0; i < t.Scale; i++) a *= 10;
                        var bits = decimal.GetBits(decimal.Truncate(a));
                        Int(bits[0]);
                        Int(bits[1]);
                        Int(bits[2]);
                        Int(0);
                        return;
                    }
                case SqlKind.DateTime:
                    {
                        if (v == null) { Byte(0); return; }
                        DateTime dt = Conv.ToDateTime(v);
                        int days = (int)(dt.Date - Epoch).TotalDays;
                        long ticks = (long)Math.Round((dt - dt.Date).Ticks / (TimeSpan.TicksPerSecond / 300.0));
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        Byte(8);
                        Int(days);
                        Int((int)(uint)ticks);
                        return;
                    }
                case SqlKind.Guid:
                    {
                        if (v == null) { Byte(0); return; }
                        var g = Conv.ToGuid(v);
                        Byte(16);
                        Bytes(g.ToByteArray());
                        return;
                    }
                case SqlKind.VarBinary:
                    {
                        if (v == null) { Long(-1); return; }
                        byte[] b = v as byte[] ?? Encoding.Unicode.GetBytes(Conv.ToText(v, t));
                        Plp(b);
                        return;
                    }
                default:
                    {
                        if (v == null)
                        {
                            if (plp) Long(-1); else UShort(0xFFFF);
                            return;
                        }
                        var b = Encoding.Unicode.GetBytes(Conv.ToText(v, null));
                        if (plp) { Plp(b); return; }
                        UShort(b.Length);
                        Bytes(b);
                        return;
                    }
            }
        }

        private void Plp(byte[] b)
        {
            Long(b.Length);
            if (b.Length > 0)
            {
                Int(b.Length);
                Bytes(b);
            }
            Int(0);
        }
    }
}
