// Stand-in for NGUI's UISprite: a widget that shows one sprite of an atlas by name.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	// Serialized, as in NGUI: a sprite of a prefab has its atlas (a blank one where the art is missing).
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;

	// Left, top, right and bottom trims of the sprite's rectangle, set by ChangeUVRectOffset.
	int mOffsetLeft;
	int mOffsetTop;
	int mOffsetRight;
	int mOffsetBottom;

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set { if (mAtlas != value) { mAtlas = value; MarkAsChanged(); } }
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set { if (mSpriteName != value) { mSpriteName = value; MarkAsChanged(); } }
	}

	public UISpriteData GetAtlasSprite()
	{
		return mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null;
	}

	public override Vector4 border
	{
		get
		{
			UISpriteData sp = GetAtlasSprite();
			return sp == null ? Vector4.zero : new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
		}
	}

	/// <summary>
	/// Trims the drawn part of the sprite by the given amounts on each side.
	/// </summary>
	public void ChangeUVRectOffset(int left, int top, int right, int bottom)
	{
		mOffsetLeft = left;
		mOffsetTop = top;
		mOffsetRight = right;
		mOffsetBottom = bottom;
		MarkAsChanged();
	}
}
