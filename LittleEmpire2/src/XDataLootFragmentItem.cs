/*
 * Extends XDataLotteryItem with an index, a box collider and a black mask sprite. Its own Awake
 * registers the runtime class name.
 */
using UnityEngine;

public class XDataLootFragmentItem : XDataLotteryItem
{
    public int Index;
    public BoxCollider collider;
    public UISprite BlackMask;
	// Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
	void Start () 
    {
	
	}
}
