/*
 * Holds six UIAtlas references, the same set as XDataItemIcon, and binds to CodeUpdateManager on
 * Awake.
 */
using UnityEngine;

public class XDataAtlasFrame: MonoBehaviour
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
