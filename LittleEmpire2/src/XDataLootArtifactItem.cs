/*
 * Extends XDataLotteryItem with an index, a Gid, an indicator object and an artifact icon. Its own
 * Awake registers the runtime class name.
 */
using UnityEngine;

public class XDataLootArtifactItem : XDataLotteryItem
{
    public int Index;
    public int Gid;
    public GameObject indicator;
    public UISprite ArtIcon;

    // Use this for initialization
    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }
    void Start()
    {

    }
}
