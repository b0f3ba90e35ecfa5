/*
 * Holds an equipment icon, background and frame, decoration and fragment sprites, fragment count
 * and name labels, and an empty indicator; Awake binds to CodeUpdateManager.
 */
using UnityEngine;

/// <summary>
/// 物品(item Def)显示组件，是显示装备的分解的复合体预制。挂载本类作为管理。
/// </summary>
public class XDataEquipDecomposeItem : MonoBehaviour
{
    public XDataItemIcon EquipIcon;
    public XDataItemBackground EquipBg;
    public XDataItemFrame EquipFrame;
    public UISprite EquipDecoSprite;
    public UISprite EquipFrag;
    public UILabel EquipFragCount;

    public UILabel EquipNameLabel;

    public GameObject EmptyIndicatorObj;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, gameObject);
    }
}
