using UnityEngine;

/// <summary>
/// 物品(item Def)显示组件，是显示物品的复合体预制。挂载本类作为管理。
/// </summary>
[RequireComponent(typeof(UIGrid))]
public class XDataEquipSelect2x1Item : MonoBehaviour
{
    public XDataArtifactListEquipItem Item;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }

    // Use this for initialization
    void Start ()
    {
    }
}
