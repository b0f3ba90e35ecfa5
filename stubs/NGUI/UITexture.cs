// Stand-in for NGUI's UITexture: a widget that shows a whole texture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
	Texture mTexture;

	public Material material;

	public Texture mainTexture
	{
		get { return mTexture; }
		set { if (mTexture != value) { mTexture = value; MarkAsChanged(); } }
	}

	/// <summary>
	/// Sizes the widget to its texture, one unit a pixel.
	/// </summary>
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		Texture tex = mainTexture != null ? mainTexture : (material != null ? material.mainTexture : null);
		if (tex == null) return;
		width = tex.width;
		height = tex.height;
	}
}
