using System;
using System.Text;

/// <summary>
/// Byte layouts OggSpeexWriter puts in front of recorded Speex voice data: the Ogg page header
/// (27 bytes and one lacing byte per packet, CRC left as 0 for the writer to fill at offset 22),
/// the 80-byte Speex identification header and the Speex comment packet. All numbers are
/// little-endian, as Ogg and Speex store them.
/// </summary>
public static class AudioUtils
{
    /// <summary>
    /// headerType: 2 begins the stream, 4 ends it, 0 for other pages. packetCount lacing values
    /// are taken from the front of packetSizes.
    /// </summary>
    public static byte[] buildOggPageHeader(int headerType, long granulepos, int streamSerialNumber, int pageCount, int packetCount, byte[] packetSizes)
    {
        byte[] data = new byte[27 + packetCount];
        writeString(data, 0, "OggS");
        data[4] = 0;                                // stream structure version
        data[5] = (byte)headerType;
        writeLong(data, 6, granulepos);
        writeInt(data, 14, streamSerialNumber);
        writeInt(data, 18, pageCount);
        writeInt(data, 22, 0);                      // checksum, written by the caller
        data[26] = (byte)packetCount;
        Array.Copy(packetSizes, 0, data, 27, packetCount);
        return data;
    }

    /// <summary>
    /// mode 0, 1 and 2 are narrow, wide and ultra-wide band, with 160, 320 and 640 samples a frame.
    /// </summary>
    public static byte[] buildSpeexHeader(int sampleRate, int mode, int channels, bool vbr, int nframes)
    {
        byte[] data = new byte[80];
        writeString(data, 0, "Speex   ");
        writeString(data, 8, "speex-1.2rc");     // version text, zero padded to 20 bytes
        writeInt(data, 28, 1);                      // version id
        writeInt(data, 32, 80);                     // header size
        writeInt(data, 36, sampleRate);
        writeInt(data, 40, mode);
        writeInt(data, 44, 4);                      // mode bitstream version
        writeInt(data, 48, channels);
        writeInt(data, 52, -1);                     // bitrate: not given
        writeInt(data, 56, 160 << mode);            // frame size
        writeInt(data, 60, vbr ? 1 : 0);
        writeInt(data, 64, nframes);                // frames per packet
        writeInt(data, 68, 0);                      // extra headers
        writeInt(data, 72, 0);                      // reserved
        writeInt(data, 76, 0);                      // reserved
        return data;
    }

    /// <summary>
    /// The vendor text with its length in front and an empty user comment list behind: comment
    /// length + 8 bytes, the lacing value OggSpeexWriter.WriteHeader gives this packet.
    /// </summary>
    public static byte[] buildSpeexComment(string comment)
    {
        byte[] text = Encoding.ASCII.GetBytes(comment);
        byte[] data = new byte[text.Length + 8];
        writeInt(data, 0, text.Length);
        Array.Copy(text, 0, data, 4, text.Length);
        writeInt(data, 4 + text.Length, 0);
        return data;
    }

    public static void writeInt(byte[] buf, int offset, int v)
    {
        buf[offset] = (byte)(0xff & v);
        buf[offset + 1] = (byte)(0xff & (v >> 8));
        buf[offset + 2] = (byte)(0xff & (v >> 16));
        buf[offset + 3] = (byte)(0xff & (v >> 24));
    }

    private static void writeLong(byte[] buf, int offset, long v)
    {
        for (int i = 0; i < 8; i++)
        {
            buf[offset + i] = (byte)(0xff & (v >> (8 * i)));
        }
    }

    private static void writeString(byte[] buf, int offset, string v)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(v);
        Array.Copy(bytes, 0, buf, offset, bytes.Length);
    }
}
