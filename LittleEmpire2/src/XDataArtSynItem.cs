/*
 * Extends XDataLotteryItem with an index, a box collider, a black mask sprite and an int item
 * type. Its own Awake registers the runtime class name.
 */
using UnityEngine;

public class XDataArtSynItem : XDataLotteryItem
{
    public int Index;
    public BoxCollider collider;
    public UISprite BlackMask;

    public int ShowItemType;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    void Start()
    {

    }
}
