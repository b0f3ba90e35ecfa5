// Stand-in for NGUI's UIBasicSprite: the sprite type and fill amount shared by sprites and textures.
using UnityEngine;

public class UIBasicSprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
		Advanced,
	}

	public Type type = Type.Simple;

	float mFillAmount = 1f;

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); MarkAsChanged(); }
	}

	/// <summary>
	/// Left, bottom, right and top borders of a sliced sprite.
	/// </summary>
	public virtual Vector4 border
	{
		get { return Vector4.zero; }
	}
}
