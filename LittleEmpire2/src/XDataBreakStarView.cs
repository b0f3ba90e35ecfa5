/*
 * Holds full, half and background star sprites, and binds its GameObject to CodeUpdateManager in
 * Awake.
 */
using UnityEngine;

public class XDataBreakStarView : MonoBehaviour
{
    public UISprite SpStar;
    public UISprite SpStarHalf;
    public UISprite SpStarBg;

	// Use this for initialization
    void Awake()
    {
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
    }
	
}
