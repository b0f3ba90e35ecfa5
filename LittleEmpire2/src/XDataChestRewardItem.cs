/*
 * Keeps the name and count labels, item icon, frame, background, decoration sprite and three
 * indicator objects for one chest reward entry; Awake binds it.
 */
using UnityEngine;
public class XDataChestRewardItem : MonoBehaviour
{
    public UILabel NameLabel;

    public UILabel CountLabel;

    public XDataItemIcon ItemIcon;

    public XDataItemFrame RewardFrame;

    public XDataItemBackground RewardBackground;

    public UISprite IconDecoration;

    public GameObject SoulIndicatorObj;

    public GameObject EquipIndicatorObj;

    public GameObject ArtIndicatorObj;

    void Awake()
    {
        SingletonMonoBehavior<CodeUpdateManager>.Instance.bind(this.GetType().Name, this.gameObject);
    }

    void Start()
    {

    }
}
