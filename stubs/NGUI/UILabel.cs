// Stand-in for NGUI's UILabel: a widget that holds its text and font settings; nothing is drawn.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Overflow
	{
		ShrinkContent,
		ClampContent,
		ResizeFreely,
		ResizeHeight,
	}

	string mText = "";

	public Font trueTypeFont;
	public int fontSize = 16;
	public bool supportEncoding = true;
	public NGUIText.SymbolStyle symbolStyle = NGUIText.SymbolStyle.Normal;
	public Overflow overflowMethod = Overflow.ShrinkContent;
	public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
	public Color effectColor = Color.black;
	public Color gradientTop = Color.white;
	public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);

	public string text
	{
		get { return mText; }
		set
		{
			string s = value ?? "";
			if (mText == s) return;
			mText = s;
			if (overflowMethod == Overflow.ResizeFreely || overflowMethod == Overflow.ResizeHeight)
			{
				Vector2 size = printedSize;
				if (overflowMethod == Overflow.ResizeFreely) width = Mathf.RoundToInt(size.x);
				height = Mathf.RoundToInt(size.y);
			}
			MarkAsChanged();
		}
	}

	/// <summary>
	/// The size the text takes, with each visible character half the font size wide and each line
	/// the font size high; a line wider than the widget wraps unless the label resizes freely.
	/// </summary>
	public Vector2 printedSize
	{
		get
		{
			string plain = supportEncoding ? NGUIText.StripSymbols(mText) : mText;
			string[] lines = plain.Split('\n');
			float charWidth = fontSize * 0.5f;
			float widest = 0f;
			int rows = 0;
			foreach (string line in lines)
			{
				float w = line.Length * charWidth;
				int wraps = (overflowMethod == Overflow.ResizeFreely || width <= 0) ? 1 : Mathf.Max(1, Mathf.CeilToInt(w / width));
				rows += wraps;
				widest = Mathf.Max(widest, wraps > 1 ? width : w);
			}
			return new Vector2(widest, rows * fontSize);
		}
	}
}
