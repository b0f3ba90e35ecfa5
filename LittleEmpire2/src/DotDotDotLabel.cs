using UnityEngine;
/// <summary>
/// 文字自动增加..显示
/// <para>用于长文字显示</para>
/// </summary>
[RequireComponent(typeof(UILabel))]
public class DotDotDotLabel : MonoBehaviour {

	private UILabel label;
	public float WidthAdjustRate = 1.0f;

	void Awake()
	{
		XDataDotDotDotLabel component = this.GetComponent<XDataDotDotDotLabel>();
		if (component != null)
		{
			this.enabled = component.enabled;
			
			this.WidthAdjustRate = component.WidthAdjustRate;
		}

		label = GetComponent< UILabel >();
	}

	/// <summary>
	/// Gets the length of the string.
	/// </summary>
	/// <returns>The width of the string.</returns>
	/// <param name="text">Text to measure.</param>
	/// <param name="font">Font to use in calculation.</param>
	/// <param name="size">Size of font.</param>
	public float GetStringWidth(string text, Font font, int size)
	{
		float width = 0f;
		foreach (var c in text)
		{
			CharacterInfo info;
			font.GetCharacterInfo(c, out info, size);
			// This width is scaled by WidthAdjustRate, but the dots in SetText are not.
			width += info.width * WidthAdjustRate;
		}
		return width;
	}

	/// <summary>
	/// Sets the text.
	/// </summary>
	/// <param name="text">Text.</param>
	public void SetText(string text)
	{
		if (GetStringWidth(text, label.trueTypeFont, label.fontSize) <= label.width)
		{
			label.text = text;
		}
		else
		{
			var font = label.trueTypeFont;
			CharacterInfo info;
			font.GetCharacterInfo('.', out info, label.fontSize);
			// Room for "..." is reserved first, so the characters kept plus the dots fit inside
			// label.width.
			float width = info.width * 3f;
			int i = 0;
			for (; i < text.Length; i++)
			{
				var c = text[i];
				CharacterInfo next;
				font.GetCharacterInfo(c, out next, label.fontSize);
				// This compares the unscaled width but adds the scaled one, so with a rate other
				// than 1 the fit check differs from GetStringWidth.
				if (width + next.width < label.width)
				{
					width += next.width * WidthAdjustRate;
				}
				else
				{
					break;
				}
			}
			label.text = text.Substring(0, i) + ((i < text.Length) ? "..." : string.Empty);
		}
	}
}
