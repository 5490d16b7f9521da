// Stand-in for zlib.net's ZOutputStream: a write-only stream that, made with a level, compresses
// what is written into zlib format, and made without one, inflates zlib data written to it. The
// result goes to the given stream when the ZOutputStream is closed; Length is then the number of
// bytes it wrote there. The given stream is left open.
using System;
using System.IO;
using System.IO.Compression;

namespace ComponentAce.Compression.Libs.zlib
{
    public class ZOutputStream : Stream
    {
        private readonly Stream output;
        private readonly bool compress;
        private readonly int level;
        private readonly MemoryStream written = new MemoryStream();
        private long totalOut;
        private bool finished;

        // Inflates the zlib data written to it.
        public ZOutputStream(Stream output)
        {
            this.output = output;
        }

        // Compresses what is written to it at the given zlib level (-1 default, 0 none, 1-9).
        public ZOutputStream(Stream output, int level)
        {
            this.output = output;
            this.level = level;
            compress = true;
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return !finished; }
        }

        // The bytes written to the given stream so far.
        public override long Length
        {
            get { return totalOut; }
        }

        public override long Position
        {
            get { return totalOut; }
            set { throw new NotSupportedException(); }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (finished) throw new ObjectDisposedException(GetType().Name);
            written.Write(buffer, offset, count);
        }

        public override void Flush()
        {
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !finished)
            {
                finished = true;
                MemoryStream result = new MemoryStream();
                written.Position = 0;
                if (compress)
                {
                    using (ZLibStream zlib = new ZLibStream(result, ToCompressionLevel(level), true))
                    {
                        written.CopyTo(zlib);
                    }
                }
                else
                {
                    using (ZLibStream zlib = new ZLibStream(written, CompressionMode.Decompress, true))
                    {
                        zlib.CopyTo(result);
                    }
                }
                result.Position = 0;
                result.CopyTo(output);
                output.Flush();
                totalOut = result.Length;
            }
            base.Dispose(disposing);
        }

        private static CompressionLevel ToCompressionLevel(int zlibLevel)
        {
            if (zlibLevel == 0) return CompressionLevel.NoCompression;
            if (zlibLevel >= 1 && zlibLevel <= 3) return CompressionLevel.Fastest;
            if (zlibLevel == 9) return CompressionLevel.SmallestSize;
            return CompressionLevel.Optimal;
        }
    }
}
