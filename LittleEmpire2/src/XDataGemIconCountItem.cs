/*
 * Holds an icon sprite, an optional background component and a count label. Awake registers it
 * with the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataGemIconCountItem : MonoBehaviour 
{
    public UISprite IconSprite;
    public XDataItemBackground OptionalIconBg;
    public UILabel CountLabel;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
    {
	
	}
}
