// Stand-in for the game server's wire format, as the client's socket reads and writes it: a four-byte header
// holding the frame length (header included) under the protocol's mask, then the body, masked word by word
// and byte by byte; in a body, little-endian int16 message ids and ints, strings as an int byte count, the
// UTF-8 bytes and a zero byte.
using System;
using System.IO;
using System.Text;

namespace GameServers
{
    internal static class Wire
    {
        private const uint HeaderMask = 0xc5f8b67f;
        private static readonly uint[] WordMasks = { 0x39cda6e8, 0xe8a9c63d, 0xa839c6ed, 0x6ea3c8d9 };
        private static readonly byte[] ByteMasks = { 0xa8, 0x3e, 0x73 };

        /// <summary>The tag the client reads after each message of a body.</summary>
        public const short EndTag = 1;

        // Masking is its own inverse: the same pass hides and reveals a body.
        private static byte[] Mask(byte[] body, int offset, int length)
        {
            byte[] result = new byte[length];
            int words = length / 4;
            for (int i = 0; i < words; i++)
            {
                uint word = BitConverter.ToUInt32(body, offset + i * 4) ^ WordMasks[i % 4];
                BitConverter.GetBytes(word).CopyTo(result, i * 4);
            }
            for (int i = 1; i <= length % 4; i++)
            {
                result[words * 4 + i - 1] = (byte)(body[offset + words * 4 + i - 1] ^ ByteMasks[i % 3]);
            }
            return result;
        }

        public static byte[] Frame(byte[] body)
        {
            int frameLength = body.Length + 4;
            uint header = (uint)frameLength ^ HeaderMask;
            byte[] frame = new byte[frameLength];
            frame[0] = (byte)(header >> 24);
            frame[1] = (byte)header;
            frame[2] = (byte)(header >> 8);
            frame[3] = (byte)(header >> 16);
            Mask(body, 0, body.Length).CopyTo(frame, 4);
            return frame;
        }

        /// <summary>Reads one frame and gives its unmasked body, or null when the peer has closed.</summary>
        public static byte[] ReadFrame(Stream stream)
        {
            byte[] head = ReadExactly(stream, 4);
            if (head == null)
                return null;
            uint value = (uint)(head[1] | head[2] << 8 | head[3] << 16 | head[0] << 24);
            int frameLength = (int)((value ^ HeaderMask) & 0xffff);
            if (frameLength < 4)
                throw new InvalidDataException("bad frame length " + frameLength);
            byte[] body = ReadExactly(stream, frameLength - 4);
            if (body == null)
                return null;
            return Mask(body, 0, body.Length);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }
    }

    /// <summary>Reads the fields of a request body.</summary>
    internal sealed class BodyReader
    {
        private readonly BinaryReader m_Reader;

        public BodyReader(byte[] body)
        {
            m_Reader = new BinaryReader(new MemoryStream(body));
        }

        public short Short() { return m_Reader.ReadInt16(); }
        public int Int() { return m_Reader.ReadInt32(); }
        public long Long() { return m_Reader.ReadInt64(); }

        public string String()
        {
            int length = m_Reader.ReadInt32();
            string value = Encoding.UTF8.GetString(m_Reader.ReadBytes(length));
            m_Reader.ReadByte();
            return value;
        }
    }

    /// <summary>Writes one reply message: its id, its fields, then the end tag.</summary>
    internal sealed class Reply
    {
        private readonly MemoryStream m_Stream = new MemoryStream();
        private readonly BinaryWriter m_Writer;
        public readonly int Id;

        public Reply(int id)
        {
            Id = id;
            m_Writer = new BinaryWriter(m_Stream);
            m_Writer.Write((short)id);
        }

        public Reply Int(int value) { m_Writer.Write(value); return this; }
        public Reply UInt(uint value) { m_Writer.Write(value); return this; }
        public Reply Long(long value) { m_Writer.Write(value); return this; }
        public Reply Float(float value) { m_Writer.Write(value); return this; }

        public Reply String(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value ?? "");
            m_Writer.Write(bytes.Length);
            m_Writer.Write(bytes);
            m_Writer.Write((byte)0);
            return this;
        }

        public Reply Bytes(byte[] value)
        {
            m_Writer.Write(value);
            return this;
        }

        public byte[] Body()
        {
            m_Writer.Write(Wire.EndTag);
            m_Writer.Flush();
            return m_Stream.ToArray();
        }
    }
}
