// Stand-in for NGUI's UISpriteAnimation: steps its sprite through the atlas's sprites that share a name prefix.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	public int framesPerSecond = 30;
	public string namePrefix = "";
	public bool loop = true;

	UISprite mSprite;
	List<string> mNames = new List<string>();
	float mDelta;
	int mIndex;

	public bool isPlaying
	{
		get { return enabled; }
	}

	void Start()
	{
		mSprite = GetComponent<UISprite>();
		mNames.Clear();
		if (mSprite == null || mSprite.atlas == null) return;
		foreach (UISpriteData sp in mSprite.atlas.spriteList)
		{
			if (string.IsNullOrEmpty(namePrefix) || sp.name.StartsWith(namePrefix)) mNames.Add(sp.name);
		}
		mNames.Sort();
	}

	void Update()
	{
		if (mNames.Count < 2 || framesPerSecond <= 0) return;
		mDelta += Time.deltaTime;
		float rate = 1f / framesPerSecond;
		// Catches up several frames per update on scaled time; NGUI steps one at most, on real
		// time.
		while (mDelta >= rate)
		{
			mDelta -= rate;
			if (++mIndex >= mNames.Count)
			{
				mIndex = 0;
				if (!loop) { enabled = false; return; }
			}
			mSprite.spriteName = mNames[mIndex];
		}
	}
}
