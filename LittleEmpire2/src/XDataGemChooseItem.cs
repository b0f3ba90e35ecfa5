/*
 * Extends XDataGameItem with an attribute label and a level label. Awake registers it with the
 * CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataGemChooseItem : XDataGameItem
{
    public UILabel Att;
    public UILabel Level;

	// Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
	void Start () 
    {
	
	}
}
