/*
 * IOException subtype with empty and message constructors, so IOException handlers catch it too.
 */
using System.IO;

namespace ComponentAce.Compression.Libs.zlib
{
	public class ZStreamException : IOException
	{
		public ZStreamException()
		{
		}

		public ZStreamException(string s) : base(s)
		{
		}
	}
}
