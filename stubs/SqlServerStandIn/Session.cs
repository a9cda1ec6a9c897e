// Stand-in for SQL Server (stubs/SqlServerStandIn): one client connection — PRELOGIN, LOGIN7, then SQL batches, RPCs,
// transaction-manager requests, bulk loads and attentions, each answered with a token stream.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    sealed class Session
    {
        readonly TcpClient client;
        readonly TdsStream io;
        readonly string dataDir;
        Engine engine;
        readonly bool trace = Environment.GetEnvironmentVariable("STANDIN_TRACE") == "1";

        public Session(TcpClient c, string dir)
        {
            client = c; dataDir = dir;
            io = new TdsStream(c.GetStream());
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var msg = io.ReadMessage(out byte type, out byte status);
                    var w = new TdsWriter();
                    if (engine != null) engine.Out = w;
                    if ((status & 0x18) != 0 && engine != null)
                    {
                        engine.Reset();
                        w.EnvChangeBytes(18, new byte[0], new byte[0]);
                    }
                    switch (type)
                    {
                        case 0x12: PreLogin(w); break;
                        case 0x10: Login(msg, w); break;
                        case 0x01: Batch(msg, w); break;
                        case 0x03: Rpc(msg, w); break;
                        case 0x0E: Transaction(msg, w); break;
                        case 0x07: engine.BulkLoad(msg); break;
                        case 0x06: w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); break;
                        default: throw new InvalidDataException($"TDS message type {type}");
                    }
                    io.WriteMessage(0x04, w.ToArray());
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine("session: " + e); }
            finally
            {
                engine?.Dispose();
                client.Close();
            }
        }

        void PreLogin(TdsWriter w)
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT (0), THREADID, MARS (off)
            var opts = new (byte token, byte[] data)[]
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }),
                (3, new byte[4]), (4, new byte[] { 0 })
            };
            int offset = opts.Length * 5 + 1;
            foreach (var (token, data) in opts)
            {
                w.U8(token); w.U8((byte)(offset >> 8)); w.U8((byte)offset); w.U8(0); w.U8((byte)data.Length);
                offset += data.Length;
            }
            w.U8(0xFF);
            foreach (var (_, data) in opts) w.Bytes(data);
        }

        static string LoginString(byte[] m, int at)
        {
            int off = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2);
            return Encoding.Unicode.GetString(m, off, len * 2);
        }

        void Login(byte[] m, TdsWriter w)
        {
            int packetSize = BitConverter.ToInt32(m, 8);
            string database = LoginString(m, 68);
            // The user name only feeds the trace line, and no password is read or checked. SQL
            // Server authenticates the login and rejects a bad one with error 18456.
            string user = LoginString(m, 40);
            try
            {
                engine = new Engine(dataDir, database);
            }
            catch (TsqlError)
            {
                w.Message(true, 4060, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.", "", 1);
                w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                return;
            }
            engine.Out = w;
            if (packetSize >= 512 && packetSize <= 32767) io.PacketSize = packetSize;
            w.EnvChange(1, engine.Database, "master");
            w.EnvChangeBytes(7, SqlType.Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.EnvChange(4, io.PacketSize.ToString(), io.PacketSize.ToString());
            // LOGINACK: interface SQL, TDS 7.4, program name, version 15.0.2000
            var ack = new TdsWriter();
            ack.U8(1); ack.U8(0x74); ack.U8(0); ack.U8(0); ack.U8(4);
            ack.BVarchar("Microsoft SQL Server"); ack.U8(15); ack.U8(0); ack.U8(0x07); ack.U8(0xD0);
            w.U8(0xAD); w.U16((int)ack.Length); w.Bytes(ack.ToArray());
            w.Done(0xFD, 0, 0, 0);
            if (trace) Console.Error.WriteLine($"login user={user} db={engine.Database} packet={io.PacketSize}");
        }

        void Batch(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipAllHeaders();
            string sql = r.Unicode((m.Length - r.Pos) / 2);
            if (trace) Console.Error.WriteLine("batch: " + sql);
            engine.ExecBatch(sql);
        }

        void Rpc(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipAllHeaders();
            while (!r.Eof)
            {
                int nameLen = r.U16();
                string name;
                if (nameLen == 0xFFFF)
                {
                    int id = r.U16();
                    name = id switch { 10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", _ => "sp_id_" + id };
                }
                else name = r.Unicode(nameLen);
                r.U16(); // option flags
                var args = new List<ProcArg>();
                while (!r.Eof && r.Buf[r.Pos] != 0x80 && r.Buf[r.Pos] != 0xFF && r.Buf[r.Pos] != 0xFE)
                {
                    string pname = r.BVarchar();
                    byte flags = r.U8();
                    var ti = SqlType.ReadTypeInfo(r);
                    object v = SqlType.ReadValue(r, ti);
                    args.Add(new ProcArg { Name = pname.Length == 0 ? null : pname, Value = (flags & 0x02) != 0 ? Engine.DefaultMarker.Value : v, Type = ti.Type, Output = (flags & 0x01) != 0 });
                }
                if (trace) Console.Error.WriteLine($"rpc: {name} " + string.Join(", ", args.ConvertAll(a => $"{a.Name}={a.Value}")));
                engine.Rpc(name, args);
                if (!r.Eof) r.U8();
            }
        }

        void Transaction(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipAllHeaders();
            int req = r.U16();
            bool error = false;
            try
            {
                switch (req)
                {
                    case 5:
                        engine.BeginTran(false);
                        w.EnvChangeBytes(8, engine.TranDescriptor, new byte[0]);
                        break;
                    case 7:
                        {
                            var old = engine.TranDescriptor;
                            engine.TranCount = Math.Min(engine.TranCount, 1);
                            engine.CommitTran(false);
                            w.EnvChangeBytes(9, new byte[0], old);
                            break;
                        }
                    case 8:
                        {
                            var old = engine.TranDescriptor;
                            // Any savepoint name in the request is ignored, and an open
                            // transaction is rolled back as a whole. SQL Server rolls back only to
                            // the named savepoint when the request gives one.
                            if (engine.TranCount > 0) engine.RollbackTran(false);
                            w.EnvChangeBytes(10, new byte[0], old);
                            break;
                        }
                    // Nothing is recorded and the savepoint name is not read. SQL Server marks a
                    // savepoint that a later rollback naming it returns to.
                    case 9: break; // save point
                    default: throw new TsqlError(8525, $"Transaction request {req} is not supported.");
                }
            }
            catch (TsqlError e) { error = true; engine.SendError(e, null); }
            if (trace) Console.Error.WriteLine($"tm: {req}");
            w.Done(0xFD, error ? TdsWriter.DoneError : (ushort)0, 0, 0);
        }
    }
}
