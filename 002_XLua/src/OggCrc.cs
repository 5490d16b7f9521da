/// <summary>
/// Computes an unreflected CRC-32 with polynomial 0x04c11db7, the Ogg page checksum. The 256-entry
/// table is built on the first checksum call. Passing the previous result as crc chains the
/// checksum across several buffers.
/// </summary>
public class OggCrc
{
	//CRC-32
	private static int[] crc_lookup;

	private static bool _initialed;

	private static void InitlizeTable()
	{
		crc_lookup = new int[256];
		for (int i = 0; i < crc_lookup.Length; i++)
		{
			long r = ((long)i) << 24;
			for (int j = 0; j < 8; j++)
			{
				if ((r & 0x80000000) != 0)
				{
					r = (r << 1) ^ 0x04c11db7; /* Ogg's polynomial */
				}
				else
				{
					r <<= 1;
				}
			}
			crc_lookup[i] = (int)(r & 0xffffffff);
		}
	}

	public static int checksum(int crc, byte[] data, int offset, int length)
	{
		if (!_initialed)
		{
			InitlizeTable();
			_initialed = true;
		}

		for (int end = offset + length; offset < end; offset++)
			crc = (crc << 8) ^ crc_lookup[((crc >> 24) & 0xff) ^ (data[offset] & 0xff)];

		return crc;
	}
}
