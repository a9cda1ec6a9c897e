// Stand-in for SQL Server (stubs/SqlServerStandIn): the TDS wire format — packets, a byte reader and a token writer.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads whole TDS messages from packets and writes replies as packets.</summary>
    sealed class TdsStream
    {
        readonly Stream stream;
        public int PacketSize = 4096;

        public TdsStream(Stream s) { stream = s; }

        void ReadExact(byte[] buf, int off, int count)
        {
            while (count > 0)
            {
                int n = stream.Read(buf, off, count);
                if (n <= 0) throw new EndOfStreamException();
                off += n; count -= n;
            }
        }

        /// <summary>Reads packets until end-of-message; status is the first packet's status byte.</summary>
        public byte[] ReadMessage(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            var header = new byte[8];
            type = 0; status = 0;
            bool first = true;
            while (true)
            {
                ReadExact(header, 0, 8);
                int len = (header[2] << 8) | header[3];
                if (first) { type = header[0]; status = header[1]; first = false; }
                var body = new byte[len - 8];
                ReadExact(body, 0, body.Length);
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            return ms.ToArray();
        }

        public void WriteMessage(byte type, byte[] payload)
        {
            int max = PacketSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                var pkt = new byte[n + 8];
                pkt[0] = type; pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
                // Header bytes 4 and 5, the session id, stay zero. SQL Server writes the
                // connection's session id there.
                pkt[6] = id++;
                Buffer.BlockCopy(payload, off, pkt, 8, n);
                stream.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < payload.Length);
            stream.Flush();
        }
    }

    /// <summary>Little-endian reader over one message.</summary>
    sealed class TdsReader
    {
        public readonly byte[] Buf;
        public int Pos;
        public TdsReader(byte[] b, int pos = 0) { Buf = b; Pos = pos; }
        public bool Eof => Pos >= Buf.Length;
        public byte U8() => Buf[Pos++];
        public ushort U16() { var v = BitConverter.ToUInt16(Buf, Pos); Pos += 2; return v; }
        public int I32() { var v = BitConverter.ToInt32(Buf, Pos); Pos += 4; return v; }
        public uint U32() { var v = BitConverter.ToUInt32(Buf, Pos); Pos += 4; return v; }
        public long I64() { var v = BitConverter.ToInt64(Buf, Pos); Pos += 8; return v; }
        public ulong U64() { var v = BitConverter.ToUInt64(Buf, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(Buf, Pos, b, 0, n); Pos += n; return b; }
        public string Unicode(int chars) { var s = Encoding.Unicode.GetString(Buf, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarchar() => Unicode(U8());
        public string UsVarchar() => Unicode(U16());
        /// <summary>Skips the ALL_HEADERS block that starts batches, RPCs and transaction requests.</summary>
        public void SkipAllHeaders() { int total = BitConverter.ToInt32(Buf, Pos); Pos += total; }
    }

    /// <summary>Builds the token stream of one reply.</summary>
    sealed class TdsWriter
    {
        public readonly MemoryStream Ms = new MemoryStream();
        public void U8(byte v) => Ms.WriteByte(v);
        public void U16(int v) { Ms.WriteByte((byte)v); Ms.WriteByte((byte)(v >> 8)); }
        public void I32(int v) => Ms.Write(BitConverter.GetBytes(v), 0, 4);
        public void U32(uint v) => Ms.Write(BitConverter.GetBytes(v), 0, 4);
        public void I64(long v) => Ms.Write(BitConverter.GetBytes(v), 0, 8);
        public void Bytes(byte[] b) => Ms.Write(b, 0, b.Length);
        public void BVarchar(string s) { s = s ?? ""; U8((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarchar(string s) { s = s ?? ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public long Length => Ms.Length;
        public byte[] ToArray() => Ms.ToArray();
        public void Clear() => Ms.SetLength(0);

        // ---- tokens ----
        public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            U8(token); U16(status); U16(curCmd); I64(count);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var body = new TdsWriter();
            body.U8(type); body.BVarchar(newValue); body.BVarchar(oldValue);
            U8(0xE3); U16((int)body.Length); Bytes(body.ToArray());
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            var body = new TdsWriter();
            body.U8(type);
            body.U8((byte)newValue.Length); body.Bytes(newValue);
            body.U8((byte)oldValue.Length); body.Bytes(oldValue);
            U8(0xE3); U16((int)body.Length); Bytes(body.ToArray());
        }

        public void Message(bool error, int number, byte cls, string text, string proc, int line)
        {
            var body = new TdsWriter();
            // The state is always 1 and, below, the server name is always STANDIN. SQL Server
            // sends the raised error's own state and its instance name.
            body.I32(number); body.U8(1); body.U8(cls);
            body.UsVarchar(text); body.BVarchar("STANDIN"); body.BVarchar(proc ?? ""); body.I32(line);
            U8(error ? (byte)0xAA : (byte)0xAB); U16((int)body.Length); Bytes(body.ToArray());
        }

        public void ReturnStatus(int v) { U8(0x79); I32(v); }
    }
}
