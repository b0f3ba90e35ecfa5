/*
 * Holds icon, name and value references for one attribute, and registers its GameObject with
 * CodeUpdateManager in Awake.
 */
using UnityEngine;

public class XDataAttributeItem : MonoBehaviour
{
    public UISprite AttrIcon;
    public UILabel AttrName;
    public UILabel AttrValue;

	// Use this for initialization
	void Awake()
	{
		SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
	void Start () 
    {
	}
}
