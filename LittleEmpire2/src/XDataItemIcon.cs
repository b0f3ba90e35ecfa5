/*
 * Holds the same six atlas references as XDataAtlasFrame and binds its GameObject to
 * CodeUpdateManager on Awake.
 */
using UnityEngine;

public class XDataItemIcon:MonoBehaviour
{
    public UIAtlas AtlasUICommon;
    public UIAtlas AtlasHead;
    public UIAtlas AtlasItem;
    public UIAtlas AtlasArtifact;
    public UIAtlas AtlasSkill;
    public UIAtlas AtlasIcon;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
    
}
