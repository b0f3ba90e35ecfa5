/*
 * Holds icon, frame and texture sprites and an effect object, and binds its GameObject to
 * CodeUpdateManager.
 */
using UnityEngine;

public class XDataEquipSuitItem : MonoBehaviour
{
	public UISprite Icon;
	public UISprite BackFrame;
	public UISprite BackTex;
    public GameObject Effect;

	// Use this for initialization
	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}

	void Start () 
    {
	
	}
}
