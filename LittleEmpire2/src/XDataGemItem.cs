/*
 * Extends XDataGameItem with attribute and level labels and a select mark. Awake registers it with
 * the CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataGemItem : XDataGameItem
{
    public UILabel Att;
    public UILabel Level;
    public GameObject SelectMark;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
	void Start () 
    {
	
	}
}
