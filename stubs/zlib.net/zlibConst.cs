// Stand-in for zlib.net's constants: only the default compression level the program names.
namespace ComponentAce.Compression.Libs.zlib
{
    public sealed class zlibConst
    {
        // zlib's "default level" value.
        public const int Z_DEFAULT_COMPRESSION = -1;
    }
}
