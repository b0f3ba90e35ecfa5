/*
 * Stores level, name and sprite references for one apply entry, and passes its class name and
 * GameObject to CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataAllianceInstanceRewardApplyItem : MonoBehaviour
{
    public UILabel Lv;
    public UILabel Name;
    public UISprite Icon;
    public UISprite FRank;
    public UISprite SRank;

	void Start () 
    {
		
	}

	void Awake()
	{
            SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(GetType().Name, gameObject);
	}
}
