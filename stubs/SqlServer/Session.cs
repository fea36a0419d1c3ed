// Stand-in for the store's SQL Server, written for this program: one client connection (PRELOGIN, LOGIN7,
// SQL batches, RPC calls, transaction-manager requests, attention) over its own SQLite connection.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    /// <summary>A variable or parameter: its SQL Server type and SQLite value.</summary>
    internal sealed class Variable
    {
        public SqlType Type;
        public object Value;
        public bool IsTable;
    }

    internal sealed partial class Session
    {
        private static int _nextSpid = 51;
        private readonly TdsStream _io;
        private readonly TdsWriter _w = new TdsWriter();
        private readonly Dictionary<int, (string Stmt, string Decl)> _prepared = new Dictionary<int, (string, string)>();
        private int _nextHandle = 1;
        private string _loginDatabase = "master";
        private long _tranId;

        public string Database = "master";
        public SqliteConnection Conn;
        public Catalog Catalog;
        public int Spid = Interlocked.Increment(ref _nextSpid);
        public int TranCount;

        public Session(TcpClient client)
        {
            client.NoDelay = true;
            _io = new TdsStream(client.GetStream());
        }

        public void Run()
        {
            try
            {
                while (_io.Read(out byte type, out byte status, out byte[] payload))
                {
                    if ((status & 0x08) != 0) Reset();
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(payload); break;
                        case 0x01: Batch(payload); break;
                        case 0x03: Rpc(payload); break;
                        case 0x0E: TransactionManager(payload); break;
                        case 0x06:
                            _w.Done(TdsWriter.DoneAttn, 0, 0);
                            Send();
                            break;
                        default:
                            _w.Error(new SqlError(4002, "The incoming tabular data stream (TDS) protocol stream is incorrect."));
                            _w.Done(TdsWriter.DoneError, 0, 0);
                            Send();
                            break;
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("session " + Spid + ": " + e);
            }
            finally
            {
                try
                {
                    if (TranCount > 0) Exec("ROLLBACK");
                }
                catch (Exception)
                {
                }
                Conn?.Dispose();
            }
        }

        private void Send()
        {
            _io.Write(0x04, _w.Take());
        }

        #region Login

        private void PreLogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator.
            var options = new (byte Token, byte[] Data)[]
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, Array.Empty<byte>()),
                (4, new byte[] { 0 }),
            };
            int offset = options.Length * 5 + 1;
            var head = new MemoryStream();
            var body = new MemoryStream();
            foreach (var o in options)
            {
                head.WriteByte(o.Token);
                head.WriteByte((byte)(offset >> 8));
                head.WriteByte((byte)offset);
                head.WriteByte((byte)(o.Data.Length >> 8));
                head.WriteByte((byte)o.Data.Length);
                body.Write(o.Data);
                offset += o.Data.Length;
            }
            head.WriteByte(0xFF);
            body.Position = 0;
            body.CopyTo(head);
            _io.Write(0x04, head.ToArray());
        }

        private static string LoginString(byte[] p, int at)
        {
            int off = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
            int len = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at + 2));
            return len == 0 ? "" : Encoding.Unicode.GetString(p, off, len * 2);
        }

        private void Login(byte[] p)
        {
            // The login ignores the user name and password, so any login succeeds as long as the
            // database opens. SQL Server checks the credentials and fails a bad login with error
            // 18456.
            int packetSize = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(8));
            string db = LoginString(p, 68);
            if (string.IsNullOrEmpty(db)) db = "master";
            try
            {
                UseDatabase(db);
            }
            catch (Exception e)
            {
                _w.Error(new SqlError(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed. " + e.Message, true, 11));
                _w.Done(TdsWriter.DoneError, 0, 0);
                Send();
                return;
            }
            _loginDatabase = Database;
            _w.EnvChange(1, Database, "master");
            _w.Info(5701, "Changed database context to '" + Database + "'.");
            _w.EnvChange(2, "us_english", "");
            _w.CollationChange();
            _w.Info(5703, "Changed language setting to us_english.");
            _w.LoginAck();
            if (packetSize >= 512 && packetSize <= 32767) _io.PacketSize = packetSize;
            _w.EnvChange(4, _io.PacketSize.ToString(), "4096");
            _w.Done(0, 0, 0);
            Send();
        }

        public void UseDatabase(string db)
        {
            var conn = Catalog.Open(db, this, out bool created);
            var old = Conn;
            var oldDb = Database;
            Conn = conn;
            Catalog = new Catalog(conn);
            Database = db;
            old?.Dispose();
            // When Catalog.Open reports that it created the database, the stub seeds it from
            // store.sql next to the program. SQL Server does not create a missing database at
            // login. It refuses the login with error 4060.
            if (created && !IsSystem(db))
            {
                string script = Path.Combine(AppContext.BaseDirectory, "store.sql");
                if (File.Exists(script))
                {
                    var saved = _w.Buffer;
                    _w.Buffer = new MemoryStream();
                    var errors = RunBatch(File.ReadAllText(script), null, false);
                    _w.Buffer = saved;
                    foreach (var e in errors) Console.Error.WriteLine("store.sql: " + e.Message);
                }
            }
        }

        private static bool IsSystem(string db) => db.Equals("master", StringComparison.OrdinalIgnoreCase) || db.Equals("tempdb", StringComparison.OrdinalIgnoreCase) || db.Equals("model", StringComparison.OrdinalIgnoreCase) || db.Equals("msdb", StringComparison.OrdinalIgnoreCase);

        /// <summary>sp_reset_connection: a pooled connection comes back clean (no #temp tables, no transaction).</summary>
        private void Reset()
        {
            if (TranCount > 0)
            {
                try { Exec("ROLLBACK"); } catch (Exception) { }
                TranCount = 0;
            }
            // Only the variables, NOCOUNT, the transaction and the database are restored here. SQL
            // Server's sp_reset_connection also restores the session's other SET options.
            Vars.Clear();
            NoCount = false;
            UseDatabase(_loginDatabase);
        }

        #endregion

        #region Requests

        private static int SkipHeaders(byte[] p)
        {
            if (p.Length < 4) return 0;
            int total = BinaryPrimitives.ReadInt32LittleEndian(p);
            return total >= 4 && total <= p.Length ? total : 0;
        }

        private void Batch(byte[] p)
        {
            int at = SkipHeaders(p);
            string sql = Encoding.Unicode.GetString(p, at, p.Length - at);
            RunBatch(sql, null, false);
            FinishDone(false);
            Send();
        }

        private void TransactionManager(byte[] p)
        {
            int at = SkipHeaders(p);
            int type = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
            at += 2;
            try
            {
                switch (type)
                {
                    case 5:
                        BeginTran();
                        break;
                    case 7:
                    case 8:
                        {
                            int nameLen = p[at];
                            string name = Encoding.Unicode.GetString(p, at + 1, nameLen * 2);
                            at += 1 + nameLen * 2;
                            bool begin = at < p.Length && (p[at] & 1) != 0;
                            if (type == 7) CommitTran(true);
                            else if (name.Length > 0 && TranCount > 0 && _savepoints.Contains(name)) Exec("ROLLBACK TO [" + name + "]");
                            else RollbackTran();
                            if (begin) BeginTran();
                            break;
                        }
                    case 9:
                        {
                            int nameLen = p[at];
                            string name = Encoding.Unicode.GetString(p, at + 1, nameLen * 2);
                            SaveTran(name);
                            break;
                        }
                    case 0:
                        _w.Byte(0xD1);
                        break;
                }
                _w.Done(0, 0, 0);
            }
            catch (SqlError e)
            {
                _w.Error(e);
                _w.Done(TdsWriter.DoneError, 0, 0);
            }
            catch (SqliteException e)
            {
                _w.Error(Errors.From(e));
                _w.Done(TdsWriter.DoneError, 0, 0);
            }
            Send();
        }

        private readonly HashSet<string> _savepoints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public void BeginTran()
        {
            if (TranCount == 0)
            {
                // BEGIN IMMEDIATE takes SQLite's write lock on the whole database when the
                // transaction starts, so a second session's transaction waits or fails. SQL Server
                // locks only the rows and pages it touches.
                Exec("BEGIN IMMEDIATE");
                _tranId++;
                _w.EnvChangeBytes(8, BitConverter.GetBytes(_tranId), Array.Empty<byte>());
            }
            TranCount++;
        }

        public void CommitTran(bool all)
        {
            if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", false);
            TranCount = all ? 0 : TranCount - 1;
            if (TranCount == 0)
            {
                Exec("COMMIT");
                _savepoints.Clear();
                _w.EnvChangeBytes(9, Array.Empty<byte>(), BitConverter.GetBytes(_tranId));
            }
        }

        public void RollbackTran()
        {
            if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", false);
            TranCount = 0;
            Exec("ROLLBACK");
            _savepoints.Clear();
            _w.EnvChangeBytes(10, Array.Empty<byte>(), BitConverter.GetBytes(_tranId));
        }

        public void SaveTran(string name)
        {
            if (TranCount == 0) throw new SqlError(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.", false);
            Exec("SAVEPOINT [" + name + "]");
            _savepoints.Add(name);
        }

        public bool RollbackToSave(string name)
        {
            if (!_savepoints.Contains(name)) return false;
            Exec("ROLLBACK TO [" + name + "]");
            return true;
        }

        private void Exec(string sql)
        {
            using var cmd = Conn.CreateCommand();
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
        }

        #endregion

        #region RPC

        private sealed class RpcParam
        {
            public string Name;
            public bool Output;
            public SqlType Type;
            public object Value;
        }

        private void Rpc(byte[] p)
        {
            int at = SkipHeaders(p);
            while (at < p.Length)
            {
                int nameLen = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
                at += 2;
                string proc;
                int procId = 0;
                if (nameLen == 0xFFFF)
                {
                    procId = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
                    at += 2;
                    proc = null;
                }
                else
                {
                    proc = Encoding.Unicode.GetString(p, at, nameLen * 2);
                    at += nameLen * 2;
                }
                at += 2;
                var args = new List<RpcParam>();
                while (at < p.Length && p[at] != 0x80 && p[at] != 0xFF)
                {
                    args.Add(ReadParam(p, ref at));
                }
                if (proc != null)
                {
                    switch (proc.ToLowerInvariant().Replace("[", "").Replace("]", "").Replace("dbo.", "").Replace("sys.", ""))
                    {
                        case "sp_executesql": procId = 10; break;
                        case "sp_prepexec": procId = 13; break;
                        case "sp_execute": procId = 12; break;
                        case "sp_prepare": procId = 11; break;
                        case "sp_unprepare": procId = 15; break;
                    }
                }
                CallProc(procId, proc, args);
                bool more = at < p.Length;
                if (more) at++;
                FinishDone(true);
            }
            Send();
        }

        /// <summary>
        /// RpcParam.Output is never looked at here, and the only RETURNVALUE sent is the handle
        /// from sp_prepare and sp_prepexec. SQL Server returns the final value of every output
        /// parameter.
        /// </summary>
        private void CallProc(int procId, string proc, List<RpcParam> args)
        {
            var vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            void Bind(IEnumerable<RpcParam> ps)
            {
                foreach (var a in ps)
                {
                    if (!string.IsNullOrEmpty(a.Name)) vars[a.Name] = new Variable { Type = a.Type, Value = a.Value };
                }
            }
            string Text(RpcParam a) => a?.Value as string;
            switch (procId)
            {
                case 10:
                    Bind(args.Skip(2));
                    DeclareMissing(vars, args.Count > 1 ? Text(args[1]) : null);
                    RunBatch(Text(args[0]) ?? "", vars, true);
                    _w.ReturnStatus(0);
                    break;
                case 11:
                case 13:
                    {
                        int handle = _nextHandle++;
                        string stmt = Text(args[2]) ?? "";
                        string decl = Text(args[1]);
                        _prepared[handle] = (stmt, decl);
                        if (procId == 13)
                        {
                            Bind(args.Skip(3));
                            DeclareMissing(vars, decl);
                            RunBatch(stmt, vars, true);
                        }
                        _w.ReturnStatus(0);
                        _w.ReturnValueInt(0, args[0].Name, handle);
                        break;
                    }
                case 12:
                    {
                        int handle = (int)Convert.ToInt64(args[0].Value ?? 0L);
                        if (!_prepared.TryGetValue(handle, out var prep))
                        {
                            _w.Error(new SqlError(8179, "Could not find prepared statement with handle " + handle + "."));
                            _w.Done(TdsWriter.DoneError, 0, 0, 0xFF);
                            break;
                        }
                        Bind(args.Skip(1));
                        DeclareMissing(vars, prep.Decl);
                        RunBatch(prep.Stmt, vars, true);
                        _w.ReturnStatus(0);
                        break;
                    }
                case 15:
                    _prepared.Remove((int)Convert.ToInt64(args[0].Value ?? 0L));
                    _w.ReturnStatus(0);
                    break;
                // Procedure ids other than 10 to 13 and 15, such as the sp_cursor family, reach
                // this case with a null name and run as EXEC []. SQL Server implements those
                // procedures.
                default:
                    {
                        // A stored procedure called by name (CommandType.StoredProcedure).
                        var sb = new StringBuilder("EXEC [" + Catalog.Bare(proc ?? "") + "]");
                        for (int i = 0; i < args.Count; i++)
                        {
                            string name = string.IsNullOrEmpty(args[i].Name) ? "@__p" + i : args[i].Name;
                            vars["@__a" + i] = new Variable { Type = args[i].Type, Value = args[i].Value };
                            sb.Append(i == 0 ? " " : ", ").Append(string.IsNullOrEmpty(args[i].Name) ? "" : name + " = ").Append("@__a" + i);
                        }
                        RunBatch(sb.ToString(), vars, true);
                        _w.ReturnStatus(0);
                        break;
                    }
            }
        }

        private static void DeclareMissing(Dictionary<string, Variable> vars, string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return;
            var toks = Lexer.Lex(decl);
            foreach (var part in Lexer.SplitCommas(toks, 0, toks.Count))
            {
                if (part.Count < 2 || part[0].Kind != TokKind.Var) continue;
                var type = SqlType.Parse(string.Concat(part.Skip(1).TakeWhile(t => !t.Is("OUTPUT") && !t.Is("OUT") && !t.IsOp("=")).Select(t => t.Text)));
                if (vars.TryGetValue(part[0].Text, out var v))
                {
                    if (type.Kind != SqlKind.Unknown && v.Type.Kind != SqlKind.Decimal) v.Type = type;
                }
                else
                {
                    vars[part[0].Text] = new Variable { Type = type, Value = null };
                }
            }
        }

        private static RpcParam ReadParam(byte[] p, ref int at)
        {
            var r = new RpcParam();
            int nl = p[at++];
            r.Name = Encoding.Unicode.GetString(p, at, nl * 2);
            at += nl * 2;
            r.Output = (p[at++] & 1) != 0;
            byte type = p[at++];
            switch (type)
            {
                case 0x26:
                    {
                        int max = p[at++];
                        int len = p[at++];
                        r.Type = max == 8 ? SqlType.BigInt : max == 2 ? new SqlType(SqlKind.SmallInt) : max == 1 ? new SqlType(SqlKind.TinyInt) : SqlType.Int;
                        if (len == 0) break;
                        r.Value = len == 1 ? p[at] : len == 2 ? BinaryPrimitives.ReadInt16LittleEndian(p.AsSpan(at)) : len == 4 ? BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(at)) : (object)BinaryPrimitives.ReadInt64LittleEndian(p.AsSpan(at));
                        r.Value = Convert.ToInt64(r.Value);
                        at += len;
                        break;
                    }
                case 0x30: r.Type = new SqlType(SqlKind.TinyInt); r.Value = (long)p[at]; at += 1; break;
                case 0x34: r.Type = new SqlType(SqlKind.SmallInt); r.Value = (long)BinaryPrimitives.ReadInt16LittleEndian(p.AsSpan(at)); at += 2; break;
                case 0x38: r.Type = SqlType.Int; r.Value = (long)BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(at)); at += 4; break;
                case 0x7F: r.Type = SqlType.BigInt; r.Value = BinaryPrimitives.ReadInt64LittleEndian(p.AsSpan(at)); at += 8; break;
                case 0x32: r.Type = SqlType.Bit; r.Value = p[at] != 0 ? 1L : 0L; at += 1; break;
                case 0x68:
                    {
                        at++;
                        int len = p[at++];
                        r.Type = SqlType.Bit;
                        if (len > 0) r.Value = p[at] != 0 ? 1L : 0L;
                        at += len;
                        break;
                    }
                case 0x3B: r.Type = new SqlType(SqlKind.Real); r.Value = (double)BitConverter.ToSingle(p, at); at += 4; break;
                case 0x3E: r.Type = SqlType.Float; r.Value = BitConverter.ToDouble(p, at); at += 8; break;
                case 0x6D:
                    {
                        at++;
                        int len = p[at++];
                        r.Type = SqlType.Float;
                        if (len == 4) r.Value = (double)BitConverter.ToSingle(p, at);
                        else if (len == 8) r.Value = BitConverter.ToDouble(p, at);
                        at += len;
                        break;
                    }
                case 0x3C: case 0x7A: case 0x6E:
                    {
                        int len = type == 0x3C ? 8 : type == 0x7A ? 4 : -1;
                        if (len < 0) { at++; len = p[at++]; }
                        r.Type = SqlType.Money;
                        if (len == 8)
                        {
                            long hi = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(at));
                            long lo = BinaryPrimitives.ReadUInt32LittleEndian(p.AsSpan(at + 4));
                            r.Value = (double)((hi << 32 | lo) / 10000m);
                        }
                        else if (len == 4) r.Value = (double)(BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(at)) / 10000m);
                        at += len;
                        break;
                    }
                case 0x3D: case 0x3A: case 0x6F:
                    {
                        int len = type == 0x3D ? 8 : type == 0x3A ? 4 : -1;
                        if (len < 0) { at++; len = p[at++]; }
                        r.Type = SqlType.DateTime;
                        if (len == 8)
                        {
                            int days = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(at));
                            uint ticks = BinaryPrimitives.ReadUInt32LittleEndian(p.AsSpan(at + 4));
                            r.Value = Conv.Date(new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0))));
                        }
                        else if (len == 4)
                        {
                            int days = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
                            int mins = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at + 2));
                            r.Value = Conv.Date(new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins));
                        }
                        at += len;
                        break;
                    }
                case 0x24:
                    {
                        at++;
                        int len = p[at++];
                        r.Type = SqlType.Guid;
                        if (len == 16) r.Value = new Guid(p.AsSpan(at, 16)).ToString().ToUpperInvariant();
                        at += len;
                        break;
                    }
                case 0x6A: case 0x6C:
                    {
                        at++;
                        byte prec = p[at++];
                        byte scale = p[at++];
                        int len = p[at++];
                        r.Type = new SqlType(SqlKind.Decimal, 38, scale) { Precision = prec };
                        if (len > 0)
                        {
                            bool pos = p[at] == 1;
                            var mant = new byte[16];
                            Array.Copy(p, at + 1, mant, 0, Math.Min(16, len - 1));
                            var lo = BinaryPrimitives.ReadInt32LittleEndian(mant);
                            var mid = BinaryPrimitives.ReadInt32LittleEndian(mant.AsSpan(4));
                            var hi = BinaryPrimitives.ReadInt32LittleEndian(mant.AsSpan(8));
                            var d = new decimal(lo, mid, hi, !pos, scale);
                            // Decimal parameters are stored as double, so digits beyond double
                            // precision are lost. SQL Server keeps the exact decimal value.
                            r.Value = (double)d;
                        }
                        at += len;
                        break;
                    }
                case 0x28:
                    {
                        int len = p[at++];
                        r.Type = SqlType.DateTime;
                        if (len == 3) r.Value = Conv.Date(new DateTime(1, 1, 1).AddDays(p[at] | p[at + 1] << 8 | p[at + 2] << 16));
                        at += len;
                        break;
                    }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        byte scale = p[at++];
                        int len = p[at++];
                        r.Type = SqlType.DateTime;
                        if (len > 0)
                        {
                            int tlen = len - (type == 0x29 ? 0 : 3) - (type == 0x2B ? 2 : 0);
                            long t = 0;
                            for (int i = tlen - 1; i >= 0; i--) t = t << 8 | p[at + i];
                            for (int i = scale; i < 7; i++) t *= 10;
                            // Every date and time type becomes SqlType.DateTime. For
                            // datetimeoffset the two offset bytes are skipped, and the stored time
                            // is used without its offset. SQL Server keeps the offset.
                            var date = type == 0x29 ? new DateTime(1900, 1, 1) : new DateTime(1, 1, 1).AddDays(p[at + tlen] | p[at + tlen + 1] << 8 | p[at + tlen + 2] << 16);
                            r.Value = Conv.Date(date.AddTicks(t));
                        }
                        at += len;
                        break;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        int max = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
                        at += 2;
                        bool chars = type != 0xA5 && type != 0xAD;
                        if (chars) at += 5;
                        r.Type = chars ? SqlType.NVarChar : SqlType.VarBinary;
                        byte[] data;
                        if (max == 0xFFFF) data = ReadPlp(p, ref at);
                        else
                        {
                            int len = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at));
                            at += 2;
                            if (len == 0xFFFF) data = null;
                            else
                            {
                                data = p.AsSpan(at, len).ToArray();
                                at += len;
                            }
                        }
                        // Varchar and char data are always decoded as Latin-1. SQL Server uses the
                        // code page of the column's collation.
                        if (data != null) r.Value = !chars ? data : type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                        break;
                    }
                case 0x23: case 0x63: case 0x22:
                    {
                        at += 4;
                        if (type != 0x22) at += 5;
                        int len = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(at));
                        at += 4;
                        r.Type = type == 0x22 ? SqlType.VarBinary : SqlType.NVarChar;
                        if (len >= 0)
                        {
                            var data = p.AsSpan(at, len).ToArray();
                            at += len;
                            r.Value = type == 0x22 ? data : type == 0x63 ? Encoding.Unicode.GetString(data) : (object)Encoding.Latin1.GetString(data);
                        }
                        break;
                    }
                case 0xF1:
                    {
                        at++;
                        r.Type = SqlType.NVarChar;
                        var data = ReadPlp(p, ref at);
                        if (data != null) r.Value = Encoding.Unicode.GetString(data);
                        break;
                    }
                default:
                    throw new SqlError(8016, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Parameter type 0x" + type.ToString("X2") + " is not supported.");
            }
            return r;
        }

        private static byte[] ReadPlp(byte[] p, ref int at)
        {
            ulong total = BinaryPrimitives.ReadUInt64LittleEndian(p.AsSpan(at));
            at += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int chunk = BinaryPrimitives.ReadInt32LittleEndian(p.AsSpan(at));
                at += 4;
                if (chunk == 0) break;
                ms.Write(p, at, chunk);
                at += chunk;
            }
            return ms.ToArray();
        }

        #endregion
    }
}
