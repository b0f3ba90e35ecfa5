/*
 * Holds icon, head and win sprites and a need-level label for one entry, and binds its GameObject
 * to CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataExpandTerrainMonsterItem : MonoBehaviour
{
    public UISprite Icon;
    public UISprite Head;
    public UISprite Win;
    public UILabel NeedLevel;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
