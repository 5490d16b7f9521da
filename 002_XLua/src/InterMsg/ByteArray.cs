/*
 * Keeps a growable byte buffer with separate read and write cursors, packs integers, floats, raw
 * bytes and encoded strings into it, and reads them back in the same order; it also runs byte
 * ranges through zlib. Writers put bytes at wpos and grow the array when room runs out. Readers
 * take bytes from rpos and advance it only when the value fits. No type tags are stored, so reads
 * must match the writes in order and width. The static helpers share CopyStream, which pumps a
 * source stream through a zlib stream in 4096-byte chunks.
 */
using System;
using System.IO;
using System.Text;
using ComponentAce.Compression.Libs.zlib;

namespace InterMsg
{
    public class ByteArray
    {
        private enum ValueType
        {
            UNSIGNEDSHORT = 0,
            SHORT,
            BYTE,
            INT,
            INT64,
            FLOAT,
        }

        /// <summary>
        /// Backing store whose length can exceed wpos, so only the first wpos bytes hold written
        /// data. Writers may swap in a larger array, so references taken before a write can point
        /// at the old one.
        /// </summary>
        public byte[] bytes;
        /// <summary>
        /// Index of the next byte to read; it starts at 0 and only moves forward.
        /// </summary>
        public int    rpos;
        /// <summary>
        /// Index of the next byte to write, which is also the count of bytes written so far.
        /// </summary>
        public int    wpos;

        public ByteArray()
        {
            // Starts with 128 bytes of room, so small messages need no growth.
            this.bytes = new byte[128];
        }
        
        public ByteArray(int length)
        {
            this.bytes = new byte[length];
        }

        public ByteArray(byte[] bs)
        {
            // The given array itself becomes the buffer, and wpos is set to its full length so
            // every byte counts as written and can be read from position 0.
            this.bytes = bs;
            this.wpos = bs.Length;
        }

        public int readShort()
        {
            // Reads two bytes as a signed value, so FF FF reads as -1; readUnsignedShort gives
            // 65535 for the same bytes.
            return this.ReadData(2, ValueType.SHORT);
        }

        public int readInt()
        {
            return this.ReadData(4, ValueType.INT);
        }

        public int readByte()
        {
            // Returns the byte widened to int, in the range 0 to 255, never negative.
            return this.ReadData(1, ValueType.BYTE);
        }

        public long readInt64()
        {
            return this.ReadLongData(8, ValueType.INT64);
        }

        public float readFloat()
        {
            return this.ReadFloatData(4, ValueType.FLOAT);
        }

        public ulong readUnsignedInt64()
        {
            byte[] bs = this.bytes;
            ulong ret = 0;
            // The bound is the array length, not wpos; if fewer than 8 bytes remain, 0 is returned
            // and rpos stays put.
            if (this.rpos + 8 <= bs.Length)
            {
                ret = BitConverter.ToUInt64(bs, this.rpos);
                this.rpos += 8;
            }
            return ret;
        }

        public void readBytes(out byte[] _bytes, int length)
        {
            // Clamps the count to the unread bytes before wpos; for example, rpos 10, wpos 14 and
            // length 8 copy only 4 bytes.
            length = length + this.rpos > this.wpos ? this.wpos - this.rpos : length;

            byte[] bs = new byte[length];
            Array.Copy(this.bytes, this.rpos, bs, 0, length);
            this.rpos += length;
            _bytes = bs;
        }

        public uint readUnsignedShort()
        {
            return this.UReadData(2, ValueType.SHORT);
        }

        public uint readUnsignedInt()
        {
            return this.UReadData(4, ValueType.INT);
        }

        public string readMultiByte(int length, string charSet)
        {
            byte[] bs = this.bytes;
            length = length + this.rpos > this.wpos ? this.wpos - this.rpos : length;
            // Decodes with the encoding named by charSet after the same clamp that readBytes uses.
            string ret = Encoding.GetEncoding(charSet).GetString(bs, this.rpos, length);
            // Moves rpos one byte past the decoded text, so the byte that follows the string is
            // skipped as well.
            this.rpos += length + 1;
            return ret;
        }

        public void writeByte(int num)
        {
            // Fast path when at least one free byte remains.
            if (this.wpos < this.bytes.Length)
            {
                this.bytes[this.wpos++] = (byte)num;
            }
            else
            {
                // Grows by 64 bytes, which is enough for any single scalar write, and copies the
                // old content before storing the value.
                byte[] newBs = new byte[this.bytes.Length + 64];
                Array.Copy(this.bytes, newBs, this.bytes.Length);

                newBs[this.wpos++] = (byte)num;
                this.bytes = newBs;
            }
        }

        public void writeShort(int num)
        {
            if (this.wpos + 2 <= this.bytes.Length)
            {
                // Stores the value little-endian by shifting, so 0x1234 goes in as 34 then 12 on
                // every platform.
                this.bytes[this.wpos++] = (byte)num;
                this.bytes[this.wpos++] = (byte)(num >> 8);
            }
            else
            {
                byte[] newBs = new byte[this.bytes.Length + 64];
                Array.Copy(this.bytes, newBs, this.bytes.Length);

                newBs[this.wpos++] = (byte)num;
                newBs[this.wpos++] = (byte)(num >> 8);
                this.bytes = newBs;
            }
        }

        public void writeInt(int num)
        {
            if (this.wpos + 4 <= this.bytes.Length)
            {
                // Writes 0x12345678 as 78 56 34 12. readInt decodes with BitConverter in machine
                // byte order, so the two match on little-endian machines.
                this.bytes[this.wpos++] = (byte)num;
                this.bytes[this.wpos++] = (byte)(num >> 8);
                this.bytes[this.wpos++] = (byte)(num >> 16);
                this.bytes[this.wpos++] = (byte)(num >> 24);
            }
            else
            {
                byte[] newBs = new byte[this.bytes.Length + 64];
                Array.Copy(this.bytes, newBs, this.bytes.Length);

                newBs[this.wpos++] = (byte)num;
                newBs[this.wpos++] = (byte)(num >> 8);
                newBs[this.wpos++] = (byte)(num >> 16);
                newBs[this.wpos++] = (byte)(num >> 24);
                this.bytes = newBs;
            }
        }

        public void writeUnsignedInt(uint num)
        {
            if (this.wpos + 4 <= this.bytes.Length)
            {
                this.bytes[this.wpos++] = (byte)num;
                this.bytes[this.wpos++] = (byte)(num >> 8);
                this.bytes[this.wpos++] = (byte)(num >> 16);
                this.bytes[this.wpos++] = (byte)(num >> 24);
            }
            else
            {
                byte[] newBs = new byte[this.bytes.Length + 64];
                Array.Copy(this.bytes, newBs, this.bytes.Length);

                newBs[this.wpos++] = (byte)num;
                newBs[this.wpos++] = (byte)(num >> 8);
                newBs[this.wpos++] = (byte)(num >> 16);
                newBs[this.wpos++] = (byte)(num >> 24);
                this.bytes = newBs;
            }
        }

        public void writeInt64(long num)
        {
            if (this.wpos + 8 <= this.bytes.Length)
            {
                // Eight shifts from 0 to 56 lay out the value lowest byte first, the order
                // readInt64 expects on little-endian machines.
                this.bytes[this.wpos++] = (byte)num;
                this.bytes[this.wpos++] = (byte)(num >> 8);
                this.bytes[this.wpos++] = (byte)(num >> 16);
                this.bytes[this.wpos++] = (byte)(num >> 24);
                this.bytes[this.wpos++] = (byte)(num >> 32);
                this.bytes[this.wpos++] = (byte)(num >> 40);
                this.bytes[this.wpos++] = (byte)(num >> 48);
                this.bytes[this.wpos++] = (byte)(num >> 56);
            }
            else
            {
                byte[] newBs = new byte[this.bytes.Length + 64];
                Array.Copy(this.bytes, newBs, this.bytes.Length);

                newBs[this.wpos++] = (byte)num;
                newBs[this.wpos++] = (byte)(num >> 8);
                newBs[this.wpos++] = (byte)(num >> 16);
                newBs[this.wpos++] = (byte)(num >> 24);
                newBs[this.wpos++] = (byte)(num >> 32);
                newBs[this.wpos++] = (byte)(num >> 40);
                newBs[this.wpos++] = (byte)(num >> 48);
                newBs[this.wpos++] = (byte)(num >> 56);
                this.bytes = newBs;
            }
        }

        public void writeFloat(float num)
        {
            // BitConverter gives the 4 bytes in machine order, which is what readFloat expects on
            // the same kind of machine.
            byte[] bs = System.BitConverter.GetBytes(num);
            this.writeBytes(bs);
        }

        public void writeBytes(byte[] data)
        {
            this.writeBytes(data, 0, data.Length);
        }

        public void writeBytes(byte[] data, int offset, int length)
        {
            // With enough room the data is copied in place. Otherwise the new array is exactly
            // wpos + length, so unlike the scalar writers this leaves no spare room.
            if (this.wpos + length <= this.bytes.Length)
            {
                Array.Copy(data, offset, this.bytes, this.wpos, length);
            }
            else
            {
                byte[] newBs = new byte[this.wpos + length];
                // Only the first wpos bytes carry over; anything past wpos in the old array is
                // dropped.
                Array.Copy(this.bytes, newBs, this.wpos);
                Array.Copy(data, offset, newBs, this.wpos, length);

                this.bytes = newBs;
            }
            this.wpos += length;
        }

        /// <summary>
        /// Prepends data before everything written so far by shifting the existing bytes right by
        /// length; rpos is not adjusted.
        /// </summary>
        public void writeBytesHead(byte[] data, int offset, int length)
        {
            if (this.wpos + length <= this.bytes.Length)
            {
                // The loop runs from the end backwards so each byte moves before the shift
                // overwrites it. A forward loop would copy the first bytes over the rest whenever
                // length < wpos.
                for (int i = this.wpos - 1; i >= 0; --i)
                {
                    this.bytes[i + length] = this.bytes[i];
                }
                Array.Copy(data, offset, this.bytes, 0, length);
            }
            else
            {
                // Without enough room, a new array is built with data first and the old wpos bytes
                // after it.
                byte[] newBs = new byte[this.wpos + length];
                Array.Copy(data, offset, newBs, 0, length);
                Array.Copy(this.bytes, 0, newBs, length, this.wpos);
                this.bytes = newBs;
            }
            this.wpos += length;
        }

        public void writeMultiByte(string writeMultiByte, string charSet)
        {
            // Writes no length prefix or terminator, so the reader must already know the byte
            // count.
            byte[] bs = Encoding.GetEncoding(charSet).GetBytes(writeMultiByte);
            this.writeBytes(bs, 0, bs.Length);
        }

        private long ReadLongData(int offset, ValueType type)
        {
            byte[] bs = this.bytes;
            long ret = 0;
            // Reads 8 bytes only when they fit inside the array; otherwise it returns 0 and leaves
            // rpos where it was.
            if (this.rpos + offset <= bs.Length)
            {
                if (type == ValueType.INT64)
                {
                    ret = BitConverter.ToInt64(bs, this.rpos);
                }

                this.rpos += offset;
            }
            return ret;
        }

        private float ReadFloatData(int offset, ValueType type)
        {
            byte[] bs = this.bytes;
            float ret = 0;
            if (this.rpos + offset <= bs.Length)
            {
                if (type == ValueType.FLOAT)
                {
                    ret = BitConverter.ToSingle(bs, this.rpos);
                }

                this.rpos += offset;
            }
            return ret;
        }

        /// <summary>
        /// Shared by readByte, readShort and readInt: offset is the width in bytes and type selects
        /// the decoder. If the value does not fit in the array, or the type has no case, it returns
        /// 0 and leaves rpos unchanged, so a short buffer reads as zeros instead of throwing.
        /// </summary>
        private int ReadData(int offset, ValueType type)
        {
            byte[] bs = this.bytes;
            int ret = 0;
            if (this.rpos + offset <= bs.Length)
            {
                switch (type)
                {
                    case ValueType.BYTE:
                        ret = Convert.ToByte(bs[this.rpos]);
                        break;

                    case ValueType.SHORT:
                        ret = BitConverter.ToInt16(bs, this.rpos);
                        break;

                    case ValueType.INT:
                        ret = BitConverter.ToInt32(bs, this.rpos);
                        break;

                    default:
                        return ret;
                }

                this.rpos += offset;
            }
            return ret;
        }

        /// <summary>
        /// Unsigned counterpart of ReadData; for example, bytes FF FF read through SHORT give 65535
        /// instead of -1.
        /// </summary>
        private uint UReadData(int offset, ValueType type)
        {
            byte[] bs = this.bytes;
            uint ret = 0;
            if (this.rpos + offset <= bs.Length)
            {
                switch (type)
                {
                    case ValueType.BYTE:
                        ret = Convert.ToByte(bs[this.rpos]);
                        break;

                    case ValueType.SHORT:
                        ret = BitConverter.ToUInt16(bs, this.rpos);
                        break;

                    case ValueType.INT:
                        ret = BitConverter.ToUInt32(bs, this.rpos);
                        break;

                    default:
                        return ret;
                }

                this.rpos += offset;
            }
            return ret;
        }

        /// <summary>
        /// Sends count bytes from offset through zlib. With compress true the stream deflates at
        /// the default level; with false it inflates, so one method both packs and unpacks.
        /// </summary>
        public static byte[] ZOutput(byte[] _bytes, int offset, int count, bool compress)
        {
            using (MemoryStream input = new MemoryStream(_bytes, offset, count))
            {
                var ms = new System.IO.MemoryStream();
                ZOutputStream zip = compress ? new ZOutputStream(ms, zlibConst.Z_DEFAULT_COMPRESSION) : new ZOutputStream(ms);

                CopyStream(input, zip);
                // Closing the zlib stream flushes its pending output into ms, and reading ms
                // earlier would miss that tail. ToArray still works after ms is closed.
                zip.Close();
                ms.Close();
                _bytes = ms.ToArray();
                return _bytes;
            }
        }

        /// <summary>
        /// Inflates the range and returns the result decoded as UTF-8 text.
        /// </summary>
        public static string ZOutput(byte[] _bytes, int offset, int count)
        {
            string strJson = "";
            using (MemoryStream input = new MemoryStream(_bytes, offset, count))
            {
                var ms = new System.IO.MemoryStream();
                ZOutputStream zip = new ZOutputStream(ms);

                CopyStream(input, zip);
                zip.Close();
                ms.Close();

                // ms.GetBuffer() can be larger than the data, so only the bytes from ToArray are
                // decoded.
                strJson = Encoding.UTF8.GetString(ms.ToArray());
                return strJson;
            }
        }

        static void CopyStream(System.IO.Stream input, System.IO.Stream output)
        {
            while (true)
            {
                // A new 4096-byte buffer is allocated on each pass, and the loop ends when Read
                // returns 0 at the end of input.
                byte[] buffer = new byte[4096];
                int bytesRead = input.Read(buffer, 0, buffer.Length);
                if (bytesRead <= 0)
                    break;
                else
                    output.Write(buffer, 0, bytesRead);
            }
        }

        public static Stream BytesToStream(byte[] data, int pos, int length)
        {
            // Wraps the given slice without copying it, so the stream has a fixed size and later
            // changes to data show through.
            return new MemoryStream(data, pos, length);
        }
    }
}
