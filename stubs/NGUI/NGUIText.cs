// Stand-in for NGUI's NGUIText: the shared text settings a label fills in before measuring, the markup
// stripper and a plain fixed-advance text layout (wide glyphs one font size across, others half); nothing is drawn.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class NGUIText
{
	public enum Alignment
	{
		Automatic,
		Left,
		Center,
		Right,
		Justified,
	}

	/// <summary>The font used for dynamic text, when one has been set.</summary>
	public static Font dynamicFont;

	public static int fontSize = 16;
	public static float spacingX = 0f;
	public static float spacingY = 0f;
	public static int regionWidth = 1000000;
	public static int maxLines = 0;
	public static bool encoding = true;
	public static Alignment alignment = Alignment.Left;

	/// <summary>The horizontal advance of one glyph at the current settings.</summary>
	internal static float GlyphWidth(char ch)
	{
		return IsWide(ch) ? fontSize : fontSize * 0.5f;
	}

	internal static bool IsWide(char ch)
	{
		return ch >= 0x2E80;
	}

	/// <summary>
	/// Reads a markup symbol ([rrggbb], [-], [b], [url=...] and so on) at index; returns its length, or 0 when
	/// the text there is not markup.
	/// </summary>
	internal static int ParseSymbol(string text, int index)
	{
		if (index >= text.Length || text[index] != '[') return 0;
		int close = text.IndexOf(']', index + 1);
		if (close < 0) return 0;
		string inner = text.Substring(index + 1, close - index - 1);
		int len = close - index + 1;
		switch (inner)
		{
			case "-":
			case "b": case "/b":
			case "i": case "/i":
			case "u": case "/u":
			case "s": case "/s":
			case "c": case "/c":
			case "sub": case "/sub":
			case "sup": case "/sup":
			case "/url":
				return len;
		}
		if (inner.StartsWith("url=")) return len;
		if ((inner.Length == 6 || inner.Length == 8 || inner.Length == 2) && IsHex(inner)) return len;
		return 0;
	}

	private static bool IsHex(string s)
	{
		for (int i = 0; i < s.Length; i++)
		{
			char c = s[i];
			bool hex = (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
			if (!hex) return false;
		}
		return s.Length > 0;
	}

	/// <summary>Removes the markup symbols from the text, leaving what would be printed.</summary>
	public static string StripSymbols(string text)
	{
		if (text == null) return null;
		StringBuilder sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; )
		{
			int len = encoding ? ParseSymbol(text, i) : 0;
			if (len > 0) { i += len; continue; }
			sb.Append(text[i]);
			i++;
		}
		return sb.ToString();
	}

	/// <summary>One printed glyph: its index in the source text and its box (x, y is the lower-left corner).</summary>
	internal struct Glyph
	{
		public int index;
		public float x;
		public float y;
		public float w;
		public float h;
	}

	/// <summary>
	/// Lays the text out from the top-left corner (y grows downward as negative values) with the current settings,
	/// wrapping at regionWidth. Returns the glyphs and gives the printed size.
	/// </summary>
	internal static List<Glyph> Layout(string text, out Vector2 printed)
	{
		List<Glyph> glyphs = new List<Glyph>();
		List<int> lineStarts = new List<int>();
		List<float> lineWidths = new List<float>();
		printed = Vector2.zero;
		if (string.IsNullOrEmpty(text)) return glyphs;

		float x = 0f;
		int line = 0;
		float lineHeight = fontSize + spacingY;
		lineStarts.Add(0);
		for (int i = 0; i < text.Length; )
		{
			int len = encoding ? ParseSymbol(text, i) : 0;
			if (len > 0) { i += len; continue; }
			char ch = text[i];
			if (ch == '\n')
			{
				lineWidths.Add(x);
				if (maxLines > 0 && line + 1 >= maxLines) break;
				line++;
				x = 0f;
				lineStarts.Add(glyphs.Count);
				i++;
				continue;
			}
			float w = GlyphWidth(ch);
			if (x > 0f && x + w > regionWidth)
			{
				lineWidths.Add(x - spacingX);
				if (maxLines > 0 && line + 1 >= maxLines) break;
				line++;
				x = 0f;
				lineStarts.Add(glyphs.Count);
			}
			Glyph g = new Glyph();
			g.index = i;
			g.x = x;
			g.y = -line * lineHeight - fontSize;
			g.w = w;
			g.h = fontSize;
			glyphs.Add(g);
			x += w + spacingX;
			i++;
		}
		if (lineWidths.Count < lineStarts.Count) lineWidths.Add(Mathf.Max(0f, x - spacingX));

		float maxWidth = 0f;
		for (int l = 0; l < lineWidths.Count; l++) maxWidth = Mathf.Max(maxWidth, lineWidths[l]);

		// Centre or right alignment shifts each line inside the widest line (or the region when it is bounded).
		if (alignment == Alignment.Center || alignment == Alignment.Right)
		{
			float area = regionWidth < 1000000 ? regionWidth : maxWidth;
			for (int l = 0; l < lineStarts.Count && l < lineWidths.Count; l++)
			{
				float shift = area - lineWidths[l];
				if (alignment == Alignment.Center) shift *= 0.5f;
				int end = l + 1 < lineStarts.Count ? lineStarts[l + 1] : glyphs.Count;
				for (int k = lineStarts[l]; k < end; k++)
				{
					Glyph g = glyphs[k];
					g.x += shift;
					glyphs[k] = g;
				}
			}
		}
		int lines = lineWidths.Count;
		printed = new Vector2(maxWidth, lines > 0 ? lines * fontSize + (lines - 1) * spacingY : 0f);
		return glyphs;
	}

	/// <summary>
	/// Adds two vertices per printed character (its lower-left and upper-right corners) to verts, and the
	/// character's index in the text to indices.
	/// </summary>
	public static void PrintExactCharacterPositions(string text, List<Vector3> verts, List<int> indices)
	{
		Vector2 printed;
		List<Glyph> glyphs = Layout(text, out printed);
		for (int i = 0; i < glyphs.Count; i++)
		{
			Glyph g = glyphs[i];
			verts.Add(new Vector3(g.x, g.y, 0f));
			verts.Add(new Vector3(g.x + g.w, g.y + g.h, 0f));
			indices.Add(g.index);
		}
	}
}
