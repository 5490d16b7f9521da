/*
 * Builds an Ogg stream of Speex packets in memory and can also read such a stream back into
 * length-prefixed packets. Construct the writer, call WriteHeader once, and then call writePacket
 * for each encoded frame. Finish with GetOggData or SaveAsOgg, which write the last page with the
 * end-of-stream flag. Each page's payload and segment table build up in buffers until they are
 * flushed. The payload buffer is static and so is shared by every instance.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public class OggSpeexWriter
{
    public static readonly int PACKETS_PER_OGG_PAGE = 250;
	/// <summary>
	/// Static, so all instances write into this one array. The constructor clears it.
	/// </summary>
	private static byte[] _dataBuffer = new byte[65565];
	private int _mode;
	private int _sampleRate;
	private int _channels;
	private int _nframes;
	private bool _vbr;

	private int _streamSerialNumber;
	private int _pageCount;
	private int _packetCount = 0;
	private int _dataBufferPtr;

	/// <summary>
	/// Segment table of the page being built, holding one length byte per packet.
	/// </summary>
	private byte[] _headerBuffer;
	private int _headerBufferPtr = 0;

	private long _granulepos = 0;
	private MemoryStream memoryStream;


	public OggSpeexWriter(int mode, int sampleRate, int channels, int nframes, bool vbr)
	{
		_mode = mode;
		_sampleRate = sampleRate;
		_channels = channels;
		_nframes = nframes;
		_vbr = vbr;
		_streamSerialNumber = UnityEngine.Random.Range(Int32.MinValue, Int32.MaxValue);
		_pageCount = 0;
		_packetCount = 0;
		Array.Clear(_dataBuffer, 0, _dataBuffer.Length);
		_dataBufferPtr = 0;
		_headerBuffer = new byte[255];
		_headerBufferPtr = 0;

		memoryStream = new MemoryStream();


	}

	public void setSerialNumber(int serialNumber)
	{
		_streamSerialNumber = serialNumber;
	}

	public void WriteHeader(string comment)
	{
		byte[] buffer;
		// Identification header
		{
			int chksum;
			buffer = AudioUtils.buildOggPageHeader(2, 0, _streamSerialNumber, _pageCount++, 1, new byte[] { 80 });
			byte[] header = AudioUtils.buildSpeexHeader(_sampleRate, _mode, _channels, _vbr, _nframes);
			chksum = OggCrc.checksum(0, buffer, 0, buffer.Length);
			chksum = OggCrc.checksum(chksum, header, 0, header.Length);
			// The CRC covers the page header followed by the payload. It is then stored at offset
			// 22 of the header.
			AudioUtils.writeInt(buffer, 22, chksum);

			memoryStream.Write(buffer, 0, buffer.Length);
			memoryStream.Write(header, 0, header.Length);

		}
		// Comment
		{
			int chksum;
			buffer = AudioUtils.buildOggPageHeader(0, 0, _streamSerialNumber, _pageCount++, 1, new byte[] { (byte)(comment.Length + 8) });
			byte[] header = AudioUtils.buildSpeexComment(comment);
			chksum = OggCrc.checksum(0, buffer, 0, buffer.Length);
			chksum = OggCrc.checksum(chksum, header, 0, header.Length);
			AudioUtils.writeInt(buffer, 22, chksum);

			memoryStream.Write(buffer, 0, buffer.Length);
			memoryStream.Write(header, 0, header.Length);
		}
	}

	public void writePacket(byte[] data)
	{
		int dataLength = data.Length;
		if (dataLength <= 0)
		{
			return;
		}

		// The check runs before adding a packet. With 250 as the limit, a page holds up to 251
		// packets before it is flushed.
		if (_packetCount > PACKETS_PER_OGG_PAGE)
		{
			flush(false);
		}

		Array.Copy(data, 0, _dataBuffer, _dataBufferPtr, dataLength);
		_dataBufferPtr += dataLength;
		_headerBuffer[_headerBufferPtr++] = (byte)dataLength;
		_packetCount++;
		// Samples per frame are 640 for mode 2, 320 for mode 1 and 160 otherwise. For example,
		// mode 1 with nframes 2 adds 640 per packet.
		_granulepos += _nframes * (_mode == 2 ? 640 : (_mode == 1 ? 320 : 160));
	}

	private void flush(bool endOfStream)
	{
		// Header type 4 marks the end-of-stream page and 0 a normal page. The granule position is
		// the running total across all pages.
		byte[] buffer = AudioUtils.buildOggPageHeader((endOfStream ? 4 : 0), _granulepos, _streamSerialNumber, _pageCount++, _packetCount, _headerBuffer);

		int chksum = OggCrc.checksum(0, buffer, 0, buffer.Length);
		chksum = OggCrc.checksum(chksum, _dataBuffer, 0, _dataBufferPtr);
		AudioUtils.writeInt(buffer, 22, chksum);
		memoryStream.Write(buffer, 0, buffer.Length);
		memoryStream.Write(_dataBuffer, 0, _dataBufferPtr);
		
		// Only the per-page buffers and packet count reset. _granulepos and _pageCount keep
		// counting across pages.
		_dataBufferPtr = 0;
		_headerBufferPtr = 0;
		_packetCount = 0;

	}

	public void SaveAsOgg(string filepath)
	{
		UnityEngine.Debug.Log("!!! SaveAsOgg filepath = " + filepath);

		flush(true);

		byte[] bytebuffer = memoryStream.ToArray();
		File.WriteAllBytes(filepath, bytebuffer);
	}

	public byte[] GetOggData()
	{
		// Every call writes another end-of-stream page, so call this or SaveAsOgg once.
		flush(true);
		return memoryStream.ToArray();
	}

	/// <summary>
	/// Walks the Ogg pages in order. Each page has its header type at offset 5, granule position at
	/// offset 6, segment count at offset 26 and segment table from offset 27. Each segment is
	/// copied out as a record of a 4-byte length, two zero bytes and the payload.
	/// </summary>
	public static byte[] OggDataToUSpeak(byte[] bytes)
	{
		using (MemoryStream ms = new MemoryStream())
		{
			for (int i = 0; i < bytes.Length;)
			{
				byte pack_num = bytes[i + 4 + 1];
				long granule_pos = BitConverter.ToInt64(bytes, i + 4 + 2);

				// 4 is the end-of-stream header type written by flush. The loop stops after that
				// page.
				bool isEndPos = pack_num == 4;


				byte note_num = bytes[i + 22 + 4];
				byte[] note = new byte[note_num];
				Array.Copy(bytes, i + 27, note, 0, note_num);

				//忽略掉ogg头信息
				i += 27 + note_num;
				
				foreach (byte n in note)
				{
					// The header pages from WriteHeader have granule 0, so their segments are
					// skipped but still stepped over.
					if (granule_pos != 0)
					{
						byte[] bytesTemp = new byte[n + 4 + 2];
						Array.Copy(bytes, i, bytesTemp, 2 + 4, n);
						Array.Copy(BitConverter.GetBytes((int)n), 0, bytesTemp, 0, 4);
						ms.Write(bytesTemp, 0, bytesTemp.Length);
					}
					i += n;
				}
				
				if (isEndPos)
				{
					break;
				}
			}
			return ms.ToArray();
		}
	}

}
