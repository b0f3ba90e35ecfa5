/*
 * Holds a title label and a description label. Awake registers its game object with the
 * CodeUpdateManager singleton.
 */
using UnityEngine;

public class XDataNoticeItem : MonoBehaviour 
{
    public UILabel Title;
    public UILabel Desc;
	// Use this for initialization
	void Awake () 
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}
	void Start () 
    {
	
	}
}
