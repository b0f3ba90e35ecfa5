/*
 * Holds two name labels, a level icon, a star label and the name, star and indicator objects for
 * one map level button. It binds its GameObject to CodeUpdateManager.
 */
using UnityEngine;

public class XDataBigMapLevelButton : MonoBehaviour
{
    public UILabel LevelName;
    public UILabel LevelNameH;
    public UISprite LevelIcon;
    public UILabel StarLabel;
    public GameObject NameObj;
    public GameObject StarObj;
    public GameObject IndicatorObj;

	// Use this for initialization
	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	
	}
}
