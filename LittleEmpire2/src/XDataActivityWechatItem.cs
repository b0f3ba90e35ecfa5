/*
 * Inherits every field of XDataActivityRewardItem and adds none. Its Awake passes GetType().Name,
 * so the bind key is this subclass's name.
 */
using UnityEngine;

public class XDataActivityWechatItem : XDataActivityRewardItem 
{
	// Use this for initialization
	void Awake () 
	{
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
	}

	void Start () 
	{
	
	}
}
