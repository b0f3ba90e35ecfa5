/*
 * Combines an item icon, background and frame component with a name label and an indicator object,
 * and binds to CodeUpdateManager during Awake.
 */
using UnityEngine;

/// <summary>
/// 物品(item Def)显示组件，是显示物品的复合体预制。挂载本类作为管理。
/// </summary>
public class XDataArtifactIconNameItem : MonoBehaviour
{
    public XDataItemIcon ArtifactIcon;
    public XDataItemBackground ArtifactBg;
    public XDataItemFrame ArtifactFrame;

    public UILabel ArtifactName;
    public GameObject ArtifactIndicatorObj;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
