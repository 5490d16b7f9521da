// Stand-in for NGUI's ByteReader: a reader over a text asset's bytes; only named by the program's script bridges.
public class ByteReader
{
}
