// Stand-in for NGUI's UIAtlas: a list of named sprites on one texture.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	static List<UIAtlas> mLoaded = new List<UIAtlas>();

	public List<UISpriteData> spriteList = new List<UISpriteData>();
	public Texture texture;

	void Awake()
	{
		mLoaded.Add(this);
	}

	void OnDestroy()
	{
		mLoaded.Remove(this);
	}

	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		for (int i = 0; i < spriteList.Count; ++i)
		{
			if (spriteList[i].name == name) return spriteList[i];
		}
		return null;
	}

	/// <summary>
	/// Reports each loaded atlas that has no texture to draw its sprites from.
	/// </summary>
	public static void CheckTextures()
	{
		for (int i = 0; i < mLoaded.Count; ++i)
		{
			if (mLoaded[i] != null && mLoaded[i].texture == null)
			{
				Debug.LogWarning("UIAtlas " + mLoaded[i].name + " has no texture");
			}
		}
	}
}
