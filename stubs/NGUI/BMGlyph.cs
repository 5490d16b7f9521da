// Stand-in for NGUI's BMGlyph: one glyph of a bitmap font; only named by the program's script bridges.
public class BMGlyph
{
}
