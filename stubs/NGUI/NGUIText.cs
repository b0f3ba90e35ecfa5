// Stand-in for NGUI's NGUIText: text alignment and symbol settings, and the removal of [bbcode] symbols.
using System.Text;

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

	public enum SymbolStyle
	{
		None,
		Normal,
		Colored,
	}

	/// <summary>
	/// Removes colour tags such as [ff0000] and [-] and style tags such as [b] and [/url].
	/// </summary>
	public static string StripSymbols(string text)
	{
		if (string.IsNullOrEmpty(text)) return text ?? "";
		StringBuilder sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; )
		{
			int len = SymbolLength(text, i);
			if (len > 0) { i += len; continue; }
			sb.Append(text[i]);
			++i;
		}
		return sb.ToString();
	}

	static int SymbolLength(string text, int i)
	{
		if (text[i] != '[') return 0;
		int close = text.IndexOf(']', i);
		if (close < 0) return 0;
		string inner = text.Substring(i + 1, close - i - 1);
		if (inner == "-" || inner == "b" || inner == "i" || inner == "u" || inner == "s" || inner == "c" || inner == "sub" || inner == "sup") return close - i + 1;
		if (inner.StartsWith("/") || inner.StartsWith("url=")) return close - i + 1;
		if (inner.Length == 6 || inner.Length == 8)
		{
			foreach (char ch in inner)
			{
				if (!System.Uri.IsHexDigit(ch)) return 0;
			}
			return close - i + 1;
		}
		return 0;
	}
}
